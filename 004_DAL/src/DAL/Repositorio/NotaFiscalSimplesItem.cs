/*
 * Repository for Model.NotaFiscalSimplesItem records, with only a default and a
 * transaction-sharing constructor over the generic base.
 */
using System;
using DAL.Repositorio.Base;

namespace DAL.Repositorio
{
    public class NotaFiscalSimplesItem : Repositorio<Model.NotaFiscalSimplesItem>, IDisposable 
    {
        
        public NotaFiscalSimplesItem()
        {
        }

        public NotaFiscalSimplesItem(ITransacao trx)
            : base(trx)
        {
            
        }
    }

}
