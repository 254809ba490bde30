namespace Model.Enums.EdiImportacao
{
    public enum TipoImportacao
    {
        /// <summary>
        /// Modo genérico de importação do EDI (Verifica seleção automática do formato)
        /// </summary>
        Generica = 1,

        /// <summary>
        /// Formato EDI para retorno do Envio e recebimento das NFe's - Formato Não Suportado
        /// </summary>
        WMS = 2,
        /// <summary>
        /// Formato EDI para receber CTF's - Formato Não Suportado
        /// </summary>
        CTF = 3,
        /// <summary>
        /// Formato EDI para receber Pedágio - Formato Não Suportado
        /// </summary>
        Pedagio = 4,
        /// <summary>
        /// Formato EDI para receber Pre Documento (PDF, TXT, XML) - Formato Suportado
        /// </summary>
        PreDocumento = 5,
        /// <summary>
        /// Formato EDI para receber documentos XML - Formato Suportado
        /// </summary>
        XmlDocumentoEletronico = 6,
        /// <summary>
        /// Formato EDI para receber comandos de sistema - Formato Suportado
        /// </summary>
        Funcao = 7,

        /// <summary>
        /// Formato EDI para receber comprovante de entrega
        /// </summary>
        Comprovante = 8,

        /// <summary>
        /// Formato EDI para Json
        /// </summary>
        ArquivoJsonXml = 9,

        /// <summary>
        /// Outros sits at 99, apart from the sequence, so CTE_INTERNO (10) and VIAWEBSERVICE (11)
        /// continue from 9 without colliding with it.
        /// </summary>
        Outros = 99,
        /// <summary>
        /// Alias of Pedagio (4); it adds no new value.
        /// </summary>
        PEDAGIO_TRANSPORTADORA = Pedagio,
        CTE_INTERNO = 10,
        VIAWEBSERVICE = 11,
    }
}
