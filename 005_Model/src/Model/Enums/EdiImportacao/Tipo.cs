/*
 * Channel for EDI import, numbered 1 to 5 from Email to WebService.
 */
namespace Model.Enums.EdiImportacao
{
    public enum Tipo
    {
        Email = 1,
        Diretorio = 2,
        FTP = 3,
        SFTP = 4,
        WebService = 5
    }
}
