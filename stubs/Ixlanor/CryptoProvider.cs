// Stand-in for Ixlanor's crypto provider (the portal's web/services/cryptoprovider.svc/rest/, not to be had here),
// written from its callers (BLL GeracaoEmailOcorrencia.gravaArquivoExportacao and ElleRexDocumento.ExecutaExportacao):
// POST EncryptUrl with the JSON body {"url":"<link>"} answers {"absoluteUrl": ...}, the address of this server under web/u/
// followed by the link in base64url, a reversible encoding, so the answer still names its target.
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace Ixlanor
{
    public class CryptoProvider : IHttpHandler
    {
        public bool IsReusable { get { return true; } }

        public void ProcessRequest(HttpContext contexto)
        {
            var pedido = contexto.Request;
            var resposta = contexto.Response;
            if (!pedido.Path.EndsWith("/cryptoprovider.svc/rest/EncryptUrl", StringComparison.OrdinalIgnoreCase))
            {
                resposta.StatusCode = 404;
                resposta.Write("Endpoint not found.");
                return;
            }
            string corpo;
            using (var leitor = new System.IO.StreamReader(pedido.InputStream, Encoding.UTF8))
                corpo = leitor.ReadToEnd();
            var url = Regex.Match(corpo, "^\\s*\\{\\s*\"url\"\\s*:\\s*\"(.*?)\"\\s*\\}\\s*$", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            if (!url.Success || url.Groups[1].Value.Length == 0)
            {
                resposta.StatusCode = 400;
                resposta.Write("url não informada");
                return;
            }
            var codigo = Convert.ToBase64String(Encoding.UTF8.GetBytes(url.Groups[1].Value)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
            resposta.ContentType = "application/json; charset=utf-8";
            resposta.Write("{\"absoluteUrl\":\"" + pedido.Url.GetLeftPart(UriPartial.Authority) + "/web/u/" + codigo + "\"}");
        }
    }
}
