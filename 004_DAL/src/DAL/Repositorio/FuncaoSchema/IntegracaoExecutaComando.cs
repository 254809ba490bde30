/*
 * Describes a call of manutencao.fnc_integracao_executa_comando, passing tipoComando and then the
 * comando text as its two arguments, in that order.
 */
namespace DAL.Repositorio.FuncaoSchema
{
    public class IntegracaoExecutaComando : Funcao
    {
        public IntegracaoExecutaComando(int tipoComando, string comando)
        {
            execute(tipoComando, comando);
        }
        void execute(int tipoComando, string comando)
        {
            nome = "manutencao.fnc_integracao_executa_comando";
            this.parametros = new object[]{tipoComando, comando};
        }
    }
}
