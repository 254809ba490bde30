/*
 * Wraps a remote risk-management web-service proxy, forwarding driver, vehicle, route and
 * risk-management requests to it and turning any exception from a call into a failure result
 * instead of letting it propagate. The constructor creates the single proxy this instance uses and
 * sets its address and timeout, so every method relies on that setup having run. Each public
 * method makes one proxy call, passes its arguments through unchanged and returns the proxy's
 * result when the call succeeds. When the call throws, the method logs the exception, marks the
 * result's SituacaoEnvio as Item2, and builds Mensagem from the exception details and the proxy
 * URL.
 */
using System;
using ObroMex.PelvivioRisk;
using Logger;

namespace ObroMex.EDIWS.PelvivioRiskSVC
{
    public class PelvivioRiskSVC
    {
        /// <summary>
        /// One proxy per wrapper instance. The constructor creates it and every method reuses it,
        /// so any change to Url or Timeout here affects all later calls made through this object.
        /// </summary>
        PelvivioRisk.PelvivioRisk avarisk;
        public PelvivioRiskSVC()
        {
            avarisk = new PelvivioRisk.PelvivioRisk();
            // The address is the configured base value with the service path appended. A base
            // without a trailing slash gets exactly one separator, and a base ending in a slash
            // ends up with two. If the lookup returned null, C# string concatenation would treat
            // it as empty and leave only the relative path.
            avarisk.Url = Logger.Logger.buscaParametro("URLEDIWS") + "/PelvivioRisk.asmx";
            // The proxy timeout is in milliseconds, so a single call may wait up to ten minutes
            // before failing and landing in the catch block.
            avarisk.Timeout = 600000;
        }
        /// <summary>
        /// Registers a driver through the proxy. Unlike the other methods, it has a single return
        /// after the try/catch, but the result is the same: the proxy's object on success, or the
        /// locally created object filled with failure details.
        /// </summary>
        public RetornoWSMotorista CadastrarMotorista(int pGrupo, int pEmpresa, int pIdGR, string pCnpjCpfCodigo, int pCodigoUsuario)
        {
            // This instance is only returned when the proxy call throws, because on success the
            // assignment below replaces it. Callers can therefore always read SituacaoEnvio and
            // Mensagem, even on failure.
            RetornoWSMotorista ret = new RetornoWSMotorista();

            try
            {
                // If this call throws, the assignment never happens and ret keeps the empty object
                // created above.
                ret = avarisk.CadastrarMotorista(pGrupo, pEmpresa, pIdGR, pCnpjCpfCodigo, pCodigoUsuario);
            }
            catch (Exception Excpt)
            {
                // The class does not override ToString, so the log source is the full type name of
                // this wrapper, followed by the exception itself.
                Logger.Logger.error(((this != null)
                                     ? ((this).ToString())
                                     : (null)), Excpt);
                // Each detail is replaced with an empty string when null, so the concatenation
                // below never contains the literal text of a missing part.
                String Excp = ((Excpt.Message != null)
                               ? (Excpt.Message.ToString())
                               : (""));
                // The inner exception is rendered with ToString, which includes its type, message
                // and stack. The outer exception contributes only its Message, with its stack
                // trace added separately.
                String ExcpInternal = ((Excpt.InnerException != null)
                                       ? (Excpt.InnerException.ToString())
                                       : (""));
                String ExcpStack = ((Excpt.StackTrace != null)
                                    ? (Excpt.StackTrace.ToString())
                                    : (""));
                // The proxy URL is included so the error text shows which endpoint was called,
                // since the address comes from configuration at run time.
                String ExceoPath = ((avarisk.Url != null)
                                    ? (avarisk.Url)
                                    : (""));
                // Item2 is the value every catch block in this class uses to mark a failed call.
                // Any code that checks SituacaoEnvio for errors depends on that value.
                ret.SituacaoEnvio = PelvivioRisk.SituacaoEnvio.Item2;
                // The message has four segments: message, inner exception, stack trace and URL,
                // with the last segment also labelled "StackTrace". For example, an exception with
                // message "Timeout" and no inner exception gives "Erro SolreZo, Message:
                // Timeout;\r\n InnerException: ;\r\n StackTrace: " followed by the trace, then
                // ";\r\n StackTrace: " and the proxy URL.
                ret.Mensagem = ((("Erro SolreZo, Message: ")
                                 + ((Excp)
                                    + (((";\r\n InnerException: ")
                                        + ((ExcpInternal)
                                           + (((";\r\n StackTrace: ")
                                               + ((ExcpStack)
                                                  + ((";\r\n StackTrace: " + (ExceoPath))))))))))));
            }
            // Reached on both paths. It returns the proxy's result after a successful call, or the
            // filled failure object after the catch block.
            return ret;
        }
        /// <summary>
        /// Registers a vehicle by plate. It takes the same group, company, risk-management id and
        /// user parameters as the driver methods, and uses the same failure handling.
        /// </summary>
        public RetornoWSVeiculo CadastrarVeiculo(int pGrupo, int pEmpresa, int pIdGR, string pPlaca, int pCodigoUsuario)
        {
            // Returned only when the proxy call throws. On success the proxy's own result replaces
            // it.
            RetornoWSVeiculo ret = new RetornoWSVeiculo();
            try
            {
                ret = avarisk.CadastrarVeiculo(pGrupo, pEmpresa, pIdGR, pPlaca, pCodigoUsuario);
                // Successful calls return here, so the catch block below never runs for a normal
                // response, including one whose SituacaoEnvio already reports an error from the
                // service.
                return ret;
            }
            catch (Exception Excpt)
            {
                Logger.Logger.error(((this != null)
                                     ? ((this).ToString())
                                     : (null)), Excpt);
                String Excp = ((Excpt.Message != null)
                               ? (Excpt.Message.ToString())
                               : (""));
                String ExcpInternal = ((Excpt.InnerException != null)
                                       ? (Excpt.InnerException.ToString())
                                       : (""));
                String ExcpStack = ((Excpt.StackTrace != null)
                                    ? (Excpt.StackTrace.ToString())
                                    : (""));
                String ExceoPath = ((avarisk.Url != null)
                                    ? (avarisk.Url)
                                    : (""));
                // Failure marking is the same as in the driver method, so callers can treat every
                // result type the same way.
                ret.SituacaoEnvio = PelvivioRisk.SituacaoEnvio.Item2;
                ret.Mensagem = ((("Erro SolreZo, Message: ")
                                 + ((Excp)
                                    + (((";\r\n InnerException: ")
                                        + ((ExcpInternal)
                                           + (((";\r\n StackTrace: ")
                                               + ((ExcpStack)
                                                  + ((";\r\n StackTrace: " + (ExceoPath))))))))))));
                // The caller receives no exception. Failure shows up only through SituacaoEnvio
                // and Mensagem on the returned object.
                return ret;
            }
        }

