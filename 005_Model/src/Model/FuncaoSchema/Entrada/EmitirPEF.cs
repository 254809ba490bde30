/*
 * Input bundle for a PEF emission. It holds the caller's grupo/empresa/filial/unidade and user,
 * the fields that identify the target document, and payment details split into an adiantamento set
 * and a saldo set, plus vale-pedagio and fee fields. Unlike BuscaDadosPef, the numeric fields are
 * non-nullable ints and decimals, so any left unset go out as 0 rather than null. Among the
 * value-type fields, only DataEmissaoDocumento and sequenciaPEF can hold null.
 */
using System;

namespace Model.FuncaoSchema.Entrada
{
    public class EmitirPEF
    {
        public int grupo { get; set; }

        public int empresa { get; set; }

        public int filial { get; set; }

        public int unidade { get; set; }

        public int codigousuario { get; set; }

        /// <summary>
        /// From tipoDocumento through numeroSequenciaDocumento, these fields mirror the
        /// document-identifying fields returned in ArquivoDigitalRetornar: type, org units,
        /// emitter, emission date, diferenciador, serie and sequence.
        /// </summary>
        public int tipoDocumento { get; set; }

        public int grupoDocumento { get; set; }

        public int empresaDocumento { get; set; }

        public int filialDocumento { get; set; }

        public int unidadeDocumento { get; set; }

        public string CnpjCpfCodigoEmissorDocumento { get; set; }

        public DateTime? DataEmissaoDocumento { get; set; }

        public int diferenciadorNumeroDocumento { get; set; }

        public int serieDocumento { get; set; }

        public int numeroSequenciaDocumento { get; set; }

        public int formaPagamento { get; set; }

        public int tipoContaDepositoFrete { get; set; }

        public int bancoDepositoFrete { get; set; }

        public string agenciaDepositoFrete { get; set; }

        public string contaDepositoFrete { get; set; }

        public string CnpjCpfCodigoAdministradoraPef { get; set; }

        public int vinculoAdministradoraPef { get; set; }

        public string numeroCartao { get; set; }

        public int administradoraPef { get; set; }

        public int tipoFavorecidoAdiantamento { get; set; }

        public int tipofavorecidosaldo { get; set; }

        public int formapagamentosaldo { get; set; }

        public int tipocontadepositofretesaldo { get; set; }

        public int bancodepositofretesaldo { get; set; }

        public string agenciadepositofretesaldo { get; set; }

        public string contadepositofretesaldo { get; set; }

        public string numerocartaosaldo { get; set; }

        public string SolucaoValePedagioPEF { get; set; }

        public string tipofavorecidopefvalepedagio { get; set; }

        public string numerocartaopefvalepedagio { get; set; }

        public decimal valorTarifaSaque { get; set; }

        /// <summary>
        /// The count is an int while the totals are decimals. Nothing here ties
        /// valorTotalTarifaSaque to value times count, so each must be filled consistently by the
        /// caller.
        /// </summary>
        public int qtdTransacaoTarifaSaque { get; set; }

        public decimal valorTotalTarifaSaque { get; set; }

        public decimal valorTarifaTransferencia { get; set; }

        public int qtdTransacaoTarifaTransferencia { get; set; }

        public decimal valorTotalTarifaTransferencia { get; set; }

        public int formaPagamentoValePedagio { get; set; }

        public string numeroTag { get; set; }

        public string categoriaVeiculo { get; set; }

        public string caminhoValePedagio { get; set; }

        /// <summary>
        /// This is the only nullable integer here, so null stays distinct from a sequence of 0.
        /// </summary>
        public long? sequenciaPEF { get; set; }


    }
}
