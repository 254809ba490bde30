namespace Model.RPT
{
    public class RetornoImpressaoDocumento
    {
        /// <summary>
        /// Name of the produced file. nomeArquivoRPT below names the source report.
        /// </summary>
        public string nomeArquivoGerado { get; set; }
        /// <summary>
        /// retorna o arquivo gerado para impressao
        /// </summary>
        public byte[] arquivoGerado { get; set; }

        /// <summary>
        /// Numeros de registros impressos
        /// </summary>
        public long quantidadeRegistro { get; set; }

        /// <summary>
        /// Mensagem de retorno
        /// </summary>
        public string mensagemResposta { get; set; }

        /// <summary>
        /// Name of the report file used, distinct from the generated output name.
        /// </summary>
        public string nomeArquivoRPT { get; set; }

        /// <summary>
        /// caso ocorra arquivoGeradoHTML retorno o html
        /// </summary>
        public string arquivoGeradoHTML { get; set; }

        /// <summary>
        /// caso ocorra erro no marquivoGeradoHTML retorno o query
        /// </summary>
        public string query { get; set; }

        /// <summary>
        /// valida se tudoo foi gerado com sucesso
        /// </summary>
        public SituacaoProcessamentoDocumento situacaoProcessamentoDocumento { get; set; }
    }
}
