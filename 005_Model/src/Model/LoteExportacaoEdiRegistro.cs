/*
 * Describes one record of an export batch: a main document and three more document blocks, each
 * spread over the same nullable fields, then bank, item-sequence, sending and cancellation fields.
 * The record can refer to another record of its own type and holds a collection of that type,
 * which the constructor creates. key and keyToString read no fields: one returns a zero-length
 * array and the other an empty string.
 */
using Model.Base;
using System;
using System.Text;
using System.Collections.Generic;

namespace Model {
    public class LoteExportacaoEdiRegistro : IModel {
        public LoteExportacaoEdiRegistro() {
            // Creating the list here means a new record never starts with a null collection,
            // though the public setter can still replace it.
            this.loteExportacaoEdiRegistro_sequenciaRegistroCancelamento = new List<LoteExportacaoEdiRegistro>();
        }
        /// <summary>
        /// grupo, empresa, sequencia_id and sequenciaRegistro are non-nullable, so an instance that
        /// was never filled in reads 0 for each of them, not null.
        /// </summary>
        public int grupo { get; set; }
        public int empresa { get; set; }
        public Int64 sequencia_id { get; set; }
        public Int64 sequenciaRegistro { get; set; }
        /// <summary>
        /// The ten fields from tipoDocumento to numeroSequenciaDocumento have no numeric suffix.
        /// The blocks suffixed 1, 2 and 3 below repeat the same ten fields, except that their type
        /// field ends in _id.
        /// </summary>
        public int? tipoDocumento { get; set; }
        public int? grupoDocumento { get; set; }
        public int? empresaDocumento { get; set; }
        public int? filialDocumento { get; set; }
        public int? unidadeDocumento { get; set; }
        public string cnpjCpfCodigoEmissorDocumento { get; set; }
        public DateTime? dtEmissaoDocumento { get; set; }
        public int? diferenciadorNumeroDocumento { get; set; }
        public int? serieDocumento { get; set; }
        public int? numeroSequenciaDocumento { get; set; }
        public string observacao { get; set; }
        public int? tipoDocumento1_id { get; set; }
        public int? grupoDocumento1 { get; set; }
        public int? empresaDocumento1 { get; set; }
        public int? filialDocumento1 { get; set; }
        public int? unidadeDocumento1 { get; set; }
        public string cnpjCpfCodigoEmissorDocumento1 { get; set; }
        public DateTime? dtEmissaoDocumento1 { get; set; }
        public int? diferenciadorNumeroDocumento1 { get; set; }
        public int? serieDocumento1 { get; set; }
        public int? numeroSequenciaDocumento1 { get; set; }
        public int? tipoDocumento2_id { get; set; }
        public int? grupoDocumento2 { get; set; }
        public int? empresaDocumento2 { get; set; }
        public int? filialDocumento2 { get; set; }
        public int? unidadeDocumento2 { get; set; }
        public string cnpjCpfCodigoEmissorDocumento2 { get; set; }
        public DateTime? dtEmissaoDocumento2 { get; set; }
        public int? diferenciadorNumeroDocumento2 { get; set; }
        public int? serieDocumento2 { get; set; }
        public int? numeroSequenciaDocumento2 { get; set; }
        public int? tipoDocumento3_id { get; set; }
        public int? grupoDocumento3 { get; set; }
        public int? empresaDocumento3 { get; set; }
        public int? filialDocumento3 { get; set; }
        public int? unidadeDocumento3 { get; set; }
        public string cnpjCpfCodigoEmissorDocumento3 { get; set; }
        public DateTime? dtEmissaoDocumento3 { get; set; }
        public int? diferenciadorNumeroDocumento3 { get; set; }
        public int? serieDocumento3 { get; set; }
        public int? numeroSequenciaDocumento3 { get; set; }
        public int? codigoProdutoDocumento { get; set; }
        public decimal? valorReferencia { get; set; }
        public string fileLogic { get; set; }
        public string aconInvoiceNumber { get; set; }
        public string aconDebtororCreditorCode { get; set; }
        /// <summary>
        /// cancelamentoEnviado is a plain int, so it reads 0 when not set, unlike the nullable
        /// fields around it.
        /// </summary>
        public int cancelamentoEnviado { get; set; }
        public Int64? ediExportacao_id { get; set; }
        public int? bancoDocumento { get; set; }
        public string agenciaDocumento { get; set; }
        public string contaDocumento_id { get; set; }
        /// <summary>
        /// Four nested item-sequence levels. Each one is nullable and is set on its own.
        /// </summary>
        public int? numeroSequenciaItem { get; set; }
        public int? numeroSequenciaItemitEm { get; set; }
        public int? numeroSequenciaItemitEmItem { get; set; }
        public int? numeroSequenciaItemitEmItemitEm { get; set; }
        public string situacaoEnvio { get; set; }
        public string cnpjCpfCodigoPagador_id { get; set; }
        public string fileLogic2 { get; set; }
        public string referenciaBancaria { get; set; }
        /// <summary>
        /// grupoCancelamento, empresaCancelamento, sequenciaCancelamento and
        /// sequenciaRegistroCancelamento_id follow the same order as grupo, empresa, sequencia_id
        /// and sequenciaRegistro above.
        /// </summary>
        public int? grupoCancelamento { get; set; }
        public int? empresaCancelamento { get; set; }
        public Int64? sequenciaCancelamento { get; set; }
        public Int64? sequenciaRegistroCancelamento_id { get; set; }
        public virtual LoteExportacaoEdi sequencia { get; set; }
        /// <summary>
        /// A reference to another record of this same type. The collection below is also of this
        /// type and is named after this reference.
        /// </summary>
        public virtual LoteExportacaoEdiRegistro sequenciaRegistroCancelamento { get; set; }
        public virtual ICollection<LoteExportacaoEdiRegistro> loteExportacaoEdiRegistro_sequenciaRegistroCancelamento { get; set; }
        /// <summary>
        /// Nothing is appended before ToString, so every record returns an empty string here.
        /// </summary>
        public String keyToString() {
		    var b = new StringBuilder();
		    return b.ToString();
        }

        /// <summary>
        /// Returns a zero-length array. The other models in this namespace put their key fields
        /// into this array.
        /// </summary>
        public Object[] key() {
            var k = new Object[0];
            return k;
        }

    }
}
