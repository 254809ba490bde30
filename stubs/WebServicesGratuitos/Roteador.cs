// Stand-in for the outside REST services the registration look-ups and maps call, one ASP.NET app on 127.0.0.1:
// ReceitaWS (GET /v1/cnpj/{cnpj}/, WebServicesGratuitos.Cadastros at appSettings URLRECEITAWS), ViaCEP
// (GET /ws/{cep}/json/, ViaCEPWS at appSettings URLVIACEP) and Google Maps Geocoding (/maps/api/geocode/xml) and
// Directions (/maps/api/directions/json) at the URLs of manutencao.googleapigeocode. Each answers from its own data
// file in dados/; this handler hands each request to the service its path names.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WebServicesGratuitos
{
    public class Roteador : IHttpHandler
    {
        public bool IsReusable { get { return true; } }

        public void ProcessRequest(HttpContext contexto)
        {
            var caminho = contexto.Request.Path;
            if (caminho.StartsWith("/v1/cnpj/"))
                ReceitaWS.Responder(contexto);
            else if (caminho.StartsWith("/ws/"))
                ViaCEP.Responder(contexto);
            else if (caminho.StartsWith("/maps/api/geocode/"))
                Google.Geocodificar(contexto);
            else if (caminho.StartsWith("/maps/api/directions/"))
                Google.Direcoes(contexto);
            else
                contexto.Response.StatusCode = 404;
        }

        public static JToken Dados(string arquivo)
        {
            return JToken.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dados", arquivo)));
        }

        public static void Json(HttpContext contexto, object resposta)
        {
            contexto.Response.ContentType = "application/json; charset=utf-8";
            contexto.Response.Write(JsonConvert.SerializeObject(resposta, Formatting.Indented));
        }

        /// <summary>Upper case without accents.</summary>
        public static string Normalizar(string texto)
        {
            return new string((texto ?? "").Normalize(NormalizationForm.FormD)
                .Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark).ToArray()).ToUpperInvariant();
        }

        /// <summary>The path segment after the prefix, digits only.</summary>
        public static string Digitos(HttpContext contexto, string prefixo)
        {
            return new string(contexto.Request.Path.Substring(prefixo.Length).Split('/')[0].Where(char.IsDigit).ToArray());
        }
    }

    /// <summary>ReceitaWS: the company of the CNPJ in dados/receitaws.json, in ReceitaWS' form (status OK and the date of
    /// the answer); status ERROR with its message when the CNPJ's check digits are wrong or the registry lacks it.</summary>
    public static class ReceitaWS
    {
        public static void Responder(HttpContext contexto)
        {
            var cnpj = Roteador.Digitos(contexto, "/v1/cnpj/");
            var empresa = Roteador.Dados("receitaws.json").FirstOrDefault(e => new string(((string)e["cnpj"]).Where(char.IsDigit).ToArray()) == cnpj) as JObject;
            if (!CnpjValido(cnpj))
                Roteador.Json(contexto, new { status = "ERROR", message = "CNPJ inválido" });
            else if (empresa == null)
                Roteador.Json(contexto, new { status = "ERROR", message = "CNPJ rejeitado pela Receita Federal" });
            else
            {
                empresa["status"] = "OK";
                empresa["ultima_atualizacao"] = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fffZ");
                Roteador.Json(contexto, empresa);
            }
        }

        private static bool CnpjValido(string cnpj)
        {
            if (cnpj.Length != 14 || cnpj.Distinct().Count() == 1)
                return false;
            Func<int, int> digito = n =>
            {
                int soma = 0;
                for (int i = 0; i < n; i++)
                    soma += (cnpj[i] - '0') * ((n - i - 1) % 8 + 2);
                return soma % 11 < 2 ? 0 : 11 - soma % 11;
            };
            return digito(12) == cnpj[12] - '0' && digito(13) == cnpj[13] - '0';
        }
    }

    /// <summary>ViaCEP: the address of the CEP in dados/viacep.json; {"erro": true} when it has none, HTTP 400 when
    /// the CEP is not eight digits.</summary>
    public static class ViaCEP
    {
        public static void Responder(HttpContext contexto)
        {
            var segmento = contexto.Request.Path.Substring("/ws/".Length).Split('/')[0];
            var cep = Roteador.Digitos(contexto, "/ws/");
            if (cep.Length != 8 || segmento.Replace("-", "") != cep)
            {
                contexto.Response.StatusCode = 400;
                contexto.Response.Write("<h3>Verifique a sua URL (Bad Request)</h3>");
                return;
            }
            var endereco = Roteador.Dados("viacep.json").FirstOrDefault(e => ((string)e["cep"]).Replace("-", "") == cep);
            Roteador.Json(contexto, endereco ?? (object)new { erro = true });
        }
    }
}