        /// <summary>
        /// Registers a route identified by the integer pTrajeto. Failure handling is the same as in
        /// the other methods.
        /// </summary>
        public RetornoWSRota CadastrarRota(int pGrupo, int pEmpresa, int pIdGR, int pTrajeto, int pCodigoUsuario)
        {
            RetornoWSRota ret = new RetornoWSRota();
            try
            {
                // The trajectory id is passed through unchanged. Validating it, if anything does,
                // is left to the remote service.
                ret = avarisk.CadastrarRota(pGrupo, pEmpresa, pIdGR, pTrajeto, pCodigoUsuario);
                return ret;
            }
            catch (Exception Excpt)
            {
                Logger.Logger.error(((this != null)
                                     ? ((this).ToString())
                                     : (null)), Excpt);
                String Excp = ((Excpt.Message != null)
                               ? (Excpt.Message.ToString())
                               : (""));
                String ExcpInternal = ((Excpt.InnerException != null)
                                       ? (Excpt.InnerException.ToString())
                                       : (""));
                String ExcpStack = ((Excpt.StackTrace != null)
                                    ? (Excpt.StackTrace.ToString())
                                    : (""));
                String ExceoPath = ((avarisk.Url != null)
                                    ? (avarisk.Url)
                                    : (""));
                // Same failure marking as the other methods.
                ret.SituacaoEnvio = PelvivioRisk.SituacaoEnvio.Item2;
                ret.Mensagem = ((("Erro SolreZo, Message: ")
                                 + ((Excp)
                                    + (((";\r\n InnerException: ")
                                        + ((ExcpInternal)
                                           + (((";\r\n StackTrace: ")
                                               + ((ExcpStack)
                                                  + ((";\r\n StackTrace: " + (ExceoPath))))))))))));
                return ret;
            }
        }

