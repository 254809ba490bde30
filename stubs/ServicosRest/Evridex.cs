// Stand-in for Evridex's document API (REST; not to be had here), with only the call
// BLL.DocumentoEmitidoTerceiro.WebServiceEvridex.conexao makes: POST consultaDocumentosPorData with
// {"data": "yyyyMMdd"} and the headers client_id (the filial's CNPJ) and client_secret (the company's token). It answers
// {"success", "message"}: for a client of App_Data/Evridex/clientes.txt, success and a message naming the client, the day
// and how many documents of App_Data/Evridex (emission date dhEmi or dEmi that day, naming the client's CNPJ) it holds;
// an unknown client_id/client_secret, or a date it can't read, gets success false and the reason.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;

namespace ServicosRest
{
    public class Evridex : Servico
    {
        protected override void Atender(HttpContext contexto, string[] partes)
        {
            if (partes.Length != 1 || partes[0] != "consultaDocumentosPorData" || contexto.Request.HttpMethod != "POST")
            {
                Responder(contexto, 404, new { success = false, message = "Recurso não encontrado." });
                return;
            }
            var cliente = contexto.Request.Headers["client_id"];
            if (!Linhas("Evridex/clientes.txt").Any(c => c[0] == cliente && c.Length > 1 && c[1] == contexto.Request.Headers["client_secret"]))
            {
                Responder(contexto, 200, new { success = false, message = "Cliente não autorizado: client_id " + cliente + " ou client_secret inválido." });
                return;
            }
            var envio = Ler<System.Collections.Generic.Dictionary<string, string>>(contexto);
            DateTime data;
            string texto = null;
            if (envio == null || !envio.TryGetValue("data", out texto)
                || !DateTime.TryParseExact(texto, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out data))
            {
                Responder(contexto, 200, new { success = false, message = "Data inválida: " + texto + " (formato yyyyMMdd)." });
                return;
            }
            var documentos = Directory.GetFiles(Dados("Evridex"), "*.xml").Select(File.ReadAllText)
                .Count(x => Regex.Match(x, @"<(dhEmi|dEmi)>(?<dia>\d{4}-\d{2}-\d{2})").Groups["dia"].Value == data.ToString("yyyy-MM-dd")
                    && x.Contains("<CNPJ>" + cliente + "</CNPJ>"));
            Responder(contexto, 200, new { success = true, message = "Cliente " + cliente + ": " + documentos + " documento(s) de " + data.ToString("dd/MM/yyyy") + "." });
        }
    }
}
