/*
 * Repository for temporary simple-invoice item records, built on the generic base repository,
 * optionally bound to a caller's transaction; its one added query reads the value of the
 * notafiscalsimples_item_temporaria sequence.
 */
using System;
using System.Linq;
using DAL.Repositorio.Base;

namespace DAL.Repositorio
{
    public class NotaFiscalSimplesItemTemporaria : Repositorio<Model.NotaFiscalSimplesItemTemporaria>, IDisposable 
    {
        
        public NotaFiscalSimplesItemTemporaria()
        {
        }

        /// <summary>
        /// Hands the caller's transaction to the base class.
        /// </summary>
        public NotaFiscalSimplesItemTemporaria(ITransacao trx)
            : base(trx)
        {
            
        }

        #region Consultas---------------------------
        /// <summary>
        /// notafiscalsimples_item_temporaria
        ///
        /// Modelo para obtenção da sequence de : notafiscalsimples_item_temporaria
        /// 
        /// </summary>     
        /// <returns>Sequence Corrente da tabela de origem</returns>
        public long sequence()
        {
            long ret = long.MinValue;
            try
            {
                // The result is read as int and widened to long; an empty result yields 0, so
                // long.MinValue never survives a successful call.
                ret = executaFuncao<int>(new DAL.Repositorio.FuncaoSchema.Sequence("notafiscalsimples_item_temporaria")).FirstOrDefault();
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                // Only the message is carried on, so the original exception type and stack trace
                // remain only in the log.
                throw new Exception(ex.Message);
            }
            return ret;
        }

        #endregion   
    }

}
