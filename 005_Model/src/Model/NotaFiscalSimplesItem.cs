/*
 * Holds one item row of the table mapped as nfse_i, as plain settable properties with no behaviour
 * of its own. Its seven-part identity (grupo, empresa, filial, unidade, diferenciadorSequencia,
 * sequencia_id, sequenciaItem) is exposed twice through the IModel contract: key returns the raw
 * values in a fixed order, and keyToString renders them as labelled text. Both methods read the
 * current property values on each call, so changing a key property changes what they return.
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

namespace Model
{
    [Table("nfse_i", "Nota Fiscal Simples - Itens")]
    public class NotaFiscalSimplesItem : Base.IModel
    {
        public NotaFiscalSimplesItem() { }

        public int grupo { get; set; }
        public int empresa { get; set; }
        public int filial { get; set; }
        public int unidade { get; set; }
        public int diferenciadorSequencia { get; set; }
        public int sequencia_id { get; set; }
        public int sequenciaItem { get; set; }
        /// <summary>
        /// dtinc and dtAlt are nullable, so an item can exist without either timestamp, and nothing
        /// in this class fills them.
        /// </summary>
        public DateTime? dtinc { get; set; }
        public DateTime? dtAlt { get; set; }
        public int? bombaCombustivel_id { get; set; }
        public string produto { get; set; }
        public int? cor { get; set; }
        public string tamanho { get; set; }
        public string departamento { get; set; }
        public string secao { get; set; }
        public string localizacao_id { get; set; }
        public string grupoProduto { get; set; }
        public string subGrupoProduto_id { get; set; }

        public int? tipo { get; set; }
        public int? basePara { get; set; }
        /// <summary>
        /// Values come in two sets, the MoedaUtilizada fields and the plain ones. This class ties
        /// neither set to the other and computes nothing, so valorTotal is not derived here from
        /// quantidade, valorUnitario and valorDesconto.
        /// </summary>
        public decimal? quantidade { get; set; }
        public decimal? valorUnitarioMoedaUtilizada { get; set; }
        public decimal? valorDescontoMoedaUtilizada { get; set; }
        public decimal? valorTotalMoedaUtilizada { get; set; }
        public decimal? valorUnitario { get; set; }
        public decimal? valorDesconto { get; set; }
        public decimal? valorTotal { get; set; }

        public int? reduzido_id { get; set; }
        public int? centroCusto_id { get; set; }
        public decimal? percDesconto { get; set; }
        public string complementoDescricaoProduto { get; set; }
        /// <summary>
        /// tipoCombustivel, compoeSomenteCustoAcertoViagem, combustivelRefrigeracaoPara and
        /// ratearCentroCusto are non-nullable ints, so an unset value reads as 0 rather than null.
        /// </summary>
        public int tipoCombustivel { get; set; }
        public decimal? marcadorBombaCombustivel { get; set; }
        public decimal? quantidadeEstoque { get; set; }
        public int compoeSomenteCustoAcertoViagem { get; set; }
        public int combustivelRefrigeracaoPara { get; set; }
        public decimal? valorUnitarioCustoMedio { get; set; }
        public decimal? valorTotalCustoMedio { get; set; }
        public string equipamentoRefrigeracao_id { get; set; }

        public int ratearCentroCusto { get; set; }
        public int? usuarioLiberacaoValordivergenteContratoParceria { get; set; }
        public DateTime? dtLiberacaoValordivergenteContratoParceria { get; set; }
        public int? usuarioLiberacaoFornecedorSemContratoParceria { get; set; }
        public DateTime? dtLiberacaoFornecedorSemContratoParceria { get; set; }

        /// <summary>
        /// Builds the text by appending one labelled field per AppendFormat call, in the same field
        /// order as key. For grupo 1 and empresa 2 the text starts "Grupo 1, Empresa 2, ".
        /// </summary>
        public string keyToString()
        {
            System.Text.StringBuilder SBret = new System.Text.StringBuilder();
            SBret.AppendFormat("Grupo {0}, ", grupo);
            SBret.AppendFormat("Empresa {0}, ", empresa);
            SBret.AppendFormat("Filial {0}, ", filial);
            SBret.AppendFormat("Unidade {0}, ", unidade);
            SBret.AppendFormat("DiferenciadorNumero {0}, ", diferenciadorSequencia);
            SBret.AppendFormat("Sequencia {0}", sequencia_id);
            SBret.AppendFormat("Sequencia Item {0}", sequenciaItem);
            return SBret.ToString();
        }

        /// <summary>
        /// Fills a seven-slot array by index, with slot 0 holding grupo and slot 6 holding
        /// sequenciaItem, and boxes each int into it. Anything that reads the array by position
        /// depends on this order, so reordering changes what every positional reader sees.
        /// </summary>
        public object[] key()
        {
            var objRet = new object[7];
            objRet.SetValue(this.grupo, 0);
            objRet.SetValue(this.empresa, 1);
            objRet.SetValue(this.filial, 2);
            objRet.SetValue(this.unidade, 3);
            objRet.SetValue(this.diferenciadorSequencia, 4);
            objRet.SetValue(this.sequencia_id, 5);
            objRet.SetValue(this.sequenciaItem, 6);

            return objRet;
        }
    }
}
