/*
 * Describes one call of fnc_gera_contaapagar_afretamento_liquidacao by storing its name and twelve
 * ordered arguments in the inherited nome and parametros. The constructor only forwards its
 * arguments to execute.
 */
using System;

namespace DAL.Repositorio.FuncaoSchema
{
    public class GeraContaapagarAfretamentoLiquidacao : Funcao
    {
        public GeraContaapagarAfretamentoLiquidacao(int grupo, int empresa, int filial, int unidade, string CnpjCpfcodigo, int diferenciadorNumero, int numero, string veiculo, string motorista, DateTime dataVencimento, int usuarioEmissor, int sequenciaAfretamentoCalculo)
        {
            execute(grupo, empresa, filial, unidade, CnpjCpfcodigo,  diferenciadorNumero,  numero,  veiculo,  motorista,  dataVencimento,  usuarioEmissor,  sequenciaAfretamentoCalculo);
        }
        void execute(int grupo, int empresa, int filial, int unidade, string CnpjCpfcodigo, int diferenciadorNumero, int numero, string veiculo, string motorista, DateTime dataVencimento, int usuarioEmissor, int sequenciaAfretamentoCalculo)
        {
            nome = "fnc_gera_contaapagar_afretamento_liquidacao";
            // dataVencimento is the only converted value: it is wrapped in NpgsqlDate so it goes
            // as a date rather than a DateTime. Every other value is stored as given, and the
            // order here is the function's argument order.
            this.parametros = new object[]
            {
                grupo,
                empresa,
                filial, 
                unidade, 
                CnpjCpfcodigo, 
                diferenciadorNumero, 
                numero, 
                veiculo, 
                motorista,
                new NpgsqlTypes.NpgsqlDate(dataVencimento),
                usuarioEmissor,
                sequenciaAfretamentoCalculo
            };
        }
    }
}
