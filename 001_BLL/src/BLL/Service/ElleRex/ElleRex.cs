/*
 * Sends HTTP requests to a configured endpoint through one of three transports (HttpClient,
 * HttpWebRequest or RestSharp) and returns the outcome as a RestRetorno holding a status and a
 * text body. A caller sets the endpoint, verb and content type, registers RestParametro entries,
 * may call login, and then calls MakeRequest. MontaParametro turns the parameters into the
 * relative URL and fills the header, cookie, form and multipart collections that each transport
 * reads. The HttpWebRequest path also attaches a client certificate, taken either from raw bytes
 * or from the Windows certificate stores. A static helper signs URLs with HMAC-SHA1.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Net;
using System.Net.Security;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.Net.Http.Headers;
using RestSharp;
using RestSharp.Authenticators;
using DrateVio.Helpers;
using Logger;

namespace BLL.Service.ElleRex
{
    public class RestRetorno
    {
        public RestRetorno()
        {
            // Defaults to ERRO, so a result reports failure unless a transport sets OK; the
            // HttpWebRequest path only does so on HTTP 200.
            situacao = SituacaoRetorno.ERRO;
        }

        public SituacaoRetorno situacao { get; set; }
        /// <summary>
        /// Holds the response body on success. The HttpClient and RestSharp paths put a formatted
        /// message, inner exception and stack trace here when they catch an exception, and a
        /// non-200 RestSharp reply stores its body here, or its ErrorMessage when the body is
        /// empty.
        /// </summary>
        public string descricaoRetorno { get; set; }
    }

    /// <summary>
    /// One named input; MontaParametro reads tipo to use it as a URL template value, query pair,
    /// header, cookie, form field or multipart part.
    /// </summary>
    public class RestParametro
    {
        public RestParametro(){}

        public RestParametro(string nome, string valor, TipoParametro tipo)
        {
            this.tipo = tipo;
            this.nome = nome;
            this.valor = valor;
        }

        /// <summary>
        /// Leaves valor null; only MULTIPARTFILE entries read arquivo, and a MULTIPARTFILE entry
        /// whose arquivo is null is sent from valor as text instead.
        /// </summary>
        public RestParametro(string nome, byte[] arquivo, TipoParametro tipo)
        {
            this.tipo = tipo;
            this.nome = nome;
            this.arquivo = arquivo;
        }

        public TipoParametro tipo { get; set; }
        public string nome { get; set; }
        public string valor { get; set; }
        public byte[] arquivo { get; set; }
    }
    public class RestCliente
    {
        public string endPoint { get; set; }
        public HttpVerb method { get; set; }
        public string contentType { get; set; }
        /// <summary>
        /// Relative path template, e.g. "clientes/{id}"; with TEMPLATE id=5 and QUERY ativo=1 it
        /// becomes "clientes/5?ativo=1" and is joined to endPoint with one slash.
        /// </summary>
        public string resource { get; set; }
        /// <summary>
        /// Request body text. HttpWebRequest writes it only for a non-empty POST; HttpClient posts
        /// it as application/json when there is no multipart or form content; RestSharp adds it
        /// whenever it is non-empty.
        /// </summary>
        public string postDados { get; set; }

        /// <summary>
        /// buscaCertificadoWindows matches this value first as a serial number in the LocalMachine
        /// AddressBook store, then as a thumbprint in the CurrentUser My store.
        /// </summary>
        public string FindByThumbprintCertificado { get; set; }

        public System.Collections.Generic.IList<RestParametro> parametros { get; set; }
        /// <summary>
        /// When set, BuscaCertificado loads the client certificate from these bytes with
        /// senhaCertificado, and setSSLCertificate uses them as the reference certificate for
        /// server validation.
        /// </summary>
        public byte[] certificado { get; set; }
        public string senhaCertificado { get; set; }

        // Params para autenthication
        private string usuario { get; set; }
        private string senha { get; set; }

        /// <summary>
        /// Filled by login; the HttpWebRequest path sends it verbatim as the Authorization header,
        /// while the HttpClient path rebuilds it in token-only form.
        /// </summary>
        private string authorization { get; set; }
        private bool assinatura { get; set; }

        /// <summary>
        /// Filled by MontaParametro from HEADER and COOKIE entries, keyed by name, so a later entry
        /// with the same name overwrites an earlier one; the values persist across requests on the
        /// same instance.
        /// </summary>
        private Dictionary<string, string> headerParametros { get; set; }
        private Dictionary<string, string> cookieParametros { get; set; }
        /// <summary>
        /// After a successful HttpClient request, receives every cookie the container holds for the
        /// final URL, keyed by cookie name.
        /// </summary>
        public Dictionary<string, string> cookies = new Dictionary<string, string>();

        /// <summary>
        /// Filled only when MontaParametro is called with URLENCODED or MULTIPART/MULTIPARTFILE;
        /// entries are appended on each call and never cleared within this class.
        /// </summary>
        private List<KeyValuePair<string, string>> keyValues = new List<KeyValuePair<string, string>>();
        private MultipartFormDataContent MultiPartkeyValues = new MultipartFormDataContent();
       
        private X509Certificate2 verifyCert { get; set; }

        /// <summary>
        /// Shared by every HttpClient request from this instance, so cookies set by the server on
        /// one call are sent on later calls.
        /// </summary>
        private System.Net.CookieContainer CookieContainer = new CookieContainer();

        /// <summary>
        /// Every constructor allocates the parameter, header and cookie collections that
        /// MontaParametro and the transports iterate without null checks; the defaults are GET and
        /// "text/xml".
        /// </summary>
        public RestCliente()
        {
            this.endPoint = "";
            this.method = HttpVerb.GET;
            this.contentType = "text/xml";
            this.resource = "";
            this.parametros = new System.Collections.Generic.List<RestParametro>();
            this.headerParametros = new Dictionary<string, string>();
            this.cookieParametros = new Dictionary<string, string>();
        }
        public RestCliente(string endPoint)
        {
            this.endPoint = endPoint;
            this.method = HttpVerb.GET;
            this.contentType = "text/xml";
            this.resource = "";
            this.parametros = new System.Collections.Generic.List<RestParametro>();
            this.headerParametros = new Dictionary<string, string>();
            this.cookieParametros = new Dictionary<string, string>();
        }

        public RestCliente(string endPoint, HttpVerb method)
        {
            this.endPoint = endPoint;
            this.method = method;
            this.contentType = "text/xml";
            this.resource = "";
            this.parametros = new System.Collections.Generic.List<RestParametro>();
            this.headerParametros = new Dictionary<string, string>();
            this.cookieParametros = new Dictionary<string, string>();
        }

        public RestCliente(string endPoint, HttpVerb method, string contentType)
        {
            this.endPoint = endPoint;
            this.method = method;
            this.contentType = contentType;
            this.resource = "";
            this.parametros = new System.Collections.Generic.List<RestParametro>();
            this.headerParametros = new Dictionary<string, string>();
            this.cookieParametros = new Dictionary<string, string>();
        }

        public RestCliente(string endPoint, HttpVerb method, string contentType, string resource)
        {
            this.endPoint = endPoint;
            this.method = method;
            this.contentType = contentType;
            this.resource = resource;
            this.parametros = new System.Collections.Generic.List<RestParametro>();
            this.headerParametros = new Dictionary<string, string>();
            this.cookieParametros = new Dictionary<string, string>();
        }

        /// <summary>
        /// Leaves resource null, which MontaParametro treats as empty; the last argument becomes
        /// the store lookup key used by buscaCertificadoWindows.
        /// </summary>
        public RestCliente(string endPoint, HttpVerb method, string contentType, string postData, string subjectKeyIdentifierCertificado)
        {
            this.endPoint = endPoint;
            this.method = method;
            this.contentType = contentType;
            this.postDados = postData;
            this.FindByThumbprintCertificado = subjectKeyIdentifierCertificado;
            this.parametros = new System.Collections.Generic.List<RestParametro>();
            this.headerParametros = new Dictionary<string, string>();
            this.cookieParametros = new Dictionary<string, string>();
        }

        /// <summary>
        /// Builds Base64 of the ASCII "usuario:senha", e.g. "ana:123" gives "YW5hOjEyMw==". With
        /// bSomenteToken the "Basic " prefix is left off, because the HttpClient path passes the
        /// scheme separately to AuthenticationHeaderValue.
        /// </summary>
        public void login(string usuario, string senha, bool bSomenteToken = false)
        {
            this.usuario = usuario;
            this.senha = senha;

            string sAutho = string.Format("{0}:{1}", this.usuario, this.senha);
            string EncondAutho = Convert.ToBase64String(Encoding.ASCII.GetBytes(sAutho));

            if (bSomenteToken)
                authorization = EncondAutho;
            else
                authorization = "Basic " + EncondAutho;
        }
        public void adicionaParametro(RestParametro parametro)
        {
            this.parametros.Add(parametro);
        }
        public void adicionaParametro(string nome, string valor, TipoParametro tipo)
        {
            this.parametros.Add(new RestParametro(nome, valor, tipo));
        }

        public void adicionaParametro(string nome, byte[] arquivo, TipoParametro tipo)
        {
            this.parametros.Add(new RestParametro(nome, arquivo, tipo));
        }

        private string MontaParametro()
        {
            return this.MontaParametro(null);
        }
        /// <summary>
        /// Always returns the resource with templates filled and the query appended. A null tipo
        /// also loads headers and cookies, while form and multipart content is built only when that
        /// type is passed explicitly, so the parameterless overload never touches them.
        /// </summary>
        private string MontaParametro(TipoParametro? tipo)
        {
            string resource = "";
            if (!string.IsNullOrEmpty(this.resource))
                resource = this.resource;

            //montar template
            foreach (RestParametro parametro in this.parametros.Where(x => x.tipo == TipoParametro.TEMPLATE))
            {
                // Replaces every "{nome}" occurrence; placeholders with no matching entry remain
                // literally in the path, and a null valor removes the placeholder.
                resource = resource.Replace("{" + parametro.nome + "}", parametro.valor);
            }

            //montar parametro
            string sParam = "";
            // Pairs are appended as given, without URL encoding: entries a=1 and b=2 produce
            // "?a=1&b=2".
            foreach (RestParametro parametro in this.parametros.Where(x => x.tipo == TipoParametro.QUERY))
            {
                if (string.IsNullOrEmpty(sParam))
                {
                    sParam = "?";
                }
                else
                {
                    sParam += "&";
                }
                sParam += string.Format("{0}={1}", parametro.nome, parametro.valor);
            }
            resource += sParam;

            //adiciona header
            if (tipo == null || tipo == TipoParametro.HEADER)
                foreach (RestParametro head in this.parametros.Where(x => x.tipo == TipoParametro.HEADER))
                {
                    this.headerParametros[head.nome] = head.valor;
                }

            //adiciona header cookie
            if (tipo == null || tipo == TipoParametro.COOKIE)
                foreach (RestParametro cookie in this.parametros.Where(x => x.tipo == TipoParametro.COOKIE))
                {
                    this.cookieParametros[cookie.nome] = cookie.valor;
                }

            // Only an explicit URLENCODED call fills keyValues, which HttpClient later wraps in
            // FormUrlEncodedContent.
            if (tipo == TipoParametro.URLENCODED)
                foreach (RestParametro cookie in this.parametros.Where(x => x.tipo == TipoParametro.URLENCODED))
                {
                    this.keyValues.Add(new KeyValuePair<string, string>(cookie.nome, cookie.valor));
                }

            // Passing either MULTIPART or MULTIPARTFILE adds both kinds of parts to
            // MultiPartkeyValues.
            if (tipo == TipoParametro.MULTIPART || tipo == TipoParametro.MULTIPARTFILE)
            {
                foreach (RestParametro cookie in this.parametros.Where(x => x.tipo == TipoParametro.MULTIPART))
                {
                    // Each text part uses nome as both its form name and its file name.
                    this.MultiPartkeyValues.Add(new StringContent(cookie.valor), cookie.nome, cookie.nome);
                }

                foreach (RestParametro cookie in this.parametros.Where(x => x.tipo == TipoParametro.MULTIPARTFILE))
                {
                    // A file part is sent as bytes when arquivo is set and as text from valor
                    // otherwise; either way it carries an attachment Content-Disposition whose
                    // file name is nome.
                    if (cookie.arquivo != null)
                    {
                        var content = new ByteArrayContent(cookie.arquivo);
                        content.Headers.ContentDisposition = new ContentDispositionHeaderValue("attachment")
                        {
                            FileName = cookie.nome
                        };

                        this.MultiPartkeyValues.Add(content);
                    }
                    else
                    {
                        var content = new StringContent(cookie.valor);
                        content.Headers.ContentDisposition = new ContentDispositionHeaderValue("attachment")
                        {
                            FileName = cookie.nome
                        };

                        this.MultiPartkeyValues.Add(content);
                    }
                }
            }

            return resource;
        }

        /// <summary>
        /// Certificate bytes take precedence over the store search; when neither yields a match,
        /// the result is an empty X509Certificate2 rather than null.
        /// </summary>
        private X509Certificate2 BuscaCertificado()
        {
            X509Certificate2 objCert = new X509Certificate2();

            if (this.certificado != null)
            {
                objCert = new X509Certificate2(this.certificado, this.senhaCertificado);
            }
            else
            {
                objCert = buscaCertificadoWindows();
            }
            return objCert;
        }

        /// <summary>
        /// Requires certificado to be set. The callback is added to the process-wide
        /// ServicePointManager, so it affects HttpWebRequest connections across the application,
        /// and each call adds one more handler.
        /// </summary>
        public void setSSLCertificate()
        {            
            verifyCert = new X509Certificate2(this.certificado, this.senhaCertificado);
            ServicePointManager.ServerCertificateValidationCallback += new RemoteCertificateValidationCallback(customCertificateValidation);
        }

        /// <summary>
        /// Accepts any certificate that passes normal validation; otherwise it accepts only a
        /// certificate whose hash string equals verifyCert's, compared without regard to case.
        /// </summary>
        public bool customCertificateValidation(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            Console.WriteLine("Into customCertificateValidation");

            if (sslPolicyErrors == SslPolicyErrors.None)
                return true;

            if (certificate == null || verifyCert == null)
                return false;

            return string.Equals(certificate.GetCertHashString(), verifyCert.GetCertHashString(), StringComparison.OrdinalIgnoreCase);
            
        }

        /// <summary>
        /// Returns an empty certificate when the key is empty or nothing matches. The search order
        /// is the LocalMachine AddressBook store by serial number, then the CurrentUser My store by
        /// thumbprint.
        /// </summary>
        private X509Certificate2 buscaCertificadoWindows()
        {
            X509Certificate2 cert = new X509Certificate2();
            if (!string.IsNullOrEmpty(FindByThumbprintCertificado))
            {
                // Criando objeto represent ando o certificado
                X509Store certificateStore = new X509Store(StoreName.AddressBook, StoreLocation.LocalMachine);
                //Abrindo o Store do certificado
                certificateStore.Open(OpenFlags.ReadOnly);
                //Buscando o certificado pelo numero de serie
                X509Certificate2Collection certCol = certificateStore.Certificates.Find(X509FindType.FindBySerialNumber, FindByThumbprintCertificado.ToUpper(), true);

                // This loop runs before certCol is checked and returns the first serial match,
                // even one that the valid-only Find above left out.
                for (int i = 0; i < certificateStore.Certificates.Count; i++)
                {
                    if (String.Compare(certificateStore.Certificates[i].SerialNumber, FindByThumbprintCertificado.ToUpper(), true) == 0)
                    {
                        cert = certificateStore.Certificates[i];
                        return cert;
                    }
                }
                // Only when the AddressBook search finds nothing does the lookup fall back to
                // CurrentUser My, matching by thumbprint and including certificates that are not
                // valid.
                if (certCol.Count > 0)
                {
                    cert = certCol[0];
                }
                else //BUSCA POR MY E CURRENT USER
                {
                    // Criando objeto represent ando o certificado
                    certificateStore = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                    //Abrindo o Store do certificado
                    certificateStore.Open(OpenFlags.ReadOnly);
                    //Buscando o certificado pelo thumbprint
                    certCol = certificateStore.Certificates.Find(X509FindType.FindByThumbprint, FindByThumbprintCertificado.ToUpper(), false);
                    if (certCol.Count > 0)
                    {
                        cert = certCol[0];
                    }
                }                
            }
            return cert;
        }

        /// <summary>
        /// Builds the URL, attaches cookies, credentials and headers, picks a body and posts or
        /// gets synchronously through .Result. HTTP and network failures are caught and returned as
        /// ERRO with details, and cookies are copied into the public cookies dictionary on success.
        /// </summary>
        private RestRetorno MakeRequestHttpClient()
        {
            RestRetorno retorno = new RestRetorno();

            string sParam = this.MontaParametro().TrimStart('/').TrimStart('\\');
            string cEndPoint = null;
            if (!string.IsNullOrEmpty(sParam))
            {
                cEndPoint = endPoint.TrimEnd('/').TrimEnd('\\') + (string.IsNullOrEmpty(sParam) ? "" : "/" + sParam);
            }
            else
            {
                cEndPoint = endPoint.TrimEnd('\\');
            }

            HttpClientHandler handler = new HttpClientHandler();

            handler.CookieContainer = CookieContainer;

            foreach (KeyValuePair<string, string> val in this.cookieParametros)
            {
                // Cookies are scoped to the host of endPoint, so the container sends them to any
                // path on that host.
                handler.CookieContainer.Add(new Cookie(val.Key, val.Value) { Domain = new Uri(endPoint.TrimEnd('/').TrimEnd('\\')).Host });
            }

            using (var client = new HttpClient(handler))
            {
                client.BaseAddress = new Uri(cEndPoint);

                HttpRequestMessage httpRequest = new HttpRequestMessage();

                if (!string.IsNullOrEmpty(this.usuario) && !string.IsNullOrEmpty(this.senha))
                {
                    // Rewrites authorization in token-only form, because the header value below
                    // already supplies the "Basic" scheme.
                    this.login(this.usuario, this.senha, true);
                    client.DefaultRequestHeaders.Authorization =
                    new AuthenticationHeaderValue("Basic", this.authorization);
                }

                foreach (var val in headerParametros)
                {
                    // These header additions run outside the try, so an exception they throw
                    // reaches the caller instead of becoming an ERRO result.
                    client.DefaultRequestHeaders.Add(val.Key, val.Value);
                }

                // httpRequest is never sent; it only holds the form content chosen below.
                if (method == HttpVerb.POST)
                {
                    httpRequest.Method = HttpMethod.Post;
                }
                
                MontaParametro(TipoParametro.URLENCODED);

                if (keyValues.Count() > 0)
                    httpRequest.Content = new FormUrlEncodedContent(keyValues);

                // Also adds MULTIPARTFILE parts, since MontaParametro treats both multipart types
                // together.
                MontaParametro(TipoParametro.MULTIPART);
                              

                try
                {
                    HttpResponseMessage response = new HttpResponseMessage();
                    // GET sends no body. Any other verb is posted, preferring multipart content,
                    // then form content, then postDados as JSON, with an empty string when it is
                    // null.
                    if (method == HttpVerb.GET)
                    {
                        response = client.GetAsync(client.BaseAddress).Result;
                    }
                    else if (MultiPartkeyValues.Count() > 0)
                    {
                        response = client.PostAsync(client.BaseAddress, MultiPartkeyValues).Result;
                    }
                    else if (httpRequest.Content != null)
                    {
                        response = client.PostAsync(client.BaseAddress, httpRequest.Content).Result;
                    }
                    else
                    {
                        response = client.PostAsync(client.BaseAddress, new StringContent(postDados ?? "", Encoding.UTF8, "application/json")).Result;
                    }

                    // Throws for non-2xx statuses, and the catch below turns that into ERRO. A 2xx
                    // reply such as 201 or 204 gets past this line but still ends as ERRO with its
                    // body.
                    response.EnsureSuccessStatusCode();

                    string resposta = response.Content.ReadAsStringAsync().Result;

                    foreach (Cookie cookie in CookieContainer.GetCookies(new Uri(cEndPoint)).Cast<Cookie>())
                    {
                        cookies[cookie.Name] = cookie.Value;
                    }

                    if (response.StatusCode == System.Net.HttpStatusCode.OK || response.StatusCode == System.Net.HttpStatusCode.Accepted)
                    {
                        retorno.situacao = SituacaoRetorno.OK;
                    }
                    else
                    {
                        retorno.situacao = SituacaoRetorno.ERRO;
                    }
                    retorno.descricaoRetorno = resposta;
                }
                catch (Exception e)
                {
                    // Null parts are replaced with empty strings so the formatted description
                    // always has all three sections.
                    string cerror = (e.Message == null ? "" : e.Message.ToString());
                    string innererror = (e.InnerException == null ? "" : e.InnerException.ToString());
                    string stackerror = (e.StackTrace == null ? "" : e.StackTrace.ToString());
                    Logger.Logger.error(this.ToString(), e);
                    retorno.situacao = SituacaoRetorno.ERRO;
                    retorno.descricaoRetorno = string.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}", cerror, innererror, stackerror);
                }
            }
             
            return retorno;
        }

       /// <summary>
       /// Has no try/catch: network errors and non-success replies raised by GetResponse reach the
       /// caller, and a success status other than 200 (e.g. 201) throws ApplicationException.
       /// </summary>
       private RestRetorno MakeRequesHttpWebRequest(bool pTLS12)
        {
            RestRetorno retorno = new RestRetorno();            

            string sParam = this.MontaParametro().TrimStart('/').TrimStart('\\');
            //Cria objeto com request
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(endPoint.TrimEnd('/').TrimEnd('\\') + (string.IsNullOrEmpty(sParam) ? "" : "/" + sParam));
            request.Method = this.method.ToString();
            // Zero unless a POST body is written below, which sets it to the byte count.
            request.ContentLength = 0;
            request.ContentType = this.contentType;

            foreach (var val in headerParametros)
            {
                request.Headers.Add(val.Key, val.Value);
            }

            // The constructors always create cookieParametros, so a fresh container is attached on
            // every call here.
            if (this.cookieParametros != null)
                request.CookieContainer = new CookieContainer();

            foreach (KeyValuePair<string, string> val in this.cookieParametros)
            {
                request.CookieContainer.Add(new Cookie(val.Key, val.Value) { Domain = new Uri(endPoint.TrimEnd('/').TrimEnd('\\')).Host });
            }

            // A certificate is always attached, even the empty one BuscaCertificado returns when
            // nothing is found.
            request.ClientCertificates.Add(this.BuscaCertificado());

            if (!string.IsNullOrEmpty(this.authorization))
                request.Headers.Add("Authorization", this.authorization);

            MontaParametro(TipoParametro.URLENCODED);

            if (!string.IsNullOrEmpty(this.postDados) && method == HttpVerb.POST)
            {
                var encoding = new UTF8Encoding();

                // The StreamWriter below encodes UTF-8 without a BOM, so this byte count matches
                // what is written; "ação" is 4 characters but 6 bytes.
                byte[] postDataBytes = encoding.GetBytes(postDados);

                request.ContentLength = postDataBytes.Length;
                //POST                
                using (var requestWriter = new StreamWriter(request.GetRequestStream()))
                {
                    requestWriter.Write(postDados);
                    requestWriter.Flush();
                    requestWriter.Close();
                }
            }
            if (pTLS12)
            {
                // Sets the process-wide protocol to TLS 1.2 only, replacing any other enabled
                // protocols for later connections in the process.
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            }
            // pega a resposta do HTTP WebRequest
            using (var response = (HttpWebResponse)request.GetResponse())
            {
                string sResponseFromServer = string.Empty;
                // Only 200 is treated as success; any other status that GetResponse returns throws
                // here.
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    throw new ApplicationException(String.Format("Falha na requisição. HTTP {0}", response.StatusCode));
                }
                using (Stream dataStream = response.GetResponseStream())
                {
                    if (dataStream != null)
                    {
                        using (var reader = new StreamReader(dataStream))
                        {
                            sResponseFromServer = reader.ReadToEnd();
                        }
                    }
                }
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    retorno.situacao = SituacaoRetorno.OK;
                }
                retorno.descricaoRetorno = sResponseFromServer;
                return retorno;
            }
        }

        /// <summary>
        /// Uses RestSharp with optional basic authentication, default headers, cookies and a raw
        /// body. Every exception is caught and returned as ERRO, and only HTTP 200 counts as OK.
        /// </summary>
        private RestRetorno MakeRequestRestSharp()
        {
            RestRetorno retorno = new RestRetorno();

            string sParam = this.MontaParametro().TrimStart('/').TrimStart('\\');
            string cEndPoint = endPoint.TrimEnd('/').TrimEnd('\\') + (string.IsNullOrEmpty(sParam) ? "" : "/" + sParam);

            try
            {                
                var client = new RestClient(cEndPoint);

                if (!string.IsNullOrEmpty(this.usuario) && !string.IsNullOrEmpty(this.senha))
                {
                    client.Authenticator = new HttpBasicAuthenticator(this.usuario, this.senha);
                }

                RestRequest request = null;
                // Only GET and POST create a request. For any other verb request stays null, the
                // next dereference throws, and the catch turns that into an ERRO result.
                switch (method)
                {
                    case HttpVerb.GET:
                        request = new RestRequest(Method.GET);
                        break;
                    case HttpVerb.POST:
                        request = new RestRequest(Method.POST);
                        break;
                    default:
                        break;
                }
                //Inicia com dados limpo
                request.Parameters.Clear();
                // Concatenates without a separator, e.g. "application/json" becomes
                // "application/json charset=utf-8", and that value is also sent as the
                // content-type header.
                request.JsonSerializer.ContentType = contentType + " charset=utf-8";
                request.AddHeader("cache-control", "no-cache");
                request.AddHeader("Accept", contentType);
                request.AddHeader("content-type", request.JsonSerializer.ContentType);
                request.RequestFormat = DataFormat.Json;
                request.XmlSerializer = null;
                                

                // Caller headers are added after the defaults above, so they may repeat
                // cache-control, Accept or content-type.
                foreach (var val in headerParametros)
                {
                    request.AddHeader(val.Key, val.Value);
                }

                foreach (KeyValuePair<string, string> val in this.cookieParametros)
                {
                    request.AddCookie(val.Key, val.Value);
                }

                if (!string.IsNullOrEmpty(postDados))
                {
                    // With ParameterType.RequestBody, RestSharp uses the parameter name as the
                    // body's content type, so contentType serves as both.
                    request.AddParameter(contentType, postDados, ParameterType.RequestBody);
                }

                IRestResponse response = client.Execute(request);
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    retorno.situacao = SituacaoRetorno.OK;
                    retorno.descricaoRetorno = response.Content;
                }
                else
                {
                    retorno.situacao = SituacaoRetorno.ERRO;
                    if (!string.IsNullOrEmpty(response.Content))
                    {
                        retorno.descricaoRetorno = response.Content;
                    }
                    else
                    {
                        // Transport-level failures usually carry no content, so ErrorMessage holds
                        // the explanation in that case.
                        retorno.descricaoRetorno = response.ErrorMessage;
                    }
                }
            }
            catch (Exception e)
            {
                string cerror = (e.Message == null ? "" : e.Message.ToString());
                string innererror = (e.InnerException == null ? "" : e.InnerException.ToString());
                string stackerror = (e.StackTrace == null ? "" : e.StackTrace.ToString());
                Logger.Logger.error(this.ToString(), e);
                retorno.situacao = SituacaoRetorno.ERRO;
                retorno.descricaoRetorno = string.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}", cerror, innererror, stackerror);
            }

            return retorno;
        }

        /// <summary>
        /// Only the exact contentType "x-www-form-urlencoded" goes through HttpClient, and every
        /// other value uses HttpWebRequest; pTLS12 only affects the HttpWebRequest path.
        /// </summary>
        public RestRetorno MakeRequest(bool pTLS12 = false)
        {
            if (this.contentType == "x-www-form-urlencoded")
                return MakeRequestHttpClient();

            return MakeRequesHttpWebRequest(pTLS12);
        }
        /// <summary>
        /// HTTP selects HttpClient and RESTSHARP selects RestSharp; any other value uses
        /// HttpWebRequest with pTLS12.
        /// </summary>
        public RestRetorno MakeRequest(TipoClient tipo, bool pTLS12 = false)
        {
            if (tipo == TipoClient.HTTP)
                return MakeRequestHttpClient();

            if (tipo == TipoClient.RESTSHARP)
                return MakeRequestRestSharp();

            return MakeRequesHttpWebRequest(pTLS12);
        }
        public static string sign(string url, string keyString)
        {
            ASCIIEncoding encoding = new ASCIIEncoding();

            // converte chave para bytes
            byte[] key = Convert.FromBase64String(keyString.Replace("-", "+").Replace("_", "/"));

            // codifica url
            Uri uri = new Uri(url);
            byte[] encodedPathAndQueryBytes = encoding.GetBytes(uri.LocalPath + uri.Query);

            // computa assinatura
            HMACSHA1 algorithm = new HMACSHA1(key);
            byte[] sha = algorithm.ComputeHash(encodedPathAndQueryBytes);
            string signature = Convert.ToBase64String(sha)
                .Replace("+", "-")
                .Replace("/", "_");

            return uri.Scheme + "://" + uri.Host + uri.LocalPath + uri.Query + "&signature=" + signature;
        }
    }

    /// <summary>
    /// Holds nothing beyond an empty constructor.
    /// </summary>
    public class Soap
    {
        public Soap()
        {

        }
    }
}
