/*
 * Repository for Model.LoteExportacaoEdiLog rows that offers only the guarded inserir, alterar and
 * deletar over the base insert, update and delete. Where a key check applies, each write looks the
 * key up first. Any exception is logged through Logger and reported as null or false instead of
 * being thrown.
 */
using System;
using Logger;
using Model;
using DAL.Repositorio.Base;

namespace DAL.Repositorio
{
    public class LoteExportacaoEdiLog : Repositorio<Model.LoteExportacaoEdiLog>, IDisposable
    {
        public LoteExportacaoEdiLog()
        {
        }

        public LoteExportacaoEdiLog(ITransacao trx)
            : base(trx)
        {
        }

        public Model.LoteExportacaoEdiLog inserir(Model.LoteExportacaoEdiLog loteExportacaoEdiLog)
        {
            // When a row with the same key exists, it is returned as-is and nothing is written;
            // the debug log is the only trace.
            Model.LoteExportacaoEdiLog retorno = get(loteExportacaoEdiLog.key());

            if (retorno == null)
            {
                try
                {
                    retorno = insert(loteExportacaoEdiLog);
                    return retorno;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    // Null here means that insert threw and the exception was logged.
                    return retorno;
                }
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "LoteExportacaoEdiLog :" + loteExportacaoEdiLog.keyToString() + " Já existe");
                return retorno;
            }
        }

        public bool alterar(Model.LoteExportacaoEdiLog loteExportacaoEdiLog)
        {
            bool retorno = false;

            // A missing key returns false before update is tried.
            Model.LoteExportacaoEdiLog tmp = get(loteExportacaoEdiLog.key());
            if (tmp != null)
            {
                try
                {
                    update(loteExportacaoEdiLog);
                    retorno = true;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                    retorno = false;
                }
            }
            else
            {
                Logger.Logger.debug(this.ToString(), "LoteExportacaoEdiLog :" + loteExportacaoEdiLog.keyToString() + " Não Existe");
                return false;
            }

            return retorno;
        }

        public bool deletar(Model.LoteExportacaoEdiLog loteExportacaoEdiLog)
        {
            try
            {
                // There is no existence check, so true only means that delete did not throw.
                delete(loteExportacaoEdiLog);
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
