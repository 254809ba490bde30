/*
 * Export channel, numbered 1 to 5. SFPT is an alias of SFTP.
 */
namespace Model
{
    public enum TipoExportacao
    {
        Email = 1,
        Diretorio = 2,
        FTP = 3,
        SFTP = 4,
        WebService = 5,
        SFPT = SFTP,
    }
}
