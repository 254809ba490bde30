// Stand-in for the maker's Util library (not served here), written from its callers:
// a small REST client over HttpWebRequest (endpoint + resource, body in postDados, Basic login).
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace Util
{
    public enum HttpVerb
    {
        GET,
        POST
    }

    /// <summary>Como MakeRequest(TipoClient, bool) devolve a resposta.</summary>
    public enum TipoClient
    {
        /// <summary>O corpo da resposta como veio, em texto.</summary>
        Raw
    }

    public enum SituacaoRetorno
    {
        Ok = 0,
        // Os chamadores escrevem as duas grafias (GeracaoEmailOcorrencia: ok; ExecutaExportacao: Ok).
        ok = Ok,
        Erro = 1
    }

    public class RestRetorno
    {
        public RestRetorno()
        {
            situacao = SituacaoRetorno.Erro;
        }

        public SituacaoRetorno situacao { get; set; }

        /// <summary>Corpo da resposta; em erro sem corpo, a mensagem do erro.</summary>
        public string retorno { get; set; }
    }

    public class RestCliente
    {
        private readonly string endPoint;
        private readonly HttpVerb method;
        private readonly string contentType;
        private readonly string resource;
        private string autorizacao;

        public RestCliente(string endPoint, HttpVerb method, string contentType, string resource)
        {
            this.endPoint = endPoint;
            this.method = method;
            this.contentType = contentType;
            this.resource = resource;
        }

        /// <summary>Corpo enviado nos POST (UTF-8).</summary>
        public string postDados { get; set; }

        /// <summary>Autenticação Basic; com <paramref name="somenteToken"/> o cabeçalho leva só o base64, sem "Basic ".</summary>
        public void login(string usuario, string senha, bool somenteToken = false)
        {
            string credencial = Convert.ToBase64String(Encoding.UTF8.GetBytes((usuario ?? "") + ":" + (senha ?? "")));
            autorizacao = somenteToken ? credencial : "Basic " + credencial;
        }

        /// <summary>Faz a requisição; nunca lança: erro de rede ou HTTP fora de 2xx volta como SituacaoRetorno.Erro.</summary>
        public RestRetorno MakeRequest()
        {
            RestRetorno retorno = new RestRetorno();
            try
            {
                HttpWebRequest requisicao = montaRequisicao();
                using (HttpWebResponse resposta = (HttpWebResponse)requisicao.GetResponse())
                {
                    retorno.retorno = lerCorpo(resposta);
                    retorno.situacao = sucesso(resposta.StatusCode) ? SituacaoRetorno.Ok : SituacaoRetorno.Erro;
                }
            }
            catch (WebException e)
            {
                retorno.situacao = SituacaoRetorno.Erro;
                HttpWebResponse resposta = e.Response as HttpWebResponse;
                string corpo = null;
                if (resposta != null)
                {
                    using (resposta)
                    {
                        corpo = lerCorpo(resposta);
                    }
                }
                retorno.retorno = string.IsNullOrEmpty(corpo) ? ExcesaoTrataMensagem.trataException(e) : corpo;
            }
            catch (Exception e)
            {
                retorno.situacao = SituacaoRetorno.Erro;
                retorno.retorno = ExcesaoTrataMensagem.trataException(e);
            }
            return retorno;
        }

        /// <summary>
        /// Faz a requisição e devolve o corpo da resposta em texto, também para respostas HTTP de erro.
        /// Lança WebException quando não houve resposta (falha de rede, DNS, tempo esgotado).
        /// </summary>
        public string MakeRequest(TipoClient tipo, bool tls12 = false)
        {
            if (tls12)
                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;

            HttpWebRequest requisicao = montaRequisicao();
            try
            {
                using (HttpWebResponse resposta = (HttpWebResponse)requisicao.GetResponse())
                {
                    return lerCorpo(resposta);
                }
            }
            catch (WebException e)
            {
                HttpWebResponse resposta = e.Response as HttpWebResponse;
                if (resposta == null)
                    throw;

                using (resposta)
                {
                    return lerCorpo(resposta);
                }
            }
        }

        private string montaUrl()
        {
            string baseUrl = (endPoint ?? "").TrimEnd('/', '\\');
            string recurso = (resource ?? "").TrimStart('/', '\\');
            return string.IsNullOrEmpty(recurso) ? baseUrl : baseUrl + "/" + recurso;
        }

        private HttpWebRequest montaRequisicao()
        {
            HttpWebRequest requisicao = (HttpWebRequest)WebRequest.Create(montaUrl());
            requisicao.Method = method.ToString();
            if (!string.IsNullOrEmpty(contentType))
            {
                requisicao.ContentType = contentType;
                requisicao.Accept = contentType;
            }
            if (!string.IsNullOrEmpty(autorizacao))
                requisicao.Headers[HttpRequestHeader.Authorization] = autorizacao;

            if (method != HttpVerb.GET)
            {
                byte[] corpo = Encoding.UTF8.GetBytes(postDados ?? "");
                requisicao.ContentLength = corpo.Length;
                if (corpo.Length > 0)
                {
                    using (Stream saida = requisicao.GetRequestStream())
                    {
                        saida.Write(corpo, 0, corpo.Length);
                    }
                }
            }
            return requisicao;
        }

        private static bool sucesso(HttpStatusCode codigo)
        {
            int valor = (int)codigo;
            return valor >= 200 && valor < 300;
        }

        private static string lerCorpo(HttpWebResponse resposta)
        {
            using (Stream corpo = resposta.GetResponseStream())
            {
                if (corpo == null)
                    return "";

                // Só a codificação declarada no Content-Type; sem ela, UTF-8.
                Encoding codificacao = Encoding.UTF8;
                Match charset = Regex.Match(resposta.ContentType ?? "", @"charset\s*=\s*""?([^"";\s]+)", RegexOptions.IgnoreCase);
                if (charset.Success)
                {
                    try
                    {
                        codificacao = Encoding.GetEncoding(charset.Groups[1].Value);
                    }
                    catch (ArgumentException)
                    {
                    }
                }
                using (StreamReader leitor = new StreamReader(corpo, codificacao))
                {
                    return leitor.ReadToEnd();
                }
            }
        }
    }
}
