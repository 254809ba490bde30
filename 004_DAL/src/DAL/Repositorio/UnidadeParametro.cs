using System;
using DAL.Repositorio.Base;
namespace DAL.Repositorio
{
    /// <summary>
    /// Repository for Model.UnidadeParametro. It adds only the two base constructors.
    /// </summary>
    public class UnidadeParametro : Repositorio<Model.UnidadeParametro>, IDisposable
    {
        #region "Construtores"
        public UnidadeParametro() : base()
        {
        }
        public UnidadeParametro(ITransacao trx) : base(trx) 
        {
        }
        #endregion

    }
}
