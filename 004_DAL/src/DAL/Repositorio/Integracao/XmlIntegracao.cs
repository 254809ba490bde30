/*
 * Repository for XmlIntegracao records on the generic Repositorio base. Reads go straight to get
 * by key or to getAll. inserir and alterar check existence by key first, so inserir never inserts
 * over an existing key and alterar never updates a missing one. Exceptions from insert, update or
 * delete are logged and reported as null or false.
 */
using Model.Integracao;
using System;
using System.Collections.Generic;
using System.Linq;
using Logger;
using DAL.Repositorio.Base;

namespace DAL.Repositorio.Integracao
{
    public class XmlIntegracao : Repositorio<Model.Integracao.XmlIntegracao>, IDisposable
    {

        public XmlIntegracao()
            : base()
        {
        }
        public XmlIntegracao(ITransacao trx)
            : base(trx)
        {
        }
        public Model.Integracao.XmlIntegracao buscar(Model.Integracao.XmlIntegracao xmlIntegracao)
        {
            return this.get(xmlIntegracao.key());
        }
        /// <summary>
        /// Returns all rows with no filter, materialised into a list.
        /// </summary>
        public List<Model.Integracao.XmlIntegracao> buscarTodos()
        {
            return this.getAll().ToList();
        }
        public Model.Integracao.XmlIntegracao inserir(Model.Integracao.XmlIntegracao xmlIntegracao)
        {
            Model.Integracao.XmlIntegracao existente = this.get(xmlIntegracao.key());

            if (existente == null)
            {
                try
                {
                    existente = this.insert(xmlIntegracao);
                    return existente;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    // existente is null at this point because insert threw before the assignment.
                    return existente;
                }
            }
            else
            {
                // Returns the stored row, not the argument, so changes carried by the argument are
                // not saved.
                Logger.Logger.debug(this.ToString(), "XmlIntegracao :" + xmlIntegracao.keyToString() + " Já existe");
                return existente;
            }
        }
        public bool alterar(Model.Integracao.XmlIntegracao xmlIntegracao)
        {
            if (this.get(xmlIntegracao.key()) != null)
            {
                try
                {
                    this.update(xmlIntegracao);
                    return true;
                }
                catch (Exception ex)
                {
                    // A failing update is logged and reported as false rather than rethrown.
                    Logger.Logger.error(this.ToString(), ex);
                    return false;
                }
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "XmlIntegracao :" + xmlIntegracao.keyToString() + " Não Existe");
                return false;
            }
        }
        public bool deletar(Model.Integracao.XmlIntegracao xmlIntegracao)
        {
            try
            {
                this.delete(xmlIntegracao);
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
