/*
 * Status of an automatic EDI file, with five distinct values from 1 to 5.
 */
namespace Model.Enums
{
    public enum SituacaoArquivoEdiAutomatico
    {
        Processado = 1,
        NaoGerado = 2,
        ErroAoGerar = 3,
        EmProcessamento = 4,
        NaoGerar = 5
    }
}
