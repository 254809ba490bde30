/*
 * Describes a call of fnc_inclui_afretamento_calculo with thirteen arguments, stored in the
 * inherited nome and parametros in the order the constructor receives them.
 */
namespace DAL.Repositorio.FuncaoSchema
{
    public class IncluiAfretamentoCalculo : Funcao
    {

        public IncluiAfretamentoCalculo(int grupo, int empresa, int filial,int unidade,int diferenciadorNumero, int numero, int tipoCalculo, int tipo, int tipoPessoa, int frota, decimal valor, int tipoOperacao, string cnpjCpfCodigoVeiculo)
        {
            execute(grupo, empresa,filial, unidade, diferenciadorNumero, numero, tipoCalculo, tipo, tipoPessoa, frota, valor,tipoOperacao, cnpjCpfCodigoVeiculo);
        }

        void execute(int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, int numero, int tipoCalculo, int tipo, int tipoPessoa, int frota, decimal valor,int tipoOperacao, string cnpjCpfCodigoVeiculo)
        {
            nome = "fnc_inclui_afretamento_calculo";
            // valor stays a decimal and cnpjCpfCodigoVeiculo a string. Moving any entry shifts
            // which argument the function sees in that position.
            this.parametros = new object[]
            {
                grupo, 
                empresa, 
                filial, 
                unidade, 
                diferenciadorNumero,
                numero,
                tipoCalculo,
                tipo,
                tipoPessoa,
                frota, 
                valor,
                tipoOperacao,
                cnpjCpfCodigoVeiculo
            };
        }
    }
}