        /// <summary>
        /// Cancels a risk-management record identified by a long sequence number, sending the
        /// justification text with it.
        /// </summary>
        public RetornoWSDrateVio CancelarGerenciamentoRisco(long pSequenciaGR, String pJustificativa)
        {
            RetornoWSDrateVio ret = new RetornoWSDrateVio();
            try
            {
                // The justification is forwarded as given, null included. How null or empty text
                // is handled depends on the proxy and service, not this wrapper.
                ret = avarisk.CancelarGerenciamentoRisco(pSequenciaGR, pJustificativa);
                return ret;
            }
            catch (Exception Excpt)
            {
                Logger.Logger.error(((this != null)
                                     ? ((this).ToString())
                                     : (null)), Excpt);
                String Excp = ((Excpt.Message != null)
                               ? (Excpt.Message.ToString())
                               : (""));
                String ExcpInternal = ((Excpt.InnerException != null)
                                       ? (Excpt.InnerException.ToString())
                                       : (""));
                String ExcpStack = ((Excpt.StackTrace != null)
                                    ? (Excpt.StackTrace.ToString())
                                    : (""));
                String ExceoPath = ((avarisk.Url != null)
                                    ? (avarisk.Url)
                                    : (""));
                // Failure marking here uses the shared result type returned by all the
                // risk-management operations.
                ret.SituacaoEnvio = PelvivioRisk.SituacaoEnvio.Item2;
                ret.Mensagem = ((("Erro SolreZo, Message: ")
                                 + ((Excp)
                                    + (((";\r\n InnerException: ")
                                        + ((ExcpInternal)
                                           + (((";\r\n StackTrace: ")
                                               + ((ExcpStack)
                                                  + ((";\r\n StackTrace: " + (ExceoPath))))))))))));
                return ret;
            }
        }

        /// <summary>
        /// Cancels a pre-risk-management record. It is addressed by pID rather than by the sequence
        /// number used for full risk-management records.
        /// </summary>
        public RetornoWSDrateVio CancelarPreGerenciamentoRisco(long pID)
        {
            RetornoWSDrateVio ret = new RetornoWSDrateVio();
            try
            {
                // A long id is passed straight to the proxy.
                ret = avarisk.CancelarPreGerenciamentoRisco(pID);
                return ret;
            }
            catch (Exception Excpt)
            {
                Logger.Logger.error(((this != null)
                                     ? ((this).ToString())
                                     : (null)), Excpt);
                String Excp = ((Excpt.Message != null)
                               ? (Excpt.Message.ToString())
                               : (""));
                String ExcpInternal = ((Excpt.InnerException != null)
                                       ? (Excpt.InnerException.ToString())
                                       : (""));
                String ExcpStack = ((Excpt.StackTrace != null)
                                    ? (Excpt.StackTrace.ToString())
                                    : (""));
                String ExceoPath = ((avarisk.Url != null)
                                    ? (avarisk.Url)
                                    : (""));
                // Same failure marking as the other methods.
                ret.SituacaoEnvio = PelvivioRisk.SituacaoEnvio.Item2;
                ret.Mensagem = ((("Erro SolreZo, Message: ")
                                 + ((Excp)
                                    + (((";\r\n InnerException: ")
                                        + ((ExcpInternal)
                                           + (((";\r\n StackTrace: ")
                                               + ((ExcpStack)
                                                  + ((";\r\n StackTrace: " + (ExceoPath))))))))))));
                return ret;
            }
        }

