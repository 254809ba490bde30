/*
 * Maps one item row of impr_nf_simples_item under a PreNotaFiscalSimples header. Its identity is
 * the header's id (idNota_id) plus sequenciaItem, which key and keyToString read. The grupo
 * through diferenciadorSequencia columns are carried but play no part in that identity, and the
 * idNota navigation gives access to the header object.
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
using Model.Enums.EdiImportacao;

namespace Model
{
    [Table("impr_nf_simples_item", "Importação - Nota Fiscal Simples - Itens")]
    public class PreNotaFiscalSimplesItem : Base.IModel
    {
        public PreNotaFiscalSimplesItem()
        {

        }

        /// <summary>
        /// idNota_id holds the header's id and fills the first key slot. The idNota navigation
        /// below is set independently of it in this class.
        /// </summary>
        public int idNota_id { get; set; }
        public int grupo { get; set; }
        public int empresa { get; set; }
        public int filial { get; set; }
        public int unidade { get; set; }
        public int diferenciadorSequencia { get; set; }
        public int sequenciaItem { get; set; }
        public DateTime? dtinc { get; set; }
        public DateTime? dtAlt { get; set; }
        public int? bombaCombustivel { get; set; }
        public string produto { get; set; }
        public int? basePara { get; set; }
        public decimal? quantidade { get; set; }
        public decimal? valorUnitario { get; set; }
        public decimal? valorDesconto { get; set; }
        public decimal? valorTotal { get; set; }
        /// <summary>
        /// Several columns mirror NotaFiscalSimplesItem under names without the _id suffix:
        /// centroCusto, reduzido, localizacao, subGrupoProduto, bombaCombustivel and
        /// equipamentoRefrigeracao. tipoCombustivel and combustivelRefrigeracaoPara are nullable
        /// here but not there. Moving values between the two types means mapping these names and
        /// handling null.
        /// </summary>
        public int? centroCusto { get; set; }
        public decimal? percDesconto { get; set; }
        public string complementoDescricaoProduto { get; set; }
        public int? tipoCombustivel { get; set; }
        public decimal? marcadorBombaCombustivel { get; set; }
        public decimal? quantidadeEstoque { get; set; }
        public string equipamentoRefrigeracao { get; set; }
        public string grupoProduto { get; set; }
        public string subGrupoProduto { get; set; }
        public int? reduzido { get; set; }
        public int? cor { get; set; }
        public string tamanho { get; set; }
        public string departamento { get; set; }
        public string secao { get; set; }
        public string localizacao { get; set; }
        public decimal? valorUnitarioCustoMedio { get; set; }
        public int? combustivelRefrigeracaoPara { get; set; }

        public virtual PreNotaFiscalSimples idNota { get; set; }

        public string keyToString()
        {
            System.Text.StringBuilder SBret = new System.Text.StringBuilder();
            SBret.AppendFormat("ID {0}, ", idNota_id);
            SBret.AppendFormat("Sequencia {0}, ", sequenciaItem);
            return SBret.ToString();
        }

        /// <summary>
        /// For header 42 and item 3, key returns [42, 3] and keyToString returns "ID 42, Sequencia
        /// 3, ".
        /// </summary>
        public object[] key()
        {
            object[] objRet = new object[2];
            objRet.SetValue(this.idNota_id, 0);
            objRet.SetValue(this.sequenciaItem, 1);
            return objRet;
        }
    }
}
