/*
 * Maps one row of camadm_qprodu_caorigem, relating a product variant (produto, cor, tamanho) to a
 * cnpjCpfCodigo with vinculo_id and the produtoOrigem code on that side. All eight of those fields
 * form the key, which key returns in order and keyToString labels. The rest are descriptive and
 * conversion columns.
 */
using System;
using System.Text;
using System.ComponentModel.DataAnnotations;
using Model.Base;
using Model.Base.JsonConvert;
using Model.Enums;
using Model.DAO;
using System.Data.Entity.Infrastructure;
using Model.Helper;
using static Model.Enums.Produtos;
using static Model.Enums.NotaFiscalTerceiro;

namespace Model
{
    [Table("camadm_qprodu_caorigem", "Produtos - Fornecedor - Parceiro Comercial")]
    public class ProdutoCliforFornecedor : IModel
    {
        public ProdutoCliforFornecedor()
        {

        }

        public int grupo { get; set; }
        public int empresa { get; set; }
        public string produto { get; set; }
        /// <summary>
        /// cor is a non-nullable int here, unlike the nullable cor in the item classes, so an unset
        /// cor enters the key as 0.
        /// </summary>
        public int cor { get; set; }
        public string tamanho { get; set; }
        public string cnpjCpfCodigo { get; set; }
        public int vinculo_id { get; set; }
        public string produtoOrigem { get; set; }
        public string descricaoProdutoOrigem { get; set; }
        public string unidadeProdutoOrigem { get; set; }
        public DateTime? dtinc { get; set; }
        public DateTime? dtAlt { get; set; }
        public int? ativoInativo { get; set; }
        public decimal? valorUnitario { get; set; }
        public string ncm { get; set; }
        public string observacao { get; set; }
        /// <summary>
        /// fAtorConversao and tipoConversao are only stored, and no conversion is applied in this
        /// class.
        /// </summary>
        public decimal? fAtorConversao { get; set; }
        public int? tipoConversao { get; set; }
        public decimal? percQuantidadeAtendimento { get; set; }
        public DateTime? dtinativo { get; set; }
        public string situacaoTributaria { get; set; }

        public String keyToString()
        {
            System.Text.StringBuilder SBret = new System.Text.StringBuilder();
            SBret.AppendFormat("Grupo {0}, ", grupo);
            SBret.AppendFormat("Empresa {0}, ", empresa);
            SBret.AppendFormat("Produto {0}, ", produto);
            SBret.AppendFormat("Cor {0}, ", cor);
            SBret.AppendFormat("Tamanho {0}, ", tamanho);
            SBret.AppendFormat("CnpjCpf {0}, ", cnpjCpfCodigo);
            SBret.AppendFormat("Vinculo {0}, ", vinculo_id);
            SBret.AppendFormat("Produto Origem {0}, ", produtoOrigem);
            return SBret.ToString();
        }

        /// <summary>
        /// The eight slots are 0 grupo, 1 empresa, 2 produto, 3 cor, 4 tamanho, 5 cnpjCpfCodigo, 6
        /// vinculo_id and 7 produtoOrigem. The string slots may be null.
        /// </summary>
        public Object[] key()
        {
            var objRet = new object[8];
            objRet.SetValue(this.grupo, 0);
            objRet.SetValue(this.empresa, 1);
            objRet.SetValue(this.produto, 2);
            objRet.SetValue(this.cor, 3);
            objRet.SetValue(this.tamanho, 4);
            objRet.SetValue(this.cnpjCpfCodigo, 5);
            objRet.SetValue(this.vinculo_id, 6);
            objRet.SetValue(this.produtoOrigem, 7);

            return objRet;
        }
    }
}
