// Stand-in for EvneRa's pickup API (REST; not to be had here), with only the call ObroMex.EvneRa.TransmitirWS makes
// for EnviarColeta: POST coleta with {"coleta": {...}}. Each pickup it takes gets its own protocol, answered with the pickup
// as received ({"protocolo", "coleta"}); a pickup without its key, carrier, number or date, or one already received
// (same key), is refused with 400 and {"erros": [{"codigo", "descricao"}]}. The pickups are kept while the app runs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace ServicosRest
{
    public class EvneRa : Servico
    {
        private static readonly Dictionary<string, string> protocolos = new Dictionary<string, string>();
        private static long ultimo = long.Parse(DateTime.Now.ToString("yyMMddHHmmss")) * 10000;

        protected override void Atender(HttpContext contexto, string[] partes)
        {
            if (partes.Length != 1 || partes[0] != "coleta" || contexto.Request.HttpMethod != "POST")
            {
                Responder(contexto, 404, new { erros = new[] { new { codigo = "404", descricao = "Recurso não encontrado." } } });
                return;
            }
            var envio = Ler<Dictionary<string, Dictionary<string, object>>>(contexto);
            Dictionary<string, object> coleta = null;
            if (envio == null || !envio.TryGetValue("coleta", out coleta) || coleta == null)
                coleta = new Dictionary<string, object>();
            var erros = new[] { "chaveDocumentos", "cnpjTransportadora", "numeroPedidoColeta", "dataColeta" }
                .Where(c => !coleta.ContainsKey(c) || string.IsNullOrEmpty(coleta[c] as string))
                .Select(c => new { codigo = "E01", descricao = "Campo " + c + " não informado." }).ToList();
            lock (protocolos)
            {
                string protocolo;
                if (erros.Count == 0 && protocolos.TryGetValue((string)coleta["chaveDocumentos"], out protocolo))
                    erros.Add(new { codigo = "E02", descricao = "Coleta " + coleta["chaveDocumentos"] + " já recebida com o protocolo " + protocolo + "." });
                if (erros.Count > 0)
                {
                    Responder(contexto, 400, new { erros });
                    return;
                }
                protocolo = (++ultimo).ToString();
                protocolos[(string)coleta["chaveDocumentos"]] = protocolo;
                Responder(contexto, 200, new { protocolo, coleta });
            }
        }
    }
}
