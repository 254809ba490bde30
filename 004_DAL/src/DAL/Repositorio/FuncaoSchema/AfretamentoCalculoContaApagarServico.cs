/*
 * Builds the call description for the database function
 * fnc_afretamento_calculo_contaapagar_servico, filling the inherited nome and parametros from the
 * six constructor integers.
 */
namespace DAL.Repositorio.FuncaoSchema
{
    internal class AfretamentoCalculoContaApagarServico : Funcao
    {
        public AfretamentoCalculoContaApagarServico(int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, int numero)
        {
            this.execute(grupo, empresa, filial, unidade, diferenciadorNumero, numero);
        }

        private void execute(int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, int numero)
        {
            this.nome = "fnc_afretamento_calculo_contaapagar_servico";
            // The array carries no names, so position alone ties each value to a function
            // argument.
            this.parametros = new object[] { grupo, empresa, filial, unidade, diferenciadorNumero, numero };
        }
    }
}
