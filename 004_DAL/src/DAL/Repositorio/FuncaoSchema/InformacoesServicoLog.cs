/*
 * Describes a call of manutencao.fnc_informacoes_servico_log whose single argument, the long
 * ultimoid, is the only element of parametros.
 */
namespace DAL.Repositorio.FuncaoSchema
{
    public class InformacoesServicoLog : Funcao
    {
        public InformacoesServicoLog(long ultimoid)
        {
            execute(ultimoid);
        }
        void execute(long ultimoid)
        {
            nome = "manutencao.fnc_informacoes_servico_log";
            this.parametros = new object[]{ultimoid};
        }
    }
}
