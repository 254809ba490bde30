using System;
using DAL.Repositorio.Base;
namespace DAL.Repositorio
{
    /// <summary>
    /// Repository for Model.Unidade_SslProtocols. It adds only the two base constructors.
    /// </summary>
    public class Unidade_SslProtocols : Repositorio<Model.Unidade_SslProtocols>, IDisposable
    {
        #region "Construtores"
        public Unidade_SslProtocols() : base()
        {
        }
        public Unidade_SslProtocols(ITransacao trx) : base(trx) 
        {
        }
        #endregion

    }
}
