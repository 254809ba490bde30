/*
 * Describes a call of ixlanor.fnc_api_documento with eight arguments. dataInicial and dataFinal
 * may be null and are stored as null slots.
 */
using System;
using System.Collections.Generic;

namespace DAL.Repositorio.FuncaoSchema.Ixlanor
{
    public class ApiDocumento : Funcao
    {
        public ApiDocumento(int grupo, int empresa, int filial, int unidade, DateTime? dataInicial, DateTime? dataFinal, int tipoDocumento, List<string> chaveacesso)
        {
            execute(grupo, empresa, filial, unidade, dataInicial, dataFinal, tipoDocumento, chaveacesso);
        }
        void execute(int grupo, int empresa, int filial, int unidade, DateTime? dataInicial, DateTime? dataFinal, int tipoDocumento, List<string> chaveacesso)
        {
            nome = "ixlanor.fnc_api_documento";
            // chaveacesso is stored as a single element holding the whole list; it is not spread
            // into separate arguments.
            this.parametros = new object[]{grupo, empresa, filial, unidade, dataInicial, dataFinal, tipoDocumento, chaveacesso};
        }
    }
}
