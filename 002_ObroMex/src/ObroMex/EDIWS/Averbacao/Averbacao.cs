/*
 * Wraps the remote Averbacao web service proxy: the constructor points it at the EDI base URL with
 * a long timeout, and Averbar forwards the call, turning any exception into a logged error result
 * instead of throwing.
 */
using System;
using System.Web.Services;

namespace ObroMex.EDIWS.Averbacao
{
    public class Averbacao
    {
        private ObroMex.WS.Averbacao.Averbacao averbacao;

        public Averbacao()
        {
            averbacao = new ObroMex.WS.Averbacao.Averbacao();
            // The endpoint is the URLEDIWS parameter plus the service page, the same way every
            // wrapper in this folder builds its URL.
            averbacao.Url = Logger.Logger.buscaParametro("URLEDIWS") + "/Averbacao.asmx";
            averbacao.Timeout = 600000;
        }

        public ObroMex.WS.Averbacao.RetornoWSDrateVio Averbar(string pChaveAcessoWS, Int32 pGrupo, Int32 pEmpresa, Int64 pSequenciaAverbacao)
        {
            ObroMex.WS.Averbacao.RetornoWSDrateVio ret = new ObroMex.WS.Averbacao.RetornoWSDrateVio();

            try
            {
                ret = averbacao.Averbar(pChaveAcessoWS, pGrupo, pEmpresa, pSequenciaAverbacao);
                return ret;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                var Message = ex.Message == null ? "" : ex.Message.ToString();
                var InnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                var StackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                var UrlWS = averbacao.Url == null ? "" : averbacao.Url.ToString();

                // If the remote call threw, ret is still the empty object created above, so only
                // SituacaoEnvio and MensagemCompleta carry the failure.
                ret.SituacaoEnvio = ObroMex.WS.Averbacao.SituacaoEnvio.Item2;
                ret.MensagemCompleta = String.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", Message, InnerException, StackTrace, UrlWS);

                return ret;
            }
        }

    }
}
