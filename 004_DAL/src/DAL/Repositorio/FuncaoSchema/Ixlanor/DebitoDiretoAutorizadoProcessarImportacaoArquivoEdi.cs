/*
 * Describes a call of ixlanor.fnc_debitodiretoautorizado_processar_importacao_arquivoedi with four
 * arguments. usuario, id and idArquivoEdiImportado are nullable, and each null is kept as a null
 * slot ahead of parametrosAdicionais.
 */
using System;

namespace DAL.Repositorio.FuncaoSchema.Ixlanor
{
    public class DebitoDiretoAutorizadoProcessarImportacaoArquivoEdi : Funcao
    {
        public DebitoDiretoAutorizadoProcessarImportacaoArquivoEdi(int? usuario, Int64? id, Int64? idArquivoEdiImportado, string parametrosAdicionais)
        {
            execute(usuario, id, idArquivoEdiImportado, parametrosAdicionais);
        }
        void execute(int? usuario, Int64? id, Int64? idArquivoEdiImportado, string parametrosAdicionais)
        {
            nome = "ixlanor.fnc_debitodiretoautorizado_processar_importacao_arquivoedi";
            this.parametros = new object[]{usuario,id,idArquivoEdiImportado,parametrosAdicionais};
        }
    }
}
