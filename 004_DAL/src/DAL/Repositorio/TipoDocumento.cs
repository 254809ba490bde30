/*
 * Repository for Model.TipoDocumento with only constructors: a parameterless one and one that
 * passes an ITransacao to the base.
 */
using DAL.Repositorio.Base;
using System;


namespace DAL.Repositorio
{
    public class TipoDocumento : Repositorio<Model.TipoDocumento>, IDisposable
    {
        #region "Construtores"
        public TipoDocumento() : base()
        {
        }
        public TipoDocumento(ITransacao trx) : base(trx) 
        {
        }
        #endregion

    }
}
