/*
 * Repository for DocumentoIntegracaoComposicao records on the generic Repositorio base, following
 * the same lookup-then-act pattern as the other integration repositories. buscar and the existence
 * checks use the entity's key. inserir returns the existing row rather than inserting a duplicate
 * key. Persistence errors in inserir, alterar and deletar are logged and turned into null or
 * false.
 */
using Model.Integracao;
using System;
using System.Collections.Generic;
using System.Linq;
using Logger;
using DAL.Repositorio.Base;

namespace DAL.Repositorio.Integracao
{
    public class DocumentoIntegracaoComposicao : Repositorio<Model.Integracao.DocumentoIntegracaoComposicao>, IDisposable
    {

        public DocumentoIntegracaoComposicao()
            : base()
        {
        }
        public DocumentoIntegracaoComposicao(ITransacao trx)
            : base(trx)
        {
        }
        public Model.Integracao.DocumentoIntegracaoComposicao buscar(Model.Integracao.DocumentoIntegracaoComposicao documentoComposicao)
        {
            return this.get(documentoComposicao.key());
        }
        public List<Model.Integracao.DocumentoIntegracaoComposicao> buscarTodos()
        {
            // ToList enumerates getAll at once, so every row is loaded into memory.
            return this.getAll().ToList();
        }
        public Model.Integracao.DocumentoIntegracaoComposicao inserir(Model.Integracao.DocumentoIntegracaoComposicao documentoComposicao)
        {
            Model.Integracao.DocumentoIntegracaoComposicao existente = this.get(documentoComposicao.key());

            if (existente == null)
            {
                try
                {
                    existente = this.insert(documentoComposicao);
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
                // A duplicate key is only logged at debug level and is not treated as an error.
                Logger.Logger.debug(this.ToString(), "DocumentoComposicao :" + documentoComposicao.keyToString() + " Já existe");
                return existente;
            }
        }
        public bool alterar(Model.Integracao.DocumentoIntegracaoComposicao documentoComposicao)
        {
            // alterar returns false both when the key is missing and when update throws, so false
            // alone does not tell which happened.
            if (this.get(documentoComposicao.key()) != null)
            {
                try
                {
                    this.update(documentoComposicao);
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
                Logger.Logger.debug(this.ToString(), "DocumentoComposicao :" + documentoComposicao.keyToString() + " Não Existe");
                return false;
            }
        }
        public bool deletar(Model.Integracao.DocumentoIntegracaoComposicao documentoComposicao)
        {
            try
            {
                // No lookup precedes delete, so the result depends only on whether the base delete
                // throws.
                this.delete(documentoComposicao);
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
