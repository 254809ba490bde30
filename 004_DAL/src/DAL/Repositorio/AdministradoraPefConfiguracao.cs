/*
 * Repository for `Model.AdministradoraPefConfiguracao` that adds only the two constructors; all
 * its behaviour comes from the inherited generic `Repositorio` base.
 */
using System;
using DAL.Repositorio.Base;

namespace DAL.Repositorio
{
    public class AdministradoraPefConfiguracao : Repositorio<Model.AdministradoraPefConfiguracao>, IDisposable
    {
        public AdministradoraPefConfiguracao() : base()
        {
        }

        public AdministradoraPefConfiguracao(ITransacao trx) : base(trx)
        {
        }
    }
}
