/*
 * Client wrapper for the DMSe lot service, where the constructor configures one shared proxy. The
 * two methods forward a lot's key, grupo, empresa, UF, document type and lot number unchanged. On
 * an exception each method logs it and returns a new RetornoWSDMSe, with SituacaoLoteDmse set to
 * Item5 and Mensagem holding the exception details and endpoint URL.
 */
using System;
using System.Web.Services;

namespace ObroMex.EDIWS.DMSe
{
    public class DMSe
    {
        private ObroMex.WS.DMSe.DMSe WsDMSe;

        public DMSe()
        {
            WsDMSe = new ObroMex.WS.DMSe.DMSe();
            WsDMSe.Url = Logger.Logger.buscaParametro("URLEDIWS") + "/DMSe.asmx";
            WsDMSe.Timeout = 600000;
        }


        /// <summary>
        /// Returns the service result directly from inside try, so the ret created up front is used
        /// only when the call throws.
        /// </summary>
        public ObroMex.WS.DMSe.RetornoWSDMSe EnviarLoteDMSe(string chaveAcessoWS, Int32 pGrupo, Int32 pEmpresa, string pUf, Int32 pTipodocumento, Int64 pNumerolote)
        {
            ObroMex.WS.DMSe.RetornoWSDMSe ret = new ObroMex.WS.DMSe.RetornoWSDMSe();

            try
            {
                return WsDMSe.EnviarLoteDMSe(chaveAcessoWS, pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                var Message = ex.Message == null ? "" : ex.Message.ToString();
                var InnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                var StackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                var UrlWS = WsDMSe.Url == null ? "" : WsDMSe.Url.ToString();

                // The failure marker here is Item5 of the service's own SituacaoLoteDmse enum, so
                // code comparing against Item2 as used by the other wrappers would not match it.
                ret.SituacaoLoteDmse = ObroMex.WS.DMSe.SituacaoLoteDmse.Item5;
                ret.Mensagem = String.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", Message, InnerException, StackTrace, UrlWS);

                return ret;
            }
        }

        /// <summary>
        /// Queries the service for the lot given by the same six arguments as EnviarLoteDMSe, with
        /// identical error handling.
        /// </summary>
        public ObroMex.WS.DMSe.RetornoWSDMSe ConsultarCriticaLoteDMSe(string chaveAcessoWS, Int32 pGrupo, Int32 pEmpresa, string pUf, Int32 pTipodocumento, Int64 pNumerolote)
        {
            ObroMex.WS.DMSe.RetornoWSDMSe ret = new ObroMex.WS.DMSe.RetornoWSDMSe();

            try
            {
                return WsDMSe.ConsultarCriticaLoteDMSe(chaveAcessoWS, pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote);
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                var Message = ex.Message == null ? "" : ex.Message.ToString();
                var InnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                var StackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                var UrlWS = WsDMSe.Url == null ? "" : WsDMSe.Url.ToString();

                ret.SituacaoLoteDmse = ObroMex.WS.DMSe.SituacaoLoteDmse.Item5;
                ret.Mensagem = String.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", Message, InnerException, StackTrace, UrlWS);

                return ret;
            }
        }

    }
}
