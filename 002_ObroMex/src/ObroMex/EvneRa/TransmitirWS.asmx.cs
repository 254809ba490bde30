/*
 * Sends a coleta to a remote HTTP endpoint as JSON and reports the outcome in a
 * RetornoWSEnvioColeta. The public method starts the asynchronous send and waits for it by
 * polling, so callers get a plain synchronous result. The send posts to the URL held in the given
 * parameter's valorparametro. It records the JSON that was sent and, when the server answers with
 * success or 400, the body that came back. Transport and other exceptions are logged and turned
 * into an error result.
 */
using Model.EvneRa;
using Model.EvneRa.Coleta;
using Model.EvneRa.NotaDebito;
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Services;
using Logger;
using Model.Manutencao;

namespace ObroMex.EvneRa
{
    /// <summary>
    /// Descrição resumida de TransmitirWS
    /// </summary>
    public class TransmitirWS
    {
        /// <summary>
        /// Transmitir uma coleta para o IntecLog
        /// </summary>
        /// <param name="pJsonColeta"></param>
        /// <param name="pGerenciamentoServicoParametroUrl"></param>
        /// <returns></returns>
        public RetornoWSEnvioColeta TransmitirColeta(JsonEnvioColeta pJsonColeta, GerenciamentoServico_Parametro pGerenciamentoServicoParametroUrl)
        {
            // Polls IsCompleted in an empty loop until the send finishes. Because the async method
            // catches its own exceptions, Result normally yields the filled object rather than
            // throwing.
            Task<RetornoWSEnvioColeta> lTask = TransmitirWSColeta(pJsonColeta, pGerenciamentoServicoParametroUrl);
            do
            {
            } while (!lTask.IsCompleted);
            return (lTask.Result);
        }

        private async Task<RetornoWSEnvioColeta> TransmitirWSColeta(JsonEnvioColeta pJsonColeta, GerenciamentoServico_Parametro pGerenciamentoServicoParametroUrl)
        {
            RetornoWSEnvioColeta _retornoWSEnvioColeta = new RetornoWSEnvioColeta();
            _retornoWSEnvioColeta.Erro = false;
            try
            {
                var urlTransporte = pGerenciamentoServicoParametroUrl.valorparametro;
                string cUrl = urlTransporte;

                using (var client = new HttpClient())
                {
                    // 300000 ms is five minutes; a slower reply cancels the request, and the
                    // general catch below turns that into an error result.
                    client.Timeout = TimeSpan.FromMilliseconds(300000);
                    // This sets the allowed protocols, TLS 1.0, 1.1 and 1.2, for the whole
                    // application domain and not only for this client.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                    HttpResponseMessage response = null;
                    StringContent httpContent = new StringContent(new JavaScriptSerializer().Serialize(pJsonColeta), Encoding.UTF8, "application/json");
                    using (var content = httpContent)
                    {
                        // The exact payload is stored before posting, so JsonEnvio is filled even
                        // if the post later fails.
                        _retornoWSEnvioColeta.JsonEnvio = await content.ReadAsStringAsync();
                        using (response = await client.PostAsync(cUrl, content))
                            if (response.IsSuccessStatusCode)
                            {
                                _retornoWSEnvioColeta.Erro = false;
                                _retornoWSEnvioColeta.Sucesso = true;
                                _retornoWSEnvioColeta.JsonRetorno = await response.Content.ReadAsStringAsync();
                            }
                            else
                            {
                                _retornoWSEnvioColeta.Erro = true;
                                _retornoWSEnvioColeta.Mensagem = String.Format("Não foi possível consumir o Web Service " +
                                    "{0} - status code: {1}, ReasonPhrase: {2}, RequestMessage: {3}."
                                    , "Enviar Coleta", response.StatusCode, response.ReasonPhrase,
                                    response.RequestMessage);
                                // A 400 answer is treated as a rejection by the server rather than
                                // a failure. Erro is cleared, Sucesso is false, and the server's
                                // body is kept in JsonRetorno so the caller can read the reason;
                                // the status message set above remains in Mensagem.
                                if (response.StatusCode == HttpStatusCode.BadRequest)
                                {
                                    _retornoWSEnvioColeta.Erro = false;
                                    _retornoWSEnvioColeta.Sucesso = false;
                                    _retornoWSEnvioColeta.JsonRetorno = await response.Content.ReadAsStringAsync();
                                }
                                else
                                    _retornoWSEnvioColeta.Erro = true;
                            }
                    }
                }
            }
            catch (WebException wex)
            {
                _retornoWSEnvioColeta.Erro = true;
                _retornoWSEnvioColeta.JsonRetorno = "";
                // Connection failures and timeouts get fixed messages; any other WebException
                // status passes its own message through.
                switch (wex.Status)
                {
                    case WebExceptionStatus.ConnectFailure:
                        Logger.Logger.error(ToString(), wex.Message, "Falha na conexao com o EvneRa Envio Coleta.");
                        _retornoWSEnvioColeta.Mensagem = "Falha na conexao com o EvneRa Envio Coleta.";
                        break;
                    case WebExceptionStatus.Timeout:
                        Logger.Logger.error(ToString(), wex.Message, "Sistema EvneRa Envio Coleta nao pode realizar a pesquisa.");
                        _retornoWSEnvioColeta.Mensagem = "Sistema EvneRa Envio Coleta nao pode realizar a pesquisa.";
                        break;
                    default:
                        Logger.Logger.error(ToString(), wex);
                        _retornoWSEnvioColeta.Mensagem = wex.Message;
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any other exception, including a request cancelled by the client timeout, is
                // logged and yields Erro true with an empty JsonRetorno.
                Logger.Logger.error(ToString(), ex);
                _retornoWSEnvioColeta.Erro = true;
                _retornoWSEnvioColeta.Mensagem = ex.Message;
                _retornoWSEnvioColeta.JsonRetorno = "";
            }
            return _retornoWSEnvioColeta;
        }
    }
}
