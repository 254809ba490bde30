/*
 * Builds the argument list for a call of fnc_contaapagar, as nome plus a thirty-seven-slot
 * parametros array. The short constructor takes the first twenty-nine values and passes null for
 * the last eight, posicaoCNAB through emPresaPagador. The long constructor takes all thirty-seven.
 * Both hand everything to execute, the only place the slot order is written, so both forms always
 * produce arrays of the same length and layout. No value is validated or derived here.
 */
using System;
namespace DAL.Repositorio.FuncaoSchema
{
    public class ContaApagar :Funcao
    {
        /// <summary>
        /// Twenty-nine-argument form: slots thirty to thirty-seven are always null. For example, a
        /// caller that needs to send linhaDigitavel or codigoBarras must use the longer
        /// constructor.
        /// </summary>
        public ContaApagar(int grupo, int emPresa, int filial, int unidade, string cnpjCpfCodigo, DateTime emISSao, int diferenciadorNumero, int? serie, int numero, int tipoDocumento, int reduzido, int numeroParcelas, int diascarencia, int diasentreParcelas, int condicaoPagamento, DateTime vencimento, decimal valor, decimal valorEntrada, int alterarManual, string veiculo, string proprietario, int usuario, int? sequencia, int? sequenciaComposicao, string openingmode, string numeroTitulo, int forMaPagamento, int tipoTitulo, int forMaPagamentoTitulo)
        {
            execute( grupo,  emPresa,  filial,  unidade,  cnpjCpfCodigo,  emISSao,  diferenciadorNumero,  serie,  numero,  tipoDocumento,  reduzido,  numeroParcelas,  diascarencia,  diasentreParcelas,  condicaoPagamento,  vencimento,  valor,  valorEntrada,  alterarManual,  veiculo,  proprietario,  usuario,  sequencia,  sequenciaComposicao,  openingmode,  numeroTitulo,  forMaPagamento,  tipoTitulo,  forMaPagamentoTitulo, null, null, null, null, null, null, null, null);
        }

        /// <summary>
        /// Thirty-seven-argument form: posicaoCNAB, bancoCredor and emPresaPagador are nullable
        /// ints, and the creditor and barcode strings are stored as given, null included.
        /// </summary>
        public ContaApagar(int grupo, int emPresa, int filial, int unidade, string cnpjCpfCodigo, DateTime emISSao, int diferenciadorNumero, int? serie, int numero, int tipoDocumento, int reduzido, int numeroParcelas, int diascarencia, int diasentreParcelas, int condicaoPagamento, DateTime vencimento, decimal valor, decimal valorEntrada, int alterarManual, string veiculo, string proprietario, int usuario, int? sequencia, int? sequenciaComposicao, string openingmode, string numeroTitulo, int forMaPagamento, int tipoTitulo, int forMaPagamentoTitulo, int? posicaoCNAB, string linhaDigitavel, string codigoBarras, int? bancoCredor, string agenciaCredor, string contaCredor, string cnpjCpfCodigoCredor,  int? emPresaPagador)
        {
            execute(grupo, emPresa, filial, unidade, cnpjCpfCodigo, emISSao, diferenciadorNumero, serie, numero, tipoDocumento, reduzido, numeroParcelas, diascarencia, diasentreParcelas, condicaoPagamento, vencimento, valor, valorEntrada, alterarManual, veiculo, proprietario, usuario, sequencia, sequenciaComposicao, openingmode, numeroTitulo, forMaPagamento, tipoTitulo, forMaPagamentoTitulo, posicaoCNAB, linhaDigitavel, codigoBarras, bancoCredor, agenciaCredor, contaCredor, cnpjCpfCodigoCredor, emPresaPagador);
        }

        private void execute(int grupo, int emPresa, int filial, int unidade, string cnpjCpfCodigo, DateTime emISSao, int diferenciadorNumero, int? serie, int numero, int tipoDocumento, int reduzido, int numeroParcelas, int diascarencia, int diasentreParcelas, int condicaoPagamento, DateTime vencimento, decimal valor, decimal valorEntrada, int alterarManual, string veiculo, string proprietario, int usuario, int? sequencia, int? sequenciaComposicao, string openingmode, string numeroTitulo, int forMaPagamento, int tipoTitulo, int forMaPagamentoTitulo, int? posicaoCNAB, string linhaDigitavel, string codigoBarras, int? bancoCredor, string agenciaCredor, string contaCredor, string cnpjCpfCodigoCredor, int? emPresaPagador)
        {
            nome = "fnc_contaapagar";
            // Nullable inputs without a value, such as serie, sequencia and sequenciaComposicao,
            // become null entries. emISSao and vencimento are boxed as DateTime in slots six and
            // sixteen.
            parametros = new object[] { grupo, emPresa, filial, unidade, cnpjCpfCodigo, emISSao, diferenciadorNumero, serie, numero, tipoDocumento, reduzido, numeroParcelas, diascarencia, diasentreParcelas, condicaoPagamento, vencimento, valor, valorEntrada, alterarManual, veiculo, proprietario, usuario, sequencia, sequenciaComposicao, openingmode, numeroTitulo, forMaPagamento, tipoTitulo, forMaPagamentoTitulo, posicaoCNAB, linhaDigitavel, codigoBarras, bancoCredor, agenciaCredor, contaCredor, cnpjCpfCodigoCredor, emPresaPagador };
        }
    }
}
