// Stand-in for the maker's Enumerados library (not served here): only the members the parts call.
// The values are those of Model.Enums.SituacaoPreDocumento for the same state of the same column.
namespace Enumerados.Enumerados
{
    public enum SituacaoExportacaoArquivo
    {
        Pendente = 1,
        ArquivoIncluso = 2,
        Erro = 3,
        ProcessandoGeracao = 6,
        Processando = 99
    }
}
