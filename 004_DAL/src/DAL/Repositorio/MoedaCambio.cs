/*
 * Repository for Model.MoedaCambio records, adding only a default and a transaction-sharing
 * constructor to the base.
 */
using System;
using DAL.Repositorio.Base;

namespace DAL.Repositorio
{
    public class MoedaCambio : Repositorio<Model.MoedaCambio>, IDisposable 
    {
        
        public MoedaCambio()
        {
        }

        public MoedaCambio(ITransacao trx)
            : base(trx)
        {
            
        }
    }

}
