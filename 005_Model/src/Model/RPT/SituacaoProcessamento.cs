/*
 * Processing outcome using codes 100, 400 and 401. The other names are aliases of these codes; for
 * example, Rejeitado equals 400.
 */
namespace Model.RPT
{
    public enum SituacaoProcessamento
    {
        Sucesso = 100,
        Erro = 400,
        UmOuMaisDocumentosComErro = 401,
        Processado = Sucesso,
        ProcessamentoConcluido = Sucesso,
        Falha = Erro,
        Rejeitado = Erro,
        ProcessamentoComErro = UmOuMaisDocumentosComErro,
    }
}
