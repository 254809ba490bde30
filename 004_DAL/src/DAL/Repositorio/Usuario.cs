using System;
using DAL.Repositorio.Base;
namespace DAL.Repositorio
{
    /// <summary>
    /// Repository for Model.Usuario. It adds only the two base constructors.
    /// </summary>
    public class Usuario : Repositorio<Model.Usuario>, IDisposable
    {
        #region "Construtores"
        public Usuario() : base()
        {
        }
        public Usuario(ITransacao trx) : base(trx) 
        {
        }
        #endregion

    }
}
