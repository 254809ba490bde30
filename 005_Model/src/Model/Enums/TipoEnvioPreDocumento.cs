/*
 * Delivery channel for a pre-document, 1 to 4. EMail is an alias of Email.
 */
namespace Model.Enums
{
    public enum TipoEnvioPreDocumento
    {
        Email = 1,
        Diretorio = 2,
        FTP = 3,
        SFTP = 4,
        EMail = Email,
    }
}
