/*
 * Maps an origin product code and fornecedor to a product code, falling back to a
 * codigoCombustivelCtf lookup in Produto.
 */
using Logger;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace DAL.Repositorio
{
    public class ProdutoCliforFornecedor : Base.Repositorio<Model.ProdutoCliforFornecedor>, IDisposable
    {
        public ProdutoCliforFornecedor() : base() { }
        public ProdutoCliforFornecedor(ITransacao trx) : base(trx) { }
        
        /// <summary>
        /// When no row matches, or the matching row has a null produto, codigoProdutoOrigem is
        /// retried as a codigoCombustivelCtf through a Produto repository sharing this trx. The
        /// result is null if both lookups miss.
        /// </summary>
        public string buscaProdutoPorProdutoOrigem(int grupo, int empresa, string codigoProdutoOrigem, string fornecedor)
        {
            string produto = getWhere(x => x.grupo == grupo && x.empresa == empresa && x.produtoOrigem == codigoProdutoOrigem && x.cnpjCpfCodigo == fornecedor).Select(x => x.produto).FirstOrDefault();
            if(produto == null)
                produto = new Produto(trx).buscaProdutoPorTipoCombustivel(grupo, empresa, codigoProdutoOrigem);

            return produto;
        }
    }
}
