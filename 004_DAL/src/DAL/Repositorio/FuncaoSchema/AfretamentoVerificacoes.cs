/*
 * Records a call of fnc_afretamento_verificacoes as nome plus an eight-value parametros array,
 * filled once by execute from the constructor's arguments. Nothing is checked here, and
 * validarmanifestonaoimpresso goes in last as a boxed bool.
 */
using Model.FuncaoSchema.Entrada;

namespace DAL.Repositorio.FuncaoSchema
{
    public class AfretamentoVerificacoes : Funcao
    {
        public AfretamentoVerificacoes(int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, int numero, int usuarioEmissor, bool validarmanifestonaoimpresso)
        {
            execute(grupo, empresa, filial, unidade, diferenciadorNumero, numero, usuarioEmissor, validarmanifestonaoimpresso);
        }

        private void execute(int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, int numero, int usuarioEmissor, bool validarmanifestonaoimpresso)
        {
            nome = "fnc_afretamento_verificacoes";
            parametros = new object[] { grupo, empresa, filial, unidade, diferenciadorNumero, numero, usuarioEmissor, validarmanifestonaoimpresso };
        }
    }
}
