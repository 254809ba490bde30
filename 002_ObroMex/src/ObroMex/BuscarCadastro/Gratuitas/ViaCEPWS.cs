/*
 * Looks up a postal code with an HTTP GET to a configurable base URL and wraps the outcome in a
 * small result object. The object carries an error flag, a message, the base URL and the raw
 * response body. WebServiceViaCEPEnviar does the asynchronous work and turns every failure into
 * that object. TransmitirViaCEP gives synchronous callers the same result by waiting for the task
 * to finish.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Web;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace ObroMex.BuscarCadastro.Gratuitas
{
    public class ViaCEPWS
    {

        /// <summary>
        /// Returns a retornoWSViaCEP instead of throwing: a non-success HTTP status and a thrown
        /// exception both set erro to true and fill mensagem.
        /// </summary>
        public async Task<retornoWSViaCEP> WebServiceViaCEPEnviar(string pUrlWebService, string pCEP)
        {
            retornoWSViaCEP retornoWS = new retornoWSViaCEP();

            try
            {
                string urlRequisicao = null;

                if (pUrlWebService.EndsWith("/"))
                    urlRequisicao = pUrlWebService;
                else
                    urlRequisicao = pUrlWebService + @"/";

                urlRequisicao = urlRequisicao + @"ws/" + pCEP + @"/json/";

                retornoWS.xmlEnvio = pUrlWebService;

                using (HttpClient httpClient = new HttpClient())
                {
                    // SecurityProtocol is a static ServicePointManager setting, so this line
                    // changes it for the whole process, not only for this client.
                    System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    // 300000 ms gives the request five minutes before it is cancelled.
                    httpClient.Timeout = TimeSpan.FromMilliseconds(300000);

                    using (HttpResponseMessage httpResponseMessage = await httpClient.GetAsync(urlRequisicao))
                    {
                        //Resposta interna do protocolo HTTP
                        if (!httpResponseMessage.IsSuccessStatusCode)
                        {
                            retornoWS.erro = true;
                            retornoWS.mensagem = string.Format("Não foi possível consumir o Web Service viaCEP, CEP: {0}, {1}.",
                                pCEP, httpResponseMessage.RequestMessage);
                        }
                        else
                        {
                            retornoWS.erro = false;
                            // The body is stored exactly as received and is not parsed here.
                            retornoWS.xmlRetorno = await httpResponseMessage.Content.ReadAsStringAsync();
                        }
                    }
                }
            }

            catch (Exception exc)
            {
                // Each part is null-checked so string.Format below gets empty text instead of
                // null.
                string Exception = exc.Message == null ? "" : exc.Message.ToString();
                string InnerException = exc.InnerException == null ? "" : exc.InnerException.ToString();
                string StackTrace = exc.StackTrace == null ? "" : exc.StackTrace.ToString();

                retornoWS.erro = true;
                retornoWS.mensagem =
                    string.Format("Message: {0}," + Environment.NewLine +
                     " InnerException: {1}," + Environment.NewLine +
                     " StackTrace: {2}.",
                        Exception, InnerException, StackTrace);
            }

            return retornoWS;
        }

        /// <summary>
        /// Spins on IsCompleted until the task ends, then reads Result. Because
        /// WebServiceViaCEPEnviar catches its own exceptions, failures come back as erro = true.
        /// </summary>
        public retornoWSViaCEP TransmitirViaCEP(string pUrlWebService, string pCEP)
        {
            var tWS = WebServiceViaCEPEnviar(pUrlWebService, pCEP);

            while (!tWS.IsCompleted)
            {
            }

            var rWS = tWS.Result;

            return rWS;
        }

        public class retornoWSViaCEP
        {
            public Boolean erro { get; set; }
            public String mensagem { get; set; }
            public String xmlEnvio { get; set; }
            public String xmlRetorno { get; set; }
        }
    }

    
}
