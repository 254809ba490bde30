/*
 * Exposes Model.CentroCusto through the generic Repositorio base, adding only the default and
 * ITransacao constructors.
 */
using Logger;
namespace DAL.Repositorio
{
    using System;

    using DAL.Repositorio.Base;
    using DAL.Repositorio.FuncaoSchema;


    public class CentroCusto : Repositorio<Model.CentroCusto>, IDisposable
    {

        public CentroCusto()
            : base()
        {
        }

        public CentroCusto(ITransacao trx) : base(trx)
        {
        }

    }
}
