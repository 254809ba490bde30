/*
 * Describes a call of fnc_ralvarel_buscadocumentos, which takes no arguments, so parametros is an
 * empty array.
 */
namespace DAL.Repositorio.FuncaoSchema
{
    public class RalvarelBuscaDocumentos : Funcao
    {
        public RalvarelBuscaDocumentos()
        {
            execute();
        }

        void execute()
        {
            nome = "fnc_ralvarel_buscadocumentos";
            this.parametros = new object[]{};
        }
    }

}
