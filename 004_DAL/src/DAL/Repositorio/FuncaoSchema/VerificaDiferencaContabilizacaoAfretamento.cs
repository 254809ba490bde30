/*
 * Describes a call of fnc_verifica_diferenca_contabilizacao_afretamento with six integer
 * arguments. The class has no access modifier, so it is internal to its assembly.
 */
namespace DAL.Repositorio.FuncaoSchema
{
    class VerificaDiferencaContabilizacaoAfretamento : Funcao
    {
        public VerificaDiferencaContabilizacaoAfretamento(int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, int numero)
        {
            execute(grupo, empresa, filial, unidade, diferenciadorNumero, numero);
        }
        void execute(int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, int numero)
        {
            nome = "fnc_verifica_diferenca_contabilizacao_afretamento";
            this.parametros = new object[]{grupo, empresa, filial, unidade, diferenciadorNumero, numero};
        }
    }
}
