/*
 * Records one call of fnc_afretamento_calculo as a name plus an ordered array of twenty-three
 * argument values, stored in the nome and parametros members that come from Funcao. The three
 * constructors take twenty, twenty-two or twenty-three arguments, and each hands them to execute.
 * Slots that a shorter constructor does not take are filled with null. Nothing is computed here,
 * so a value's position in the array is all that identifies it.
 */
using DAL.Repositorio;
using System;
using Model.FuncaoSchema.Entrada;
namespace DAL.Repositorio.FuncaoSchema
{
    /// <summary>
    /// The class has no access modifier, so it is internal to this assembly.
    /// </summary>
    class AfretamentoCalculo : Funcao
    {
        /// <summary>
        /// Twenty-argument form: valorTarifaBancaria, pagarPedagio and situacaoImpressao are sent
        /// as null, so slots twenty-one to twenty-three of parametros are null.
        /// </summary>
        public AfretamentoCalculo(int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, int numero, DateTime dtEmissao, decimal valorBaseFreteContratado, decimal ValorFreteContratado, string cnpjCpfCodigoVeiculo, int calcularAdiantamentoAutomatico, string veiculo, decimal valorTaxaPedagio, int pedagiofretecontratado, decimal valorAdiantamento, string cnpjCpfCodigoColigada, decimal valorValePedagio, int considerarAdiantamentoCombustivel, decimal valorGratificacao, decimal? valorMercadoria)
        {
            execute(grupo, empresa, filial, unidade, diferenciadorNumero, numero, dtEmissao, valorBaseFreteContratado, ValorFreteContratado, cnpjCpfCodigoVeiculo, calcularAdiantamentoAutomatico, veiculo, valorTaxaPedagio, pedagiofretecontratado, valorAdiantamento, cnpjCpfCodigoColigada, valorValePedagio, considerarAdiantamentoCombustivel, valorGratificacao, valorMercadoria, null, null, null);
        }

        /// <summary>
        /// Twenty-two-argument form: valorTarifaBancaria and pagarPedagio are plain decimals here,
        /// so they always arrive with a value. For example, a tarifa of 0 is stored as a boxed 0m,
        /// not null, while situacaoImpressao stays null.
        /// </summary>
        public AfretamentoCalculo(int grupo, int empresa,  int filial,  int unidade,  int diferenciadorNumero,  int numero, DateTime dtEmissao,  decimal valorBaseFreteContratado, decimal ValorFreteContratado, string cnpjCpfCodigoVeiculo, int calcularAdiantamentoAutomatico, string veiculo, decimal valorTaxaPedagio, int pedagiofretecontratado, decimal valorAdiantamento, string cnpjCpfCodigoColigada,  decimal valorValePedagio, int considerarAdiantamentoCombustivel, decimal valorGratificacao, decimal? valorMercadoria, decimal valorTarifaBancaria, decimal pagarPedagio)
        {
            execute(grupo, empresa, filial, unidade, diferenciadorNumero, numero, dtEmissao, valorBaseFreteContratado, ValorFreteContratado, cnpjCpfCodigoVeiculo, calcularAdiantamentoAutomatico, veiculo, valorTaxaPedagio, pedagiofretecontratado, valorAdiantamento, cnpjCpfCodigoColigada, valorValePedagio, considerarAdiantamentoCombustivel, valorGratificacao, valorMercadoria,  valorTarifaBancaria, pagarPedagio, null);
        }

        /// <summary>
        /// Full form: any of the last three nullable values may be null.
        /// </summary>
        public AfretamentoCalculo(int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, int numero, DateTime dtEmissao, decimal valorBaseFreteContratado, decimal ValorFreteContratado, string cnpjCpfCodigoVeiculo,  int calcularAdiantamentoAutomatico, string veiculo,  decimal valorTaxaPedagio, int pedagiofretecontratado, decimal valorAdiantamento, string cnpjCpfCodigoColigada, decimal valorValePedagio, int considerarAdiantamentoCombustivel, decimal valorGratificacao, decimal? valorMercadoria, decimal? valorTarifaBancaria, decimal? pagarPedagio, int? situacaoImpressao)
        {
            execute(grupo, empresa, filial, unidade, diferenciadorNumero, numero, dtEmissao, valorBaseFreteContratado, ValorFreteContratado, cnpjCpfCodigoVeiculo, calcularAdiantamentoAutomatico, veiculo, valorTaxaPedagio, pedagiofretecontratado, valorAdiantamento, cnpjCpfCodigoColigada, valorValePedagio, considerarAdiantamentoCombustivel, valorGratificacao, valorMercadoria, valorTarifaBancaria, pagarPedagio, situacaoImpressao);
        }

        /// <summary>
        /// execute is the only place that sets nome and the slot order, so all three constructors
        /// produce the same layout.
        /// </summary>
        private void execute(int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, int numero, DateTime dtEmissao, decimal valorBaseFreteContratado, decimal ValorFreteContratado, string cnpjCpfCodigoVeiculo, int calcularAdiantamentoAutomatico, string veiculo, decimal valorTaxaPedagio, int pedagiofretecontratado, decimal valorAdiantamento, string cnpjCpfCodigoColigada, decimal valorValePedagio, int considerarAdiantamentoCombustivel, decimal valorGratificacao, decimal? valorMercadoria, decimal? valorTarifaBancaria, decimal? pagarPedagio, int? situacaoImpressao)
        {
            nome = "fnc_afretamento_calculo";
            // Because slots are matched only by position, swapping two int arguments such as grupo
            // and empresa still compiles but stores each value in the other's slot.
            parametros = new object[] { grupo, empresa, filial, unidade, diferenciadorNumero, numero, dtEmissao, valorBaseFreteContratado, ValorFreteContratado, cnpjCpfCodigoVeiculo, calcularAdiantamentoAutomatico, veiculo, valorTaxaPedagio, pedagiofretecontratado, valorAdiantamento, cnpjCpfCodigoColigada, valorValePedagio, considerarAdiantamentoCombustivel, valorGratificacao, valorMercadoria, valorTarifaBancaria, pagarPedagio, situacaoImpressao };
        }
    }
}
