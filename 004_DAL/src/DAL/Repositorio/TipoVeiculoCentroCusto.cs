/*
 * Repository for Model.TipoVeiculoCentroCusto that declares only constructors: a parameterless one
 * and one that hands an ITransacao to the base repository.
 */
using System;
using DAL.Repositorio.Base;
namespace DAL.Repositorio
{
    public class TipoVeiculoCentroCusto : Repositorio<Model.TipoVeiculoCentroCusto>, IDisposable
    {
        #region "Construtores"
        public TipoVeiculoCentroCusto() : base()
        {
        }
        public TipoVeiculoCentroCusto(ITransacao trx) : base(trx) 
        {
        }
        #endregion

    }
}
