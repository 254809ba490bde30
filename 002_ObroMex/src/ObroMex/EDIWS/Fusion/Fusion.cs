/*
 * Client wrapper for the Fusion service, where one proxy configured in the constructor serves six
 * calls. These send a delivery, customer, driver or vehicle, fetch loads, and confirm use of a
 * load. Each method starts from a new result object and replaces it with the service's reply when
 * the call succeeds. Otherwise it logs the exception, sets erro to true, and puts the exception
 * details plus the endpoint URL in mensagem. Unlike the other wrappers, the single return sits
 * after the try/catch, so both paths leave through it.
 */
using System;
using System.Web.Services;

namespace ObroMex.EDIWS.Fusion
{
    public class Fusion
    {
        /// <summary>
        /// Shared by all six methods; its Url is read again in each catch to name the endpoint that
        /// failed.
        /// </summary>
        private ObroMex.WS.Fusion.Fusion wsfusion;

        public Fusion()
        {
            wsfusion = new ObroMex.WS.Fusion.Fusion();
            wsfusion.Url = Logger.Logger.buscaParametro("URLEDIWS") + "/Fusion.asmx";
            // 600000 milliseconds gives each call up to ten minutes.
            wsfusion.Timeout = 600000;
        }

        /// <summary>
        /// Sends the delivery with the given id; it takes no grupo or empresa, so the id alone
        /// identifies the delivery to the service.
        /// </summary>
        public ObroMex.WS.Fusion.RetornoWSEnviarEntrega EnviarEntrega(Int64 pID)
        {
            ObroMex.WS.Fusion.RetornoWSEnviarEntrega ret = new ObroMex.WS.Fusion.RetornoWSEnviarEntrega();

            try
            {
                // On success ret is replaced by the reply, which may be a different object from
                // the one created above; on failure the original empty object is kept and marked.
                ret = wsfusion.EnviarEntrega(pID);
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                var Message = ex.Message == null ? "" : ex.Message.ToString();
                var InnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                var StackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                var UrlWS = wsfusion.Url == null ? "" : wsfusion.Url.ToString();

                // Apart from the text, erro = true is the only failure signal callers get; the
                // reply's other fields stay at their defaults.
                ret.erro = true;
                ret.mensagem = String.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", Message, InnerException, StackTrace, UrlWS);
            }
            return ret;
        }

        /// <summary>
        /// Sends the customer identified by pCnpjCpfCodigo within grupo and empresa; the string is
        /// forwarded as given, with no local check.
        /// </summary>
        public ObroMex.WS.Fusion.RetornoWSEnviarCliente EnviarCliente(Int32 pGrupo, Int32 pEmpresa, string pCnpjCpfCodigo)
        {
            ObroMex.WS.Fusion.RetornoWSEnviarCliente ret = new ObroMex.WS.Fusion.RetornoWSEnviarCliente();

            try
            {
                ret = wsfusion.EnviarCliente(pGrupo, pEmpresa, pCnpjCpfCodigo);
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                var Message = ex.Message == null ? "" : ex.Message.ToString();
                var InnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                var StackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                var UrlWS = wsfusion.Url == null ? "" : wsfusion.Url.ToString();

                ret.erro = true;
                ret.mensagem = String.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", Message, InnerException, StackTrace, UrlWS);
            }
            return ret;
        }

        /// <summary>
        /// Same shape as EnviarCliente and the same kind of identifier, but for a driver record and
        /// with its own result type.
        /// </summary>
        public ObroMex.WS.Fusion.RetornoWSEnviarMotorista EnviarMotorista(Int32 pGrupo, Int32 pEmpresa, string pCnpjCpfCodigo)
        {
            ObroMex.WS.Fusion.RetornoWSEnviarMotorista ret = new ObroMex.WS.Fusion.RetornoWSEnviarMotorista();

            try
            {
                ret = wsfusion.EnviarMotorista(pGrupo, pEmpresa, pCnpjCpfCodigo);
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                var Message = ex.Message == null ? "" : ex.Message.ToString();
                var InnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                var StackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                var UrlWS = wsfusion.Url == null ? "" : wsfusion.Url.ToString();

                ret.erro = true;
                ret.mensagem = String.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", Message, InnerException, StackTrace, UrlWS);
            }
            return ret;
        }

        /// <summary>
        /// Sends the vehicle identified by pPlaca; like the other senders, it forwards the string
        /// unchanged and reports failure through erro and mensagem.
        /// </summary>
        public ObroMex.WS.Fusion.RetornoWSEnviarVeiculo EnviarVeiculo(Int32 pGrupo, Int32 pEmpresa, string pPlaca)
        {
            ObroMex.WS.Fusion.RetornoWSEnviarVeiculo ret = new ObroMex.WS.Fusion.RetornoWSEnviarVeiculo();

            try
            {
                ret = wsfusion.EnviarVeiculo(pGrupo, pEmpresa, pPlaca);
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                var Message = ex.Message == null ? "" : ex.Message.ToString();
                var InnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                var StackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                var UrlWS = wsfusion.Url == null ? "" : wsfusion.Url.ToString();

                ret.erro = true;
                ret.mensagem = String.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", Message, InnerException, StackTrace, UrlWS);
            }
            return ret;
        }

        /// <summary>
        /// Fetches loads for a grupo and empresa; on failure only erro and mensagem are set, so
        /// callers should check erro before reading any load data.
        /// </summary>
        public ObroMex.WS.Fusion.RetornoWSBuscarCargas BuscarCargas(Int32 pGrupo, Int32 pEmpresa)
        {
            ObroMex.WS.Fusion.RetornoWSBuscarCargas ret = new ObroMex.WS.Fusion.RetornoWSBuscarCargas();

            try
            {
                ret = wsfusion.BuscarCargas(pGrupo, pEmpresa);
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                var Message = ex.Message == null ? "" : ex.Message.ToString();
                var InnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                var StackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                var UrlWS = wsfusion.Url == null ? "" : wsfusion.Url.ToString();

                ret.erro = true;
                ret.mensagem = String.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", Message, InnerException, StackTrace, UrlWS);
            }
            return ret;
        }

        /// <summary>
        /// Confirms use of a single load by pIDCarga; there is no grupo or empresa argument, so the
        /// id alone selects the load.
        /// </summary>
        public ObroMex.WS.Fusion.RetornoWSConfirmarUtilizacaoCarga ConfirmarUtilizacaoCarga(Int64 pIDCarga)
        {
            ObroMex.WS.Fusion.RetornoWSConfirmarUtilizacaoCarga ret = new ObroMex.WS.Fusion.RetornoWSConfirmarUtilizacaoCarga();

            try
            {
                ret = wsfusion.ConfirmarUtilizacaoCarga(pIDCarga);
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                var Message = ex.Message == null ? "" : ex.Message.ToString();
                var InnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                var StackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                var UrlWS = wsfusion.Url == null ? "" : wsfusion.Url.ToString();

                ret.erro = true;
                ret.mensagem = String.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", Message, InnerException, StackTrace, UrlWS);
            }
            return ret;
        }
    }
}