        /// <summary>
        /// Sends the risk-management record with this sequence number to the remote service and
        /// returns that service's answer, or a failure object if the call throws.
        /// </summary>
        public RetornoWSDrateVio EnviarGerenciamentoRisco(long pSequenciaGR)
        {
            RetornoWSDrateVio ret = new RetornoWSDrateVio();
            try
            {
                // With the ten-minute timeout, a slow service can block the caller for that long
                // before failing.
                ret = avarisk.EnviarGerenciamentoRisco(pSequenciaGR);
                return ret;
            }
            catch (Exception Excpt)
            {
                Logger.Logger.error(((this != null)
                                     ? ((this).ToString())
                                     : (null)), Excpt);
                String Excp = ((Excpt.Message != null)
                               ? (Excpt.Message.ToString())
                               : (""));
                String ExcpInternal = ((Excpt.InnerException != null)
                                       ? (Excpt.InnerException.ToString())
                                       : (""));
                String ExcpStack = ((Excpt.StackTrace != null)
                                    ? (Excpt.StackTrace.ToString())
                                    : (""));
                String ExceoPath = ((avarisk.Url != null)
                                    ? (avarisk.Url)
                                    : (""));
                // Same failure marking as the other methods.
                ret.SituacaoEnvio = PelvivioRisk.SituacaoEnvio.Item2;
                ret.Mensagem = ((("Erro SolreZo, Message: ")
                                 + ((Excp)
                                    + (((";\r\n InnerException: ")
                                        + ((ExcpInternal)
                                           + (((";\r\n StackTrace: ")
                                               + ((ExcpStack)
                                                  + ((";\r\n StackTrace: " + (ExceoPath))))))))))));
                return ret;
            }
        }

        /// <summary>
        /// Queries the status of a risk-management record. Failure handling is the same, so a
        /// transport error and a status reported by the service are told apart only by
        /// SituacaoEnvio and the Mensagem text.
        /// </summary>
        public RetornoWSDrateVio ConsultarStatusGerenciamentoRisco(long pSequenciaGR)
        {
            RetornoWSDrateVio ret = new RetornoWSDrateVio();
            try
            {
                // The proxy's status result is returned as is, with no interpretation in this
                // wrapper.
                ret = avarisk.ConsultarStatusGerenciamentoRisco(pSequenciaGR);
                return ret;
            }
            catch (Exception Excpt)
            {
                Logger.Logger.error(((this != null)
                                     ? ((this).ToString())
                                     : (null)), Excpt);
                String Excp = ((Excpt.Message != null)
                               ? (Excpt.Message.ToString())
                               : (""));
                String ExcpInternal = ((Excpt.InnerException != null)
                                       ? (Excpt.InnerException.ToString())
                                       : (""));
                String ExcpStack = ((Excpt.StackTrace != null)
                                    ? (Excpt.StackTrace.ToString())
                                    : (""));
                String ExceoPath = ((avarisk.Url != null)
                                    ? (avarisk.Url)
                                    : (""));
                // Same failure marking as the other methods.
                ret.SituacaoEnvio = PelvivioRisk.SituacaoEnvio.Item2;
                ret.Mensagem = ((("Erro SolreZo, Message: ")
                                 + ((Excp)
                                    + (((";\r\n InnerException: ")
                                        + ((ExcpInternal)
                                           + (((";\r\n StackTrace: ")
                                               + ((ExcpStack)
                                                  + ((";\r\n StackTrace: " + (ExceoPath))))))))))));
                return ret;
            }
        }

