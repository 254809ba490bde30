/*
 * Describes a call of Fnc_TrocaSemaforo_Afretamento with nine integer arguments, stored in
 * constructor order.
 */
namespace DAL.Repositorio.FuncaoSchema
{
    public class TrocaSemaforoAfretamento : Funcao
    {
        public TrocaSemaforoAfretamento(int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, int numero, int semaforo,int usuarioEmissor, int executarContabilizacao)
        {
            execute(grupo, empresa, filial, unidade, diferenciadorNumero, numero, semaforo, usuarioEmissor, executarContabilizacao);
        }
        void execute(int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, int numero, int semaforo, int usuarioEmissor,int executarContabilizacao)
        {
            nome = "Fnc_TrocaSemaforo_Afretamento";
            // usuarioEmissor and executarContabilizacao close the list. The function name is
            // stored exactly as written, mixed case included.
            this.parametros = new object[]{grupo, empresa, filial, unidade, diferenciadorNumero, numero, semaforo, usuarioEmissor,executarContabilizacao};
        }
    }
}
