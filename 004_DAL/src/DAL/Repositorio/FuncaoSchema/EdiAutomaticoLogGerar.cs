/*
 * Records a call of fnc_ediautomatico_log_gerar with no arguments; parametros is an empty array,
 * not null.
 */
namespace DAL.Repositorio.FuncaoSchema
{
    public class EdiAutomaticoLogGerar : Funcao
    {
        public EdiAutomaticoLogGerar()
        {
            execute();
        }

        private void execute()
        {
            nome = "fnc_ediautomatico_log_gerar";
            parametros = new object[] {  };
        }
    }
}
