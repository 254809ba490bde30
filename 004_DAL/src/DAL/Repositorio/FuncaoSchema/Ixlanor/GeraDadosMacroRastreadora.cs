/*
 * Describes a call to ixlanor.fnc_geradados_macrorastreadora with grupo, empresa and idRastreadora
 * bound in that order; null values go to the database as nulls.
 */
using DAL.Repositorio.FuncaoSchema;
using Model;

namespace DAL.Repositorio.FuncaoSchema.Ixlanor
{
    public class GeraDadosMacroRastreadora : Funcao
    {
        public GeraDadosMacroRastreadora(int? grupo, int? empresa, int? idRastreadora)
        {
            this.execute(grupo, empresa, idRastreadora);
        }

        void execute(int? grupo, int? empresa, int? idRastreadora)

        {
            this.nome = "ixlanor.fnc_geradados_macrorastreadora";
            this.parametros = new object[3] { grupo, empresa, idRastreadora };
        }
    }
}
