/*
 * Repository for Url records built on the generic Repositorio base, optionally tied to an
 * ITransacao. buscar, inserir and alterar key on url.key(). inserir refuses duplicates by
 * returning the stored row, and alterar refuses missing rows with false. Exceptions from insert,
 * update or delete are logged with this.ToString() as the source and reported through the return
 * value.
 */
using Model.Integracao;
using System;
using System.Collections.Generic;
using System.Linq;
using Logger;
using DAL.Repositorio.Base;

namespace DAL.Repositorio.Integracao
{
    /// <summary>
    /// Shares its simple name with Model.Integracao.Url, which is why every model reference here is
    /// fully qualified.
    /// </summary>
    public class Url : Repositorio<Model.Integracao.Url>, IDisposable
    {

        public Url()
            : base()
        {
        }
        public Url(ITransacao trx)
            : base(trx)
        {
        }
        public Model.Integracao.Url buscar(Model.Integracao.Url url)
        {
            return this.get(url.key());
        }
        public List<Model.Integracao.Url> buscarTodos()
        {
            return this.getAll().ToList();
        }
        public Model.Integracao.Url inserir(Model.Integracao.Url url)
        {
            Model.Integracao.Url existente = this.get(url.key());

            if (existente == null)
            {
                try
                {
                    // On success, the value returned by the base insert is what the caller
                    // receives.
                    existente = this.insert(url);
                    return existente;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    return existente;
                }
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "Url :" + url.keyToString() + " Já existe");
                return existente;
            }
        }
        public bool alterar(Model.Integracao.Url url)
        {
            if (this.get(url.key()) != null)
            {
                try
                {
                    this.update(url);
                    return true;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    return false;
                }
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "Url :" + url.keyToString() + " Não Existe");
                return false;
            }
        }
        public bool deletar(Model.Integracao.Url url)
        {
            // Unlike inserir and alterar, deletar does not look the row up first.
            try
            {
                this.delete(url);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }
            return false;

        }
    }
}
