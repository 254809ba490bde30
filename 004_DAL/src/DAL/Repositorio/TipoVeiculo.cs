/*
 * Repository for Model.TipoVeiculo with only constructors: a parameterless one and one that passes
 * an ITransacao to the base.
 */
using System;
using DAL.Repositorio.Base;
namespace DAL.Repositorio
{
    public class TipoVeiculo : Repositorio<Model.TipoVeiculo>, IDisposable
    {
        #region "Construtores"
        public TipoVeiculo() : base()
        {
        }
        public TipoVeiculo(ITransacao trx) : base(trx) 
        {
        }
        #endregion

    }
}
