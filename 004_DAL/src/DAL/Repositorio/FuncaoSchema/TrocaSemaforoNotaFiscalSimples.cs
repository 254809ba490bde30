/*
 * Describes a call of fnc_trocasemaforo_notafiscalsimples with nine integer arguments. It has the
 * same shape as TrocaSemaforoAfretamento but is keyed by diferenciadorSequencia and sequencia.
 */
namespace DAL.Repositorio.FuncaoSchema
{
    public class TrocaSemaforoNotaFiscalSimples : Funcao
    {
        public TrocaSemaforoNotaFiscalSimples(int grupo, int emPresa, int filial, int unidade, int diferenciadorSequencia, int sequencia, int sEmaforo, int codigoUsuario, int executarContabilizacao)
        {
            execute( grupo, emPresa, filial, unidade, diferenciadorSequencia, sequencia, sEmaforo,  codigoUsuario, executarContabilizacao);
        }
        void execute(int grupo, int emPresa, int filial, int unidade, int diferenciadorSequencia, int sequencia, int sEmaforo,int codigoUsuario, int executarContabilizacao)
        {
            nome = "fnc_trocasemaforo_notafiscalsimples";
            // sEmaforo, codigoUsuario and executarContabilizacao close the list; every entry is a
            // non-nullable int.
            this.parametros = new object[]{grupo, emPresa, filial, unidade, diferenciadorSequencia, sequencia, sEmaforo, codigoUsuario, executarContabilizacao};
        }
    }
}
