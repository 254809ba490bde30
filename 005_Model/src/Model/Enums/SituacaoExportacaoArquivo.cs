namespace Model.Enums
{
    public enum SituacaoExportacaoArquivo // PEDIDO EXPORTACAO ENVIO DE ARQUIVO (TIPO ENUM GENERICO (SE PRECISAR USO NO EXPORTACAO DOCUMENTO)
    {
        Pendente = 1,
        Enviado = 2,
        NaoEnviado = 3,
        Reenviar = 4,
        Excluido = 5,
        /// <summary>
        /// ConcluidoComSucesso and Exportado both equal Enviado (2).
        /// </summary>
        ConcluidoComSucesso = Enviado,
        Exportado = Enviado,
    }
}
