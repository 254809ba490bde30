/*
 * EDI import status 1 to 3. Aguardando is an alias of 1 and Erro an alias of 3.
 */
namespace Model.Enums.EdiImportacao
{
    public enum Status
    {
        Pendente = 1,
        Processado = 2,
        ComErro = 3,
        Aguardando = Pendente,
        Erro = ComErro,
    }
}
