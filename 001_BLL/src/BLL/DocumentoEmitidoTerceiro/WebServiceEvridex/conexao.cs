/*
 * Posts a JSON body to a web service method and reports the outcome as a retornoWsEvridex instead
 * of throwing. Callers first collect header pairs with addHeader. Enviar then serializes the
 * payload, copies the headers onto a new HttpClient and posts to the base URL plus "/" plus the
 * method name. It records the sent JSON together with either the response body or an error text.
 * TransmitirEvriDex wraps Enviar for synchronous callers.
 */
using System;
using System.Threading.Tasks;
using System.Net.Http;
using System.Text;

using System.Web;
using System.Web.Script.Serialization;
using System.Collections.Generic;

namespace BLL.DocumentoEmitidoTerceiro.WebServiceEvridex
{
    public class BodyEnvio
    {
        public dataConsulta data { get; set; }
    }

    public class dataConsulta
    {
        public string data { get; set; }
    }

    /// <summary>
    /// When the HTTP status is 2xx, erro is false and jsonRetorno holds the body. Otherwise erro is
    /// true and mensagem holds the status or exception details.
    /// </summary>
    public class retornoWsEvridex
    {
        public bool erro { get; set; }

        public string mensagem { get; set; }

        public string JsonEnvio { get; set; }

        public string jsonRetorno { get; set; }
    }

    public class retornoWsConsultaDocumento
    {
        public Boolean success { get; set; }

        public string message { get; set; }
    }

    public class conexao
    {
        #region insere parametros no header da requisiçao 
        /// <summary>
        /// Headers accumulate for the life of the instance and are applied to every Enviar call
        /// made through it.
        /// </summary>
        private Dictionary<string, string> headerParametro { get; set; }

        public conexao()
        {
            headerParametro = new Dictionary<string, string>();
        }

        public void addHeader(string pKey, string pValue)
        {
            headerParametro.Add(pKey, pValue);
        }
        #endregion


        public async Task<retornoWsEvridex> Enviar(object pJsonEnvio, string pMetodo, string pUrlWebService)
        {
            retornoWsEvridex retornoWS = new retornoWsEvridex();

            try
            {
                var httpClient = new HttpClient();

                // 300000 ms is five minutes. When the timeout elapses, the request is cancelled
                // and ends up in the catch below as an error result.
                httpClient.Timeout = TimeSpan.FromMilliseconds(300000);

                HttpResponseMessage response = null;

                // A base URL that ends in a slash would produce two slashes before the method
                // name.
                string url = pUrlWebService + "/" + pMetodo;

                var json = new JavaScriptSerializer().Serialize(pJsonEnvio);
                retornoWS.JsonEnvio = json;

                var httpContent = new StringContent(json, Encoding.UTF8, "application/json");

                foreach (var header in headerParametro)
                {
                    httpClient.DefaultRequestHeaders.Add(header.Key, header.Value);
                }

                response = await httpClient.PostAsync(url, httpContent);

                // IsSuccessStatusCode covers 200 through 299, and only then is the response body
                // read.
                if (response.IsSuccessStatusCode)
                {
                    retornoWS.erro = false;

                    retornoWS.jsonRetorno = await response.Content.ReadAsStringAsync();
                }
                else
                {
                    retornoWS.erro = true;
                    retornoWS.mensagem = string.Format("Não foi possível consumir o Web Service {0} - status code: {1}, ReasonPhrase: {2}, RequestMessage: {3} {4}."
                        , pMetodo, response.StatusCode, response.ReasonPhrase, response.RequestMessage?.Method, response.RequestMessage?.RequestUri);
                }

            }
            catch (Exception ex)
            {
                // Each part is null-checked so the formatted text never breaks. The inner
                // exception's ToString keeps its own stack trace as well.
                string message = ex.Message == null ? "" : ex.Message.ToString();
                string innerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string stackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                retornoWS.erro = true;
                retornoWS.mensagem = string.Format("Message: {0},{1} InnerException: {2},{3} StackTrace: {4}."
                    , message, Environment.NewLine, innerException, Environment.NewLine, stackTrace);
            }

            return retornoWS;
        }

        /// <summary>
        /// Starts Enviar and waits until its task completes before reading Result. Enviar catches
        /// its own exceptions, so Result normally yields a retornoWsEvridex rather than throwing.
        /// </summary>
        public retornoWsEvridex TransmitirEvriDex(object pJson, string pMetodo, string pUrl)
        {
            var async = Enviar(pJson, pMetodo, pUrl);

            while (!async.IsCompleted) ;

            return async.Result;
        }
    }
}
