/*
 * Source channel for a service, numbered 1 to 4: e-mail, directory, FTP or SFTP.
 */
namespace Model.Service.Enums
{
    public enum Origem
    {
        Email = 1,
        Diretorio = 2,
        FTP = 3,
        SFTP = 4
    }
}
