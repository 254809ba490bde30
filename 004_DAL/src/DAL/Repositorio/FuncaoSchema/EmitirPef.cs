/*
 * Turns one EmitirPEF input object into a call of fnc_emitirpef. The constructor reads forty-six
 * of its members and passes them to execute, which stores them as nome and a forty-six-slot
 * parametros array. The array runs from grupo through codigousuario, then the Documento fields,
 * the deposit and card fields, the saldo fields, the vale pedagio fields, and the tarifa values,
 * counts and totals, ending with sequenciaPEF.
 */
namespace DAL.Repositorio.FuncaoSchema
{
    using Model.FuncaoSchema.Entrada;

    public class EmitirPef : Funcao
    {
        /// <summary>
        /// entrada is read only here. A null entrada throws NullReferenceException at the first
        /// member access, before nome or parametros is set. Later changes to entrada do not reach
        /// parametros, because execute receives value-type copies and immutable strings.
        /// </summary>
        public EmitirPef(EmitirPEF entrada)
        {
            execute(entrada.grupo, entrada.empresa, entrada.filial, entrada.unidade, entrada.codigousuario, entrada.tipoDocumento, entrada.grupoDocumento, entrada.empresaDocumento, entrada.filialDocumento, entrada.unidadeDocumento, entrada.CnpjCpfCodigoEmissorDocumento, entrada.DataEmissaoDocumento, entrada.diferenciadorNumeroDocumento, entrada.serieDocumento, entrada.numeroSequenciaDocumento, entrada.formaPagamento, entrada.tipoContaDepositoFrete, entrada.bancoDepositoFrete, entrada.agenciaDepositoFrete, entrada.contaDepositoFrete, entrada.CnpjCpfCodigoAdministradoraPef, entrada.vinculoAdministradoraPef, entrada.numeroCartao, entrada.administradoraPef, entrada.tipoFavorecidoAdiantamento, entrada.tipofavorecidosaldo, entrada.formapagamentosaldo, entrada.tipocontadepositofretesaldo, entrada.bancodepositofretesaldo, entrada.agenciadepositofretesaldo, entrada.contadepositofretesaldo, entrada.numerocartaosaldo, entrada.SolucaoValePedagioPEF, entrada.tipofavorecidopefvalepedagio, entrada.numerocartaopefvalepedagio, entrada.valorTarifaSaque, entrada.qtdTransacaoTarifaSaque, entrada.valorTotalTarifaSaque, entrada.valorTarifaTransferencia, entrada.qtdTransacaoTarifaTransferencia, entrada.valorTotalTarifaTransferencia, entrada.formaPagamentoValePedagio, entrada.numeroTag, entrada.categoriaVeiculo, entrada.caminhoValePedagio, entrada.sequenciaPEF);
        }

        /// <summary>
        /// Each value is taken as a separate parameter so that the slot order is written once,
        /// below. DataEmissaoDocumento and sequenciaPEF are the only nullable value types and
        /// become null entries when empty, while serieDocumento is a plain int and always has a
        /// value.
        /// </summary>
        private void execute(int grupo, int empresa, int filial, int unidade, int codigousuario, int tipoDocumento, int grupoDocumento, int empresaDocumento, int filialDocumento, int unidadeDocumento, string CnpjCpfCodigoEmissorDocumento, System.DateTime? DataEmissaoDocumento, int diferenciadorNumeroDocumento, int serieDocumento, int numeroSequenciaDocumento, int formaPagamento, int tipoContaDepositoFrete, int bancoDepositoFrete, string agenciaDepositoFrete, string contaDepositoFrete, string CnpjCpfCodigoAdministradoraPef, int vinculoAdministradoraPef, string numeroCartao, int administradoraPef, int tipoFavorecidoAdiantamento, int tipofavorecidosaldo, int formapagamentosaldo, int tipocontadepositofretesaldo, int bancodepositofretesaldo, string agenciadepositofretesaldo, string contadepositofretesaldo, string numerocartaosaldo, string SolucaoValePedagioPEF, string tipofavorecidopefvalepedagio, string numerocartaopefvalepedagio, decimal valorTarifaSaque, int qtdTransacaoTarifaSaque, decimal valorTotalTarifaSaque, decimal valorTarifaTransferencia, int qtdTransacaoTarifaTransferencia, decimal valorTotalTarifaTransferencia, int formaPagamentoValePedagio, string numeroTag, string categoriaVeiculo, string caminhoValePedagio, long? sequenciaPEF)
        {
            nome = "fnc_emitirpef";
            // Each fee group is a unit value, a count and a total, side by side, and no total is
            // computed here. For example, valorTarifaSaque 2.50 with qtdTransacaoTarifaSaque 3 is
            // stored next to whatever valorTotalTarifaSaque the caller set, even if that is not
            // 7.50.
            parametros = new object[]
            {
                grupo,
                empresa,
                filial,
                unidade,
                codigousuario,
                tipoDocumento,
                grupoDocumento,
                empresaDocumento,
                filialDocumento,
                unidadeDocumento,
                CnpjCpfCodigoEmissorDocumento,
                DataEmissaoDocumento,
                diferenciadorNumeroDocumento,
                serieDocumento,
                numeroSequenciaDocumento,
                formaPagamento,
                tipoContaDepositoFrete,
                bancoDepositoFrete,
                agenciaDepositoFrete,
                contaDepositoFrete,
                CnpjCpfCodigoAdministradoraPef,
                vinculoAdministradoraPef,
                numeroCartao,
                administradoraPef,
                tipoFavorecidoAdiantamento,
                tipofavorecidosaldo,
                formapagamentosaldo,
                tipocontadepositofretesaldo,
                bancodepositofretesaldo,
                agenciadepositofretesaldo,
                contadepositofretesaldo,
                numerocartaosaldo,
                SolucaoValePedagioPEF,
                tipofavorecidopefvalepedagio,
                numerocartaopefvalepedagio,
                valorTarifaSaque,
                qtdTransacaoTarifaSaque,
                valorTotalTarifaSaque,
                valorTarifaTransferencia,
                qtdTransacaoTarifaTransferencia,
                valorTotalTarifaTransferencia,
                formaPagamentoValePedagio,
                numeroTag,
                categoriaVeiculo,
                caminhoValePedagio,
                sequenciaPEF
            };
        }
    }
}
