/*
 * Wraps the NFSe service for two operations on one document, sending it and processing its return.
 * The document is identified by grupo, empresa, filial, unidade, number differentiator, series and
 * number. Both methods forward the seven values unchanged. On an exception they log it and return
 * a new RetornoNFSe with an Item2 status and a message built from the exception and endpoint URL.
 */
using System;
using System.Web.Services;

namespace ObroMex.EDIWS.NFSe
{
    public class NFSe
    {
        private ObroMex.WS.NFSe.NFSe nfse;

        public NFSe()
        {
            nfse = new ObroMex.WS.NFSe.NFSe();
            nfse.Url = Logger.Logger.buscaParametro("URLEDIWS") + "/NFSe.asmx";
            nfse.Timeout = 600000;
        }

        /// <summary>
        /// Failure is marked in SituacaoProcessamento, while ProcessarRetornoNFSe marks
        /// SituacaoNFSe instead, so callers must read the field that matches the method they
        /// called.
        /// </summary>
        public ObroMex.WS.NFSe.RetornoNFSe Enviar(Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, Int32 pDiferenciadorNumero, Int32 pSerie, Int32 pNumero)
        {
            ObroMex.WS.NFSe.RetornoNFSe ret = new ObroMex.WS.NFSe.RetornoNFSe();

            try
            {
                ret = nfse.Enviar(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
                return ret;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                var Message = ex.Message == null ? "" : ex.Message.ToString();
                var InnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                var StackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                var UrlWS = nfse.Url == null ? "" : nfse.Url.ToString();

                ret.SituacaoProcessamento = ObroMex.WS.NFSe.SituacaoProcessamento.Item2;
                // The message joins Message, InnerException, StackTrace and the URL with
                // semicolons and CRLFs; null parts become empty.
                ret.Mensagem = String.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", Message, InnerException, StackTrace, UrlWS);

                return ret;
            }
        }

        /// <summary>
        /// Takes the same seven identifying arguments as Enviar.
        /// </summary>
        public ObroMex.WS.NFSe.RetornoNFSe ProcessarRetornoNFSe(Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, Int32 pDiferenciadorNumero, Int32 pSerie, Int32 pNumero)
        {
            ObroMex.WS.NFSe.RetornoNFSe ret = new ObroMex.WS.NFSe.RetornoNFSe();

            try
            {
                ret = nfse.ProcessarRetornoNFSe(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
                return ret;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                var Message = ex.Message == null ? "" : ex.Message.ToString();
                var InnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                var StackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                var UrlWS = nfse.Url == null ? "" : nfse.Url.ToString();

                // The status set here is Item2 of SituacaoArquivo, a different enum from the one
                // Enviar uses, though both pick Item2.
                ret.SituacaoNFSe = ObroMex.WS.NFSe.SituacaoArquivo.Item2;
                ret.Mensagem = String.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", Message, InnerException, StackTrace, UrlWS);

                return ret;
            }
        }
    }
}
