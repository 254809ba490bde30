/*
 * Looks up the default product grouping (padrao == 1) for a product within a grupo and empresa.
 */
using Logger;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Model;
using DAL.Repositorio.FuncaoSchema.Ixlanor;
using Exceptions;
using DAL.Repositorio.Enum;

namespace DAL.Repositorio
{
    public class ProdutoAgrupamento : Base.Repositorio<Model.ProdutoAgrupamento>, IDisposable
	{
        public ProdutoAgrupamento() : base() { }
        public ProdutoAgrupamento(ITransacao trx) : base(trx) { }

        /// <summary>
        /// Never returns null: with no match the caller gets a new, empty Model.ProdutoAgrupamento,
        /// so absence must be detected from its fields. When several rows match, getWhere's order
        /// decides which one comes first.
        /// </summary>
        public Model.ProdutoAgrupamento buscaDadosProduto(int grupo, int empresa, string codigoProduto)
        {
            Model.ProdutoAgrupamento _produtoAgrupamento = new Model.ProdutoAgrupamento();
            Model.ProdutoAgrupamento select = getWhere(x => x.grupo == grupo && x.empresa == empresa && x.produto_id == codigoProduto && x.padrao == 1).FirstOrDefault();
            if (select != null)
                _produtoAgrupamento = select;
            return _produtoAgrupamento;
        }
    }
}
