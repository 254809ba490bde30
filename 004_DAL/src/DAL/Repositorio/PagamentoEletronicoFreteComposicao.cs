/*
 * Repository for Model.PagamentoEletronicoFreteComposicao, adding only constructors, with or
 * without a transaction, to the base repository.
 */
using DAL.Exceptions;
using DAL.Repositorio.Base;
using Logger;
using Model;
using NpgsqlTypes;

namespace DAL.Repositorio
{
    public class PagamentoEletronicoFreteComposicao : Repositorio<Model.PagamentoEletronicoFreteComposicao>
    {
        public PagamentoEletronicoFreteComposicao() { }

        public PagamentoEletronicoFreteComposicao(ITransacao trx) : base(trx) { }
    }
}
