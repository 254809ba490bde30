/*
 * Repository for `Model.AdministradoraPefTipoFavorecido` that adds only the two constructors; all
 * its behaviour comes from the inherited generic `Repositorio` base.
 */
using System;
using DAL.Repositorio.Base;

namespace DAL.Repositorio
{
    public class AdministradoraPefTipoFavorecido : Repositorio<Model.AdministradoraPefTipoFavorecido>, IDisposable
    {
        public AdministradoraPefTipoFavorecido() : base()
        {
        }

        public AdministradoraPefTipoFavorecido(ITransacao trx) : base(trx)
        {
        }
    }
}
