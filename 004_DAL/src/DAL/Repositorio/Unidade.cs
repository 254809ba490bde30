using System;
using DAL.Repositorio.Base;
namespace DAL.Repositorio
{
    /// <summary>
    /// Repository for Model.Unidade. It adds only the two base constructors.
    /// </summary>
    public class Unidade : Repositorio<Model.Unidade>, IDisposable
    {
        #region "Construtores"
        public Unidade() : base()
        {
        }
        public Unidade(ITransacao trx) : base(trx) 
        {
        }
        #endregion

    }
}
