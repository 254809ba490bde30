namespace Model.Enums
{
    public enum TipoEnvio
    {
        Todos = 0,
        Nenhum = Todos,
        Email = 1,
        Diretorio = 2,
        FTP = 3,
        SFTP = 4,
        WebService = 5,
        Ftp = FTP,
        DiretorioLocal = Diretorio,
        /// <summary>
        /// DiretorioLocalFTP (6) is a value of its own, not an alias.
        /// </summary>
        DiretorioLocalFTP = 6,
    }
}
