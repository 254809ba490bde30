/*
 * Outcome of an FTP transfer: processed 1, not generated 2, error 3.
 */
namespace Model.Enums
{
    public enum SituacaoFtp
    {
        Processado = 1,
        NaoGerado = 2,
        ErroAoGerar = 3
    }
}
