/*
 * Describes a call to ixlanor.fnc_extratobancario_processar_importacao_arquivoedi with four
 * positional arguments; any of them may be null, and the runner then sends a database null.
 */
using DAL.Repositorio.FuncaoSchema;
using Model;

namespace DAL.Repositorio.FuncaoSchema.Ixlanor
{
    public class ExtratoBancarioProcessarImportacaoArquivoEdi : Funcao
    {
        public ExtratoBancarioProcessarImportacaoArquivoEdi(int? usuario, long? id, long? idArquivoEdiImportado, string parametrosAdicionais)
        {
            this.execute(usuario, id, idArquivoEdiImportado, parametrosAdicionais);
        }

        void execute(int? usuario, long? id, long? idArquivoEdiImportado, string parametrosAdicionais)
        {
            this.nome = "ixlanor.fnc_extratobancario_processar_importacao_arquivoedi";
            this.parametros = new object[4] { usuario, id, idArquivoEdiImportado, parametrosAdicionais };
        }
    }
}
