/*
 * Repository for NotaFiscalBaixada records over the generic Repositorio base. buscar and
 * buscarTodos read by key or read everything. inserir, alterar and deletar wrap the base insert,
 * update and delete, checking existence by key before insert and update. Thrown exceptions become
 * a logged error plus a null or false result.
 */
using Model.Integracao;
using System;
using System.Collections.Generic;
using System.Linq;
using Logger;
using DAL.Repositorio.Base;

namespace DAL.Repositorio.Integracao
{
    public class NotaFiscalBaixada : Repositorio<Model.Integracao.NotaFiscalBaixada>, IDisposable
    {

        public NotaFiscalBaixada()
            : base()
        {
        }
        /// <summary>
        /// The ITransacao is handed to the base constructor; this class declares no state of its
        /// own.
        /// </summary>
        public NotaFiscalBaixada(ITransacao trx)
            : base(trx)
        {
        }
        public Model.Integracao.NotaFiscalBaixada buscar(Model.Integracao.NotaFiscalBaixada notaFiscalBaixada)
        {
            return this.get(notaFiscalBaixada.key());
        }
        public List<Model.Integracao.NotaFiscalBaixada> buscarTodos()
        {
            return this.getAll().ToList();
        }
        public Model.Integracao.NotaFiscalBaixada inserir(Model.Integracao.NotaFiscalBaixada notaFiscalBaixada)
        {
            // The lookup runs outside the try, so errors from get propagate to the caller; only
            // insert failures are caught.
            Model.Integracao.NotaFiscalBaixada existente = this.get(notaFiscalBaixada.key());

            if (existente == null)
            {
                try
                {
                    existente = this.insert(notaFiscalBaixada);
                    return existente;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    // Still null here, because the failed insert never assigned it.
                    return existente;
                }
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "NotaFiscalBaixada :" + notaFiscalBaixada.keyToString() + " Já existe");
                return existente;
            }
        }
        public bool alterar(Model.Integracao.NotaFiscalBaixada notaFiscalBaixada)
        {
            if (this.get(notaFiscalBaixada.key()) != null)
            {
                try
                {
                    this.update(notaFiscalBaixada);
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
                // A missing key is logged at debug level and reported as false, without attempting
                // update.
                Logger.Logger.debug(this.ToString(), "NotaFiscalBaixada :" + notaFiscalBaixada.keyToString() + " Não Existe");
                return false;
            }
        }
        public bool deletar(Model.Integracao.NotaFiscalBaixada notaFiscalBaixada)
        {
            try
            {
                this.delete(notaFiscalBaixada);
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
