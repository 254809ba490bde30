namespace Model.Enums
{
    public enum SituacaoPreDocumento
    {
        /// <summary>
        /// PreDocumento pendente de processamento
        /// </summary>
        Pendente = 1,

        /// <summary>
        /// PreDocumento processado
        /// </summary>
        Gerado = 2,

        /// <summary>
        /// PreDocumento processado com erro
        /// </summary>
        ComErro = 3,

        /// <summary>
        /// Ignorar Processamento
        /// </summary>
        NaoGerar = 4,

        /// <summary>
        /// O Mesmo que pendente.
        /// </summary>
        Reenviar = 5,

        /// <summary>
        /// Montando o pre documento
        /// </summary>
        Montando = 6,

        /// <summary>
        /// PreDocumento em execução
        /// </summary>
        Executando = 99,
        /// <summary>
        /// Aliases: Erro is 3, Finalizado and Processado are 2, and Processando is 99. Reenviar (5)
        /// is documented as the same as Pendente, but it is a distinct number, so a test for
        /// Pendente alone does not match it.
        /// </summary>
        Erro = ComErro,
        Finalizado = Gerado,
        Processado = Gerado,
        Processando = Executando,
    }
}
