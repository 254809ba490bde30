/*
 * Outcome of processing one document: 100 for success, 400 for error, plus aliases.
 */
namespace Model.RPT
{
    public enum SituacaoProcessamentoDocumento
    {
        Sucesso = 100,
        Erro = 400,
        Processado = Sucesso,
        Rejeitado = Erro,
    }
}
