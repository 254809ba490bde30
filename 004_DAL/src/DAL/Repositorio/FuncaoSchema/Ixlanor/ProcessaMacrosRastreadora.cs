/*
 * Describes a call to ixlanor.fnc_processa_macrosrastreadora with four positional arguments. The
 * two ids and the description may be null and become database nulls, while pDeletarRegistros is
 * always sent as a boolean.
 */
using DAL.Repositorio.FuncaoSchema;
using Model;

namespace DAL.Repositorio.FuncaoSchema.Ixlanor
{
    public class ProcessaMacrosRastreadora : Funcao
    {
        public ProcessaMacrosRastreadora(int? pIdRastreadora, int? pCodigoMacro, string pDescricaoMacro, bool pDeletarRegistros)
        {
            this.execute(pIdRastreadora, pCodigoMacro, pDescricaoMacro, pDeletarRegistros);
        }

        void execute(int? pIdRastreadora, int? pCodigoMacro, string pDescricaoMacro, bool pDeletarRegistros)

        {
            this.nome = "ixlanor.fnc_processa_macrosrastreadora";
            this.parametros = new object[4] { pIdRastreadora, pCodigoMacro, pDescricaoMacro, pDeletarRegistros };
        }
    }
}
