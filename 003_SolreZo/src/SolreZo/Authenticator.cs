/*
 * Decides, for each incoming WCF call, whether it may proceed. Every check first registers the
 * service and its parameters with Logger, then loads their values. It then routes by service type.
 * Arquivo is always allowed. ApiDocumento, DocumentoEmitidoTerceiro and the
 * ReceberAssociacaoColeta operation of IntegracaoEvneRa need a Bearer token accepted by
 * ObroMex.Authenticator for an action code. Any other service passes when validarlogin is false,
 * or else needs a Basic user:password that login accepts. Any unexpected exception denies access.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Net;
using System.Text;
using ObroMex;
using Logger;  
using System.Configuration;

namespace SolreZo
{
    public class Authenticator : ServiceAuthorizationManager
    {
        protected override bool CheckAccessCore(OperationContext operationContext)
        {
            try
            {
                Logger.Logger.Connection("Context");

                // Stays 0.0.0 when the versao setting is absent, because ToString on the null
                // entry throws into the empty catch.
                string versao = "0.0.0";
                try
                {
                    versao = System.Configuration.ConfigurationManager.AppSettings["versao"].ToString();
                }
                catch { }
                // The Service descriptor is created only while Logger.Logger.service is null. The
                // AddParametro calls below run on every request.
                if (Logger.Logger.service == null) { Logger.Logger.service = new Service(33, "SolreZo", "Web Service WCF para integração de informações(cadastro, posições e outros), impressão de RPT", versao); }

                Logger.Logger.service.AddParametro(new Parametro("UtilizaSimConsultaCadastro", "Utilizar quando informado a chave do sim consulta o sim consulta para buscar os valores para cadastro, será utilizado o cadastro da receita caso não", Logger.Util.Enums.FormatoCampo.LOGICO, "FALSE"));
                Logger.Logger.service.AddParametro(new Parametro("validarlogin", "Validar usuario e senha no web service", Logger.Util.Enums.FormatoCampo.LOGICO, "FALSE"));
                Logger.Logger.service.AddParametro(new Parametro("URLEDIWS", "URL do EDIWS", Logger.Util.Enums.FormatoCampo.TEXTO, ""));

                Logger.Logger.service.AddParametro(new Parametro("ApiDocumento", "Habilita a utilizacao da API Documento", Logger.Util.Enums.FormatoCampo.LOGICO, "FALSE"));

                // Runs after the parameter registrations and before any buscaParametro call below.
                Logger.Logger.inicia();
                
                Logger.Logger.loadParameter();

                try
                {
                    // HttpOperationName holds the name of the operation being dispatched, which is
                    // matched against the dispatcher's operations.
                    var action = operationContext.IncomingMessageProperties["HttpOperationName"] as string;

                    var operation = operationContext.EndpointDispatcher.DispatchRuntime.Operations.FirstOrDefault(o => o.Name == action);

                    var type = operationContext.Host.Description.ServiceType;

                    if (type.FullName.Equals("SolreZo.Arquivo"))
                    {
                        return true;
                    }

                    if (type.FullName.Equals("SolreZo.ApiDocumento") || type.FullName.Equals("SolreZo.DocumentoEmitidoTerceiro") || (type.FullName.Equals("SolreZo.IntegracaoEvneRa") && operation.Name == "ReceberAssociacaoColeta"))
                    {
                        try
                        {
                            // Action code for validaToken: 1 for ApiDocumento and
                            // IntegracaoEvneRa, 2 for DocumentoEmitidoTerceiro.
                            int idCodigoAcao = 1;
                            // A missing Authorization header makes Replace throw, which the catch
                            // below turns into a denial.
                            var token = ((HttpRequestMessageProperty)operationContext.IncomingMessageProperties["httpRequest"]).Headers[HttpRequestHeader.Authorization].Replace("Bearer", string.Empty).Trim();
                            
                            ObroMex.Authenticator authenticatorBearer = new ObroMex.Authenticator();
                            if (type.FullName.Equals("SolreZo.ApiDocumento"))
                            {
                                // ApiDocumento is refused before any token check unless its
                                // parameter is true.
                                if (!bool.Parse(Logger.Logger.buscaParametro("ApiDocumento")))
                                    return false;
                                idCodigoAcao = 1;
                            }
                            else if (type.FullName.Equals("SolreZo.DocumentoEmitidoTerceiro"))
                            {
                                idCodigoAcao = 2;
                            }
                            else if (type.FullName.Equals("SolreZo.IntegracaoEvneRa"))
                            {
                                idCodigoAcao = 1;
                            }

                            if (authenticatorBearer.validaToken(token, idCodigoAcao))
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        catch (Exception)
                        {
                            return false;
                        }
                    }
                }
                catch (Exception)
                {
                    // If inspecting the operation failed, the protected services are still denied.
                    // The request address suffix stands in for the operation name. Other services
                    // fall through to the Basic check.
                    var tipoServico = operationContext.Host.Description.ServiceType.FullName;
                    if (tipoServico.Equals("SolreZo.ApiDocumento") || tipoServico.Equals("SolreZo.DocumentoEmitidoTerceiro") || (tipoServico.Equals("SolreZo.IntegracaoEvneRa") && operationContext.IncomingMessageHeaders.To.AbsolutePath.EndsWith("/ReceberAssociacaoColeta")))
                    {
                        return false;
                    }
                }

                string h = string.Empty;
                string s = string.Empty;
                ObroMex.Authenticator auth = new ObroMex.Authenticator();
                
                // With validarlogin false, every service not decided above is allowed without
                // credentials.
                if (!bool.Parse(Logger.Logger.buscaParametro("validarlogin")))
                {
                    return true;
                }

                string reqHeader = ((HttpRequestMessageProperty)operationContext.IncomingMessageProperties["httpRequest"]).Headers[HttpRequestHeader.Authorization];

                // Expects "Basic <base64 of user:password>". For example, "Basic dTpw" decodes to
                // "u:p", giving user u and password p.
                reqHeader = Encoding.UTF8.GetString(Convert.FromBase64String(reqHeader.Replace("Basic", string.Empty)));
                h = reqHeader.Split(':')[0];
                // Only the text between the first and second colon is used as the password. A
                // value without any colon throws, and the outer catch denies access.
                s = reqHeader.Split(':')[1];

                // valida o login e senha
                return auth.login(h, s);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
