/*
 * Holds one composition row of a payable title, identified by a six-part composite key. Its first
 * five values follow the same field order as ContaApagar.key(), and the sixth,
 * sequenciaComposicao, numbers the row within its title. key() and keyToString() read the key
 * fields in one shared order, and the sequencia property holds the parent object.
 */
using System;
using System.Text;
using Model.Base;
namespace Model
{
    public class ContaApagarComposicao:IModel
    {
        #region Propriedades
        public int grupo { get; set; }
        public int empresa { get; set; }
        public int filial { get; set; }
        public int unidade { get; set; }
        public int sequencia_id { get; set; }
        public int sequenciaComposicao { get; set; }
        public int? tipoDocumentoOrigem { get; set; }
        public int? grupoDocumentoOrigem { get; set; }
        public int? empresaDocumentoOrigem { get; set; }
        public int? filialDocumentoOrigem { get; set; }
        public int? unidadeDocumentoOrigem { get; set; }
        public string cnpjCpfCodigoDocumentoOrigem { get; set; }
        public Nullable<System.DateTime> dtEmissaoDocumentoOrigem { get; set; }
        public int? diferenciadorNumeroDocumentoOrigem { get; set; }
        public int? serieDocumentoOrigem { get; set; }
        public int? numeroSequenciaDocumentoOrigem { get; set; }
        public int? numeroParcela { get; set; }
        public Nullable<System.DateTime> dtinc { get; set; }
        public Nullable<System.DateTime> dtAlt { get; set; }
        public Nullable<System.DateTime> dtVencimento { get; set; }
        public Nullable<System.DateTime> dTPrevisaoPagamento { get; set; }
        public string cnpjCpfCodigo { get; set; }
        public int? reduzido { get; set; }
        public decimal? valorTitulo { get; set; }
        public int? quantidadeParcela { get; set; }
        public string codigoBarra { get; set; }
        public string linhaDigitavel { get; set; }
        public int? usuarioMark { get; set; }
        public int? sequenciaAfretamentoCalculo { get; set; }
        public decimal? valorRetencaoPagamentoPisCofinsCsll { get; set; }
        public int tipoTitulo_id { get; set; }
        public int formaPagamento { get; set; }
        public int tipo { get; set; }

        /// <summary>
        /// Reference to the parent title. It is virtual, and nothing here keeps it in step with the
        /// grupo, empresa, filial, unidade and sequencia_id values.
        /// </summary>
        public virtual ContaApagar sequencia { get; set; }
        #endregion

        #region Métodos
        /// <summary>
        /// The last part has no trailing separator. Keys 1, 2, 3, 4, 5, 6 give "Grupo 1, Empresa 2,
        /// Filial 3, Unidade 4, Sequencia 5, Sequencia Composição 6".
        /// </summary>
        public string keyToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("Grupo {0}, ", grupo);
            sb.AppendFormat("Empresa {0}, ", empresa);
            sb.AppendFormat("Filial {0}, ", filial);
            sb.AppendFormat("Unidade {0}, ", unidade);
            sb.AppendFormat("Sequencia {0}, ", sequencia_id);
            sb.AppendFormat("Sequencia Composição {0}",sequenciaComposicao);
            return sb.ToString();
        }
        public object[] key()
        {
            // Six slots, one per key field in the order used by keyToString(). If the key changes,
            // the array length and the indexes must change together, or SetValue throws or a slot
            // stays null.
            object[] retorno = new object[6];
            retorno.SetValue(grupo, 0);
            retorno.SetValue(empresa, 1);
            retorno.SetValue(filial, 2);
            retorno.SetValue(unidade, 3);
            retorno.SetValue(sequencia_id, 4);
            retorno.SetValue(sequenciaComposicao, 5);
            return retorno;
        }
        #endregion
    }
}
