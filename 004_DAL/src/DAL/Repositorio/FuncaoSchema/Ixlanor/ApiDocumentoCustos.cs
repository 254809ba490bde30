/*
 * Describes a call of ixlanor.fnc_api_documento_custos with eight integer arguments. They are
 * stored in constructor order in the inherited nome and parametros, with tipodocumento last.
 */
namespace DAL.Repositorio.FuncaoSchema.Ixlanor
{
    public class ApiDocumentoCustos : Funcao
    {
        public ApiDocumentoCustos(int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, int serie, int numero, int tipodocumento)
        {
            execute(grupo, empresa, filial, unidade, diferenciadorNumero, serie, numero,tipodocumento);
        }
        void execute(int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, int serie, int numero, int tipodocumento)
        {
            nome = "ixlanor.fnc_api_documento_custos";
            this.parametros = new object[]{grupo, empresa, filial, unidade, diferenciadorNumero, serie, numero, tipodocumento};
        }
    }
}