        /// <summary>
        /// Sends a pre-risk-management record identified by pID. It pairs with
        /// CancelarPreGerenciamentoRisco, which uses the same kind of id.
        /// </summary>
        public RetornoWSDrateVio EnviarPreGerenciamentoRisco(long pID)
        {
            RetornoWSDrateVio ret = new RetornoWSDrateVio();
            try
            {
                // A long id is passed straight to the proxy.
                ret = avarisk.EnviarPreGerenciamentoRisco(pID);
                return ret;
            }
            catch (Exception Excpt)
            {
                Logger.Logger.error(((this != null)
                                     ? ((this).ToString())
                                     : (null)), Excpt);
                String Excp = ((Excpt.Message != null)
                               ? (Excpt.Message.ToString())
                               : (""));
                String ExcpInternal = ((Excpt.InnerException != null)
                                       ? (Excpt.InnerException.ToString())
                                       : (""));
                String ExcpStack = ((Excpt.StackTrace != null)
                                    ? (Excpt.StackTrace.ToString())
                                    : (""));
                String ExceoPath = ((avarisk.Url != null)
                                    ? (avarisk.Url)
                                    : (""));
                // Same failure marking as the other methods.
                ret.SituacaoEnvio = PelvivioRisk.SituacaoEnvio.Item2;
                ret.Mensagem = ((("Erro SolreZo, Message: ")
                                 + ((Excp)
                                    + (((";\r\n InnerException: ")
                                        + ((ExcpInternal)
                                           + (((";\r\n StackTrace: ")
                                               + ((ExcpStack)
                                                  + ((";\r\n StackTrace: " + (ExceoPath))))))))))));
                return ret;
            }
        }
        /// <summary>
        /// Looks up a driver with the same parameters as CadastrarMotorista, returning the proxy's
        /// result type for drivers.
        /// </summary>
        public RetornoWSMotorista PesquisarMotorista(int pGrupo, int pEmpresa, int pIdGR, string pCnpjCpfCodigo, int pCodigoUsuario)
        {
            RetornoWSMotorista ret = new RetornoWSMotorista();
            try
            {
                // Search results are returned unchanged. An exception leaves the empty object with
                // only the failure fields filled.
                ret = avarisk.PesquisarMotorista(pGrupo, pEmpresa, pIdGR, pCnpjCpfCodigo, pCodigoUsuario);
                return ret;
            }
            catch (Exception Excpt)
            {
                Logger.Logger.error(((this != null)
                                     ? ((this).ToString())
                                     : (null)), Excpt);
                String Excp = ((Excpt.Message != null)
                               ? (Excpt.Message.ToString())
                               : (""));
                String ExcpInternal = ((Excpt.InnerException != null)
                                       ? (Excpt.InnerException.ToString())
                                       : (""));
                String ExcpStack = ((Excpt.StackTrace != null)
                                    ? (Excpt.StackTrace.ToString())
                                    : (""));
                String ExceoPath = ((avarisk.Url != null)
                                    ? (avarisk.Url)
                                    : (""));
                // Same failure marking as the other methods.
                ret.SituacaoEnvio = PelvivioRisk.SituacaoEnvio.Item2;
                ret.Mensagem = ((("Erro SolreZo, Message: ")
                                 + ((Excp)
                                    + (((";\r\n InnerException: ")
                                        + ((ExcpInternal)
                                           + (((";\r\n StackTrace: ")
                                               + ((ExcpStack)
                                                  + ((";\r\n StackTrace: " + (ExceoPath))))))))))));
                return ret;
            }
        }

        /// <summary>
        /// Looks up a vehicle by plate with the same parameters as CadastrarVeiculo. Failure
        /// handling is the same as in every other method of the class.
        /// </summary>
        public RetornoWSVeiculo PesquisarVeiculo(int pGrupo, int pEmpresa, int pIdGR, string pPlaca, int pCodigoUsuario)
        {
            RetornoWSVeiculo ret = new RetornoWSVeiculo();
            try
            {
                // Search results are returned unchanged. An exception leaves the empty object with
                // only the failure fields filled.
                ret = avarisk.PesquisarVeiculo(pGrupo, pEmpresa, pIdGR, pPlaca, pCodigoUsuario);
                return ret;
            }
            catch (Exception Excpt)
            {
                Logger.Logger.error(((this != null)
                                     ? ((this).ToString())
                                     : (null)), Excpt);
                String Excp = ((Excpt.Message != null)
                               ? (Excpt.Message.ToString())
                               : (""));
                String ExcpInternal = ((Excpt.InnerException != null)
                                       ? (Excpt.InnerException.ToString())
                                       : (""));
                String ExcpStack = ((Excpt.StackTrace != null)
                                    ? (Excpt.StackTrace.ToString())
                                    : (""));
                String ExceoPath = ((avarisk.Url != null)
                                    ? (avarisk.Url)
                                    : (""));
                // Same failure marking as the other methods.
                ret.SituacaoEnvio = PelvivioRisk.SituacaoEnvio.Item2;
                ret.Mensagem = ((("Erro SolreZo, Message: ")
                                 + ((Excp)
                                    + (((";\r\n InnerException: ")
                                        + ((ExcpInternal)
                                           + (((";\r\n StackTrace: ")
                                               + ((ExcpStack)
                                                  + ((";\r\n StackTrace: " + (ExceoPath))))))))))));
                // As in every method here, the exception is handled and does not reach the caller,
                // who must check the returned status fields.
                return ret;
            }
        }
    }
}
