/*
 * Records a call of arquivo.fnc_exportacaoarquivo_buscaregistro whose parametros always holds
 * exactly one long id. The parameterless constructor sends 0, the one-argument form sends its id,
 * and the three-argument form sends pnApartirDoID.
 */
namespace DAL.Repositorio.FuncaoSchema
{
    public class ExportacaoArquivoBuscaRegistro : Funcao
    {
        public ExportacaoArquivoBuscaRegistro(long pnApartirDoID, long pnIDEspecifico, int pnTipoEnvio)
        {
            execute(pnApartirDoID);
        }

        public ExportacaoArquivoBuscaRegistro(long id)
        {
            execute(id);
        }

        public ExportacaoArquivoBuscaRegistro()
        {
            execute(0);
        }

        private void execute(long id)
        {
            nome = "arquivo.fnc_exportacaoarquivo_buscaregistro";
            parametros = new object[] { id };
        }
    }
}
