/*
 * Sends requests to the remote accounts API and returns the raw outcome. requestATICAPI builds the
 * URL from optional path segments and query parameters, adds the subscription-key and
 * Authorization headers taken from the configuration, and sends GET, POST or DELETE. Each public
 * method fixes the path segment and verb for one operation, blocks until the task completes and
 * returns its result. A non-success status or a caught exception yields erro true with a message
 * instead of throwing, and status failures are also logged with the configuration's group, company
 * and tracker id.
 */
using System;
using System.Globalization;
using System.Net.Http;


namespace BLL.Rastreadoras
{
    public class AutoTracWS
    {
        /// <summary>
        /// Path segments are added only when non-empty and in a fixed nesting: account, main path,
        /// antenna, method. The antenna is added only after a main path, and the method only after
        /// an antenna. For example, account "12", main "vehicles", antenna "34", method "positions"
        /// and pUltimoRegistro true give {url}/v1/accounts/12/vehicles/34/positions?_last=TRUE;
        /// with no antenna, the method is dropped.
        /// </summary>
        public async System.Threading.Tasks.Task<retornoWSAutoTrac> requestATICAPI(string pCodigoConta, string pNumeroAntena,
           string pMetodo, DateTime? pDataInicial, DateTime? pDataFinal, bool pUltimoRegistro, string pCnpjCpfCodigoRastreadora,
          string pUrlWebService, Model.Rastreadora_Configuracao rastCfg, string pMetodoPrincipal = "vehicles",
          MetodoRequisicaoWS pMetodoRequisicaoWS = MetodoRequisicaoWS.Get)
        {
            var retornoWS = new retornoWSAutoTrac();

            try
            {
                var culture = new CultureInfo("pt-BR");

                // Tracks whether the query string has started: the first parameter gets "?" and
                // each later one gets "&".
                bool primeiro = false;
                string enderecoWS = pUrlWebService + "/v1/accounts";

                #region montar url
                if (!string.IsNullOrEmpty(pCodigoConta))
                {
                    enderecoWS += "/" + pCodigoConta;
                }

                if (!string.IsNullOrEmpty(pMetodoPrincipal))
                {
                    enderecoWS += "/" + pMetodoPrincipal;

                    if (!string.IsNullOrEmpty(pNumeroAntena))
                    {
                        enderecoWS += "/" + pNumeroAntena;

                        if (!string.IsNullOrEmpty(pMetodo))
                        {
                            enderecoWS += "/" + pMetodo;
                        }
                    }
                }

                if (pDataInicial != null)
                {
                    enderecoWS += (primeiro ? "&" : "?"); primeiro = true;
                    // In a custom format the ':' is the culture's time separator, and pt-BR uses
                    // ':', so the value comes out as year-month-day, then T, then 24-hour time
                    // with no offset.
                    enderecoWS += "_dateTimeFrom=" + pDataInicial.Value.ToString("yyyy-MM-ddTHH:mm:ss", culture);
                }

                if (pDataFinal != null)
                {
                    enderecoWS += (primeiro ? "&" : "?"); primeiro = true;
                    enderecoWS += "_dateTimeTo=" + pDataFinal.Value.ToString("yyyy-MM-ddTHH:mm:ss", culture);
                }

                if (pUltimoRegistro)
                {
                    enderecoWS += (primeiro ? "&" : "?"); primeiro = true;
                    enderecoWS += "_last=TRUE";
                }

                #endregion

                // The final URL is kept in xmlEnvio so the caller can see exactly what was
                // requested.
                retornoWS.xmlEnvio = enderecoWS;

                HttpClient client = new HttpClient();
                // Both headers come from the configuration, and the AutoTrac methods check that
                // the key, user and password are non-empty before they call in.
                client.DefaultRequestHeaders.Add("Ocp-Apim-Subscription-Key", rastCfg.filapositronposicao);
                client.DefaultRequestHeaders.Add("Authorization",
                    "Basic " + rastCfg.usuario + ":" + rastCfg.senha);

                HttpResponseMessage response = null;

                // GET is sent through an explicit request message, and POST is sent with no body.
                if (pMetodoRequisicaoWS == MetodoRequisicaoWS.Get)
                {
                    var hr = new HttpRequestMessage(HttpMethod.Get, enderecoWS);
                    response = await client.SendAsync(hr);
                }
                else if (pMetodoRequisicaoWS == MetodoRequisicaoWS.Post)
                {
                    response = await client.PostAsync(enderecoWS, null);
                }
                else if (pMetodoRequisicaoWS == MetodoRequisicaoWS.Delete)
                {
                    response = await client.DeleteAsync(enderecoWS);
                }
                else
                {
                    // Reached only for a value outside the three named members, such as a cast
                    // integer or the default zero; no request is sent.
                    retornoWS.erro = true;
                    retornoWS.mensagem = "Processo Abortado! Método de requisição não homologado.";

                    return retornoWS;
                }

                // The error body is read and its surrounding quotes are trimmed. When the body is
                // empty, the message falls back to the status, the reason phrase and the request
                // line.
                if (!response.IsSuccessStatusCode)
                {
                    var msgErro = await response.Content.ReadAsStringAsync();

                    retornoWS.erro = true;

                    if (string.IsNullOrEmpty(msgErro))
                    {
                        retornoWS.mensagem = $"Não foi possível consumir o Web Service {pMetodo} - status code: {response.StatusCode}, " +
                                    $"ReasonPhrase: {response.ReasonPhrase}, RequestMessage: {response.RequestMessage?.Method} {response.RequestMessage?.RequestUri}.";
                    }
                    else
                    {
                        retornoWS.mensagem = $"Não foi possível consumir o Web Service {pMetodo} - status code: {response.StatusCode}, " +
                                        $"RetornoWS: {msgErro.TrimStart('\"').TrimEnd('\"')}, " +
                                        $"ReasonPhrase: {response.ReasonPhrase}, " +
                                        $"RequestMessage: {response.RequestMessage?.Method} {response.RequestMessage?.RequestUri}.";
                    }

                    // The log entry carries the configuration's group, company and tracker id and
                    // the pCnpjCpfCodigoRastreadora argument, which is null for the account
                    // listing.
                    Logger.Logger.error(this.ToString() + ".ATICAPI", retornoWS.mensagem, null, 202, rastCfg.grupo,
                                rastCfg.empresa, null, null, null, null, rastCfg.idrastreadora, pCnpjCpfCodigoRastreadora);
                    return retornoWS;
                }

                retornoWS.erro = false;
                // On success the body is returned unparsed; BuscarContasRastreadora in AutoTrac
                // reads it as JSON.
                retornoWS.xmlRetorno = await response.Content.ReadAsStringAsync();
            }
            catch (Exception ex)
            {
                // The exception's message, inner exception and stack trace are joined into one
                // text, and the caller still receives a result with erro true.
                var errMsg = ex.Message == null ? "" : ex.Message.ToString();
                var errInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                var errStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["ConnDB"].ConnectionString;

                var msgErro = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," +
                                            Environment.NewLine + " StackTrace: {2}.", errMsg, errInnerException, errStackTrace);

                Logger.Logger.error(this.ToString(), ex);

                retornoWS.erro = true;
                retornoWS.mensagem = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," +
                                            Environment.NewLine + " StackTrace: {2}.", errMsg, errInnerException, errStackTrace);
            }

