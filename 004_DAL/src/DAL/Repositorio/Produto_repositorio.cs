/*
 * Two lookups on Model.Produto within a grupo and empresa: product codigo to tipoCombustivel, and
 * codigoCombustivelCtf back to product codigo.
 */
using Logger;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace DAL.Repositorio
{
    public class Produto : Base.Repositorio<Model.Produto>, IDisposable
    {
        public Produto() : base() { }
        public Produto(ITransacao trx) : base(trx) { }
        
        /// <summary>
        /// Takes tipoCombustivel from the first product whose codigo matches and returns it through
        /// ToString().
        /// </summary>
        public string buscaTipoCombustivel(int grupo, int empresa, string codigoProduto) 
        {          
            var select = getWhere(x => x.grupo == grupo && x.empresa == empresa && x.codigo == codigoProduto).Select(x => x.tipoCombustivel).FirstOrDefault();
            return select.ToString() ;
        }


        /// <summary>
        /// Returns null when no product carries the given codigoCombustivelCtf.
        /// ProdutoCliforFornecedor returns that null as its final not-found result.
        /// </summary>
        public string buscaProdutoPorTipoCombustivel(int grupo, int empresa, string tipoCombustivel)
        {
            string codigoProduto = getWhere(x => x.grupo == grupo && x.empresa == empresa && x.codigoCombustivelCtf == tipoCombustivel).Select(x => x.codigo).FirstOrDefault();
            if(codigoProduto != null)
                return codigoProduto.ToString();
            else
                return null;
        }


    }
}
