/*
 * Passes a document's processing result, its return code and text, and the sent and returned JSON
 * straight to the repository's gravaRetornoProcessamento, adding no logic of its own.
 */
using Model.FuncaoSchema.Saida;

namespace BLL.Arquivo
{
    public class RalvarelExportacaoArquivo
    {
        public void gravaRetornoProcessamento(RalvarelBuscaDocumentos documento, int codigoRetorno, string descricaoRetorno, long idArquivoRalvarel, string jsonEnvio, string jsonRetorno)
        {
            new DAL.Repositorio.Arquivo.RalvarelExportacaoArquivo().gravaRetornoProcessamento(documento, codigoRetorno, descricaoRetorno, idArquivoRalvarel, jsonEnvio, jsonRetorno);
        }
    }
}
