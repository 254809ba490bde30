/*
 * Repository for Model.Moeda records, adding only a default and a transaction-sharing constructor.
 */
using System;
using DAL.Repositorio.Base;

namespace DAL.Repositorio
{
    public class Moeda : Repositorio<Model.Moeda>, IDisposable 
    {
        
        public Moeda()
        {
        }

        public Moeda(ITransacao trx)
            : base(trx)
        {
            
        }
    }

}
