/*
 * Repository for Model.TipoCalculo with only constructors: a parameterless one and one that passes
 * an ITransacao to the base.
 */
using DAL.Repositorio.Base;
using System;
namespace DAL.Repositorio
{
    public class TipoCalculo : Repositorio<Model.TipoCalculo>, IDisposable
    {
        #region "Construtores"
        public TipoCalculo() : base()
        {
        }
        public TipoCalculo(ITransacao trx) : base(trx) 
        {
        }
        #endregion

    }
}
