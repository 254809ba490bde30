/*
 * Repository for `Model.AdministradoraPef` that declares only constructors; all its data
 * operations come from the inherited `Repositorio` base.
 */
using System;
using DAL.Repositorio.Base;

namespace DAL.Repositorio
{
    public class AdministradoraPef : Repositorio<Model.AdministradoraPef>, IDisposable
    {
        public AdministradoraPef() : base()
        {
        }

        public AdministradoraPef(ITransacao trx) : base(trx)
        {
        }
    }
}
