namespace Model.Enums.ExportacaoDocumento
{
    /// <summary>
    /// There is no 2. NaoEnviado (3) matches SituacaoExportacaoArquivo.NaoEnviado, but Enviado (1)
    /// differs from that enum's Enviado (2).
    /// </summary>
    public enum SituacaoEnvioExportacao
    {
        /*Arquivo exportado*/
        Enviado = 1,
        /*Arquivo sem exportar*/
        NaoEnviado = 3
    }
}
