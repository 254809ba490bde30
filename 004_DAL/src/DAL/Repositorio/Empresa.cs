/*
 * Repository for company records that adds nothing to the base operations beyond the two
 * constructors.
 */
using DAL.Repositorio.Base;
using Logger;
using Model;

using System;

namespace DAL.Repositorio
{
    public class Empresa : Repositorio<Model.Empresa>, IDisposable
    {
        public Empresa()
             : base()
        { }

        public Empresa(ITransacao trx)
            : base(trx)
        { }

        
    }
}
