using Model.Service;

namespace Model.SACDownload
{
    /// <summary>
    /// erro defaults to false and mensagem to null.
    /// </summary>
    public class RetGerarArquivoDownloadSAC
    {
        /// <summary>
        /// se gerou xml erro
        /// </summary>
        public bool erro { get; set; }
        /// <summary>
        /// Mensagem de retorno caso a request ao webservice de erro 
        /// </summary>
        public string mensagem { get; set; }
    }
}
