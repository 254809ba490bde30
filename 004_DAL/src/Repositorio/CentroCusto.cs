namespace DAL.Repositorio
{
    using System;

    using DAL.Repositorio.Base;
    using DAL.Repositorio.FuncaoSchema;

    using Logger;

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