            return retornoWS;
        }

        /// <summary>
        /// Gets the latest position of one vehicle with GET
        /// {url}/v1/accounts/{account}/vehicles/{antenna}/positions?_last=TRUE.
        /// </summary>
        public retornoWSAutoTrac ConsultarPosicao(string pCodigoConta, string pNumeroAntena,
                string pCnpjCpfCodigoRastreadora, string pUrlWebService, Model.Rastreadora_Configuracao pRastCfg)
        {
            var taskWSATICAPI = requestATICAPI(pCodigoConta, pNumeroAntena, "positions", null, null, true,
                                    pCnpjCpfCodigoRastreadora, pUrlWebService, pRastCfg);

            // Blocks the calling thread until the request finishes, so reading Result below does
            // not wait again; the wrappers below follow the same pattern.
            while (!taskWSATICAPI.IsCompleted) { }

            var retornoRequest = taskWSATICAPI.Result;

            return retornoRequest;
        }

        /// <summary>
        /// Gets the return messages of one vehicle, optionally bounded by _dateTimeFrom and
        /// _dateTimeTo. A null date leaves its parameter out, and with both dates null there is no
        /// query string.
        /// </summary>
        public retornoWSAutoTrac ConsultarMacros(string pCodigoConta, string pNumeroAntena,
                 DateTime ?pDataInicial, DateTime ?pDataFinal,
                 string pCnpjCpfCodigoRastreadora, string pUrlWebService, Model.Rastreadora_Configuracao pRastCfg)
        {
            var taskWSATICAPI = requestATICAPI(pCodigoConta, pNumeroAntena, "returnmessages", pDataInicial, pDataFinal, false,
                                    pCnpjCpfCodigoRastreadora, pUrlWebService, pRastCfg);

            while (!taskWSATICAPI.IsCompleted) { }

            var retornoRequest = taskWSATICAPI.Result;

            return retornoRequest;
        }

        /// <summary>
        /// Sends POST {url}/v1/accounts/{account}/authorizedvehicle/{antenna}. pMetodo is null, so
        /// nothing follows the antenna segment.
        /// </summary>
        public retornoWSAutoTrac AutorizarVeiculo(string pCodigoConta, string pNumeroAntena,string pCnpjCpfCodigoRastreadora,
            string pUrlWebService, Model.Rastreadora_Configuracao pRastCfg)
        {
            var taskWSATICAPI = requestATICAPI(pCodigoConta, pNumeroAntena, null, null, null, false,
                                pCnpjCpfCodigoRastreadora, pUrlWebService, pRastCfg, "authorizedvehicle",MetodoRequisicaoWS.Post);

            while (!taskWSATICAPI.IsCompleted) { }

            var retornoRequest = taskWSATICAPI.Result;

            return retornoRequest;
        }

        
        /// <summary>
        /// Sends DELETE on the same path that AutorizarVeiculo posts to.
        /// </summary>
        public retornoWSAutoTrac RemoverAutorizarVeiculo(string pCodigoConta, string pNumeroAntena, string pCnpjCpfCodigoRastreadora,
                string pUrlWebService, Model.Rastreadora_Configuracao pRastCfg)
        {
            var taskWSATICAPI = requestATICAPI(pCodigoConta, pNumeroAntena, null, null, null, false,
                                    pCnpjCpfCodigoRastreadora, pUrlWebService, pRastCfg, "authorizedvehicle", MetodoRequisicaoWS.Delete);

            while (!taskWSATICAPI.IsCompleted) { }


            var retornoRequest = taskWSATICAPI.Result;

            return retornoRequest;
        }

        /// <summary>
        /// Every path argument is null, including the main path, so the request is GET
        /// {url}/v1/accounts.
        /// </summary>
        public retornoWSAutoTrac BuscarContasRastreadora(string pCnpjCpfCodigoRastreadora,
                 string pUrlWebService, Model.Rastreadora_Configuracao pRastCfg)
        {
            var taskWSATICAPI = requestATICAPI(null, null, null, null, null, false,
                                    pCnpjCpfCodigoRastreadora, pUrlWebService, pRastCfg, null, MetodoRequisicaoWS.Get);

            while (!taskWSATICAPI.IsCompleted) { }


            var retornoRequest = taskWSATICAPI.Result;

            return retornoRequest;
        }

        /// <summary>
        /// No antenna is passed, so the path stops at GET {url}/v1/accounts/{account}/vehicles.
        /// </summary>
        public retornoWSAutoTrac BuscarVeiculoContaRastreadora(string pCodigoConta, string pCnpjCpfCodigoRastreadora,
                string pUrlWebService, Model.Rastreadora_Configuracao pRastCfg)
        {
            var taskWSATICAPI = requestATICAPI(pCodigoConta, null, null, null, null, false,
                                    pCnpjCpfCodigoRastreadora, pUrlWebService, pRastCfg, "vehicles", MetodoRequisicaoWS.Get);

            while (!taskWSATICAPI.IsCompleted) { }

            var retornoRequest = taskWSATICAPI.Result;

            return retornoRequest;
        }

        #region Classe de retorno

        /// <summary>
        /// Holds the outcome of one request. erro and mensagem describe a failure, xmlEnvio holds
        /// the requested URL, and xmlRetorno holds the raw response body, which is set only on
        /// success.
        /// </summary>
        public class retornoWSAutoTrac
        {
            public bool erro { get; set; }
            public string mensagem { get; set; }
            public string xmlEnvio { get; set; }
            public string xmlRetorno { get; set; }
        }

        #endregion

        #region Enums

        /// <summary>
        /// Members start at 1, so a default zero value matches none of them and ends in the
        /// unsupported-method branch.
        /// </summary>
        public enum MetodoRequisicaoWS
        {
            Get = 1,
            Post = 2,
            Delete = 3,
        }

        #endregion

    }
}
