/*
 * Repository for Model.NotaFiscalSimples records; both constructors defer to the generic base, one
 * joining a caller's transaction.
 */
using System;
using DAL.Repositorio.Base;

namespace DAL.Repositorio
{
    public class NotaFiscalSimples : Repositorio<Model.NotaFiscalSimples>, IDisposable 
    {
        
        public NotaFiscalSimples()
        {
        }

        public NotaFiscalSimples(ITransacao trx)
            : base(trx)
        {
            
        }
    }

}
