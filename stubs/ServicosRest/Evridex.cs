// Stand-in for Evridex's document API (REST; not to be had here), with only the call
// BLL.DocumentoEmitidoTerceiro.WebServiceEvridex.conexao makes for job 25: POST consultaDocumentosPorData with
// {"data": "yyyyMMdd"} and the headers client_id (the filial's CNPJ) and client_secret. It answers
// {"success", "message", "documentos"}: the XML of each document of App_Data/Evridex whose emission date (dhEmi or dEmi)
// is that day and that names the client's CNPJ; a call without client_id or client_secret is refused (401), a date it
// can't read gets success false.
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
            if (string.IsNullOrEmpty(cliente) || string.IsNullOrEmpty(contexto.Request.Headers["client_secret"]))
            {
                Responder(contexto, 401, new { success = false, message = "client_id e client_secret obrigatórios." });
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
            var documentos = Directory.GetFiles(Dados("Evridex"), "*.xml").OrderBy(a => a).Select(File.ReadAllText)
                .Where(x => Regex.Match(x, @"<(dhEmi|dEmi)>(?<dia>\d{4}-\d{2}-\d{2})").Groups["dia"].Value == data.ToString("yyyy-MM-dd")
                    && x.Contains("<CNPJ>" + cliente + "</CNPJ>"))
                .ToList();
            Responder(contexto, 200, new { success = true, message = documentos.Count + " documento(s) de " + data.ToString("dd/MM/yyyy") + ".", documentos });
        }
    }
}
