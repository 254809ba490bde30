/*
 * Repository for EDI types with only the inherited operations, optionally bound to a shared
 * transaction.
 */
using DAL.Repositorio.Base;

using Model;
using System;

namespace DAL.Repositorio
{
    public class EdiTipo : Repositorio<Model.EdiTipo>, IDisposable
    {
        public EdiTipo()
             : base()
        { }

        public EdiTipo(ITransacao trx)
            : base(trx)
        { }
    }
}
