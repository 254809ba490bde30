using System.Collections.Generic;

namespace Model.RPT
{
    public class RetornoImpressao
    {
        public RetornoImpressao()
        {
            // Defaults to Sucesso with an empty message. A result that is never updated therefore
            // reports success.
            retornoImpressaoDocumento = new List<RetornoImpressaoDocumento>();
            situacaoProcessamentoDocumentos = SituacaoProcessamento.Sucesso;
            mensagemResposta = "";
        }

        /// <summary>
        /// situação do processamento dos documentos
        /// </summary>
        public SituacaoProcessamento situacaoProcessamentoDocumentos { get; set; }
        /// <summary>
        /// em caso de erro retorna mensagem
        /// </summary>
        public string mensagemResposta { get; set; }
        public List<RetornoImpressaoDocumento> retornoImpressaoDocumento { get; set; }
    }
}
