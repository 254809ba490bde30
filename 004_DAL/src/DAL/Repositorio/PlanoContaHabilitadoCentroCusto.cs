/*
 * Repository for Model.PlanoContaHabilitadoCentroCusto, adding only constructors, with or without
 * a transaction, to the base repository.
 */
using DAL.Exceptions;
using DAL.Repositorio.Base;
using Logger;
using Model;
using NpgsqlTypes;

namespace DAL.Repositorio
{
    public class PlanoContaHabilitadoCentroCusto : Repositorio<Model.PlanoContaHabilitadoCentroCusto>
    {
        public PlanoContaHabilitadoCentroCusto() { }

        public PlanoContaHabilitadoCentroCusto(ITransacao trx) : base(trx) { }
    }
}
