/*
 * Wraps one download identifier into a single-element parametros array for
 * arquivo.fnc_buscadocumentodownload; a null identifier becomes a null entry.
 */
namespace DAL.Repositorio.FuncaoSchema
{
    public class BuscaDocumentodownload : Funcao
    {
        public BuscaDocumentodownload(string identificadordownload)
        {
            execute(identificadordownload);
        }

        private void execute(string identificadordownload)
        {
            nome = "arquivo.fnc_buscadocumentodownload";
            parametros = new object[]
            {
                identificadordownload
            };
        }
    }
}
