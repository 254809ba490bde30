// Stand-in for the maker's Util library (not served here), written from its callers:
// downloads a URL (HTTP GET) into memory with the file name the server gives.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;

namespace Util
{
    /// <summary>Arquivo baixado por WebPage.get.</summary>
    public class ArquivoBaixado
    {
        /// <summary>Nome do Content-Disposition, senão o último segmento da URL; com extensão pelo Content-Type quando falta.</summary>
        public string nomeArquivo { get; set; }

        /// <summary>Conteúdo da resposta, posicionado no início.</summary>
        public MemoryStream conteudoArquivo { get; set; }
    }

    public static class WebPage
    {
        // Relatórios gerados sob demanda podem demorar: 10 minutos.
        private const int tempoLimiteMs = 10 * 60 * 1000;

        private static readonly Dictionary<string, string> extensaoPorTipo = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "application/pdf", ".pdf" },
            { "application/xml", ".xml" },
            { "text/xml", ".xml" },
            { "text/csv", ".csv" },
            { "text/plain", ".txt" },
            { "text/html", ".html" },
            { "application/json", ".json" },
            { "application/zip", ".zip" },
            { "application/x-zip-compressed", ".zip" },
            { "application/vnd.ms-excel", ".xls" },
            { "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", ".xlsx" },
            { "application/msword", ".doc" },
            { "application/vnd.openxmlformats-officedocument.wordprocessingml.document", ".docx" },
            { "image/png", ".png" },
            { "image/jpeg", ".jpg" }
        };

        /// <summary>GET na URL. Falhas de rede e respostas HTTP de erro chegam como WebException (os chamadores tratam o Status).</summary>
        public static ArquivoBaixado get(string url)
        {
            HttpWebRequest requisicao = (HttpWebRequest)WebRequest.Create(url);
            requisicao.Method = "GET";
            requisicao.AllowAutoRedirect = true;
            requisicao.Timeout = tempoLimiteMs;
            requisicao.ReadWriteTimeout = tempoLimiteMs;

            using (HttpWebResponse resposta = (HttpWebResponse)requisicao.GetResponse())
            {
                MemoryStream conteudo = new MemoryStream();
                using (Stream corpo = resposta.GetResponseStream())
                {
                    if (corpo != null)
                        corpo.CopyTo(conteudo);
                }
                conteudo.Position = 0;

                return new ArquivoBaixado
                {
                    nomeArquivo = nomeDaResposta(resposta),
                    conteudoArquivo = conteudo
                };
            }
        }

        private static string nomeDaResposta(HttpWebResponse resposta)
        {
            string nome = nomeDoContentDisposition(resposta.Headers["Content-Disposition"]);

            if (string.IsNullOrEmpty(nome) && resposta.ResponseUri != null)
                nome = Uri.UnescapeDataString(Path.GetFileName(resposta.ResponseUri.AbsolutePath) ?? "");

            if (string.IsNullOrEmpty(nome))
                nome = "arquivo";

            if (string.IsNullOrEmpty(Path.GetExtension(nome)))
            {
                string tipo = (resposta.ContentType ?? "").Split(';')[0].Trim();
                string extensao;
                if (extensaoPorTipo.TryGetValue(tipo, out extensao))
                    nome += extensao;
            }
            return nome;
        }

        private static string nomeDoContentDisposition(string cabecalho)
        {
            if (string.IsNullOrEmpty(cabecalho))
                return null;

            // filename*=UTF-8''nome%20codificado (RFC 5987) tem preferência sobre filename=.
            Match estendido = Regex.Match(cabecalho, @"filename\*\s*=\s*([^']*)'[^']*'([^;]+)", RegexOptions.IgnoreCase);
            if (estendido.Success)
            {
                try
                {
                    return Path.GetFileName(Uri.UnescapeDataString(estendido.Groups[2].Value.Trim()));
                }
                catch (ArgumentException)
                {
                }
            }

            Match simples = Regex.Match(cabecalho, @"filename\s*=\s*(""(?<nome>[^""]*)""|(?<nome>[^;]+))", RegexOptions.IgnoreCase);
            if (simples.Success)
            {
                string nome = simples.Groups["nome"].Value.Trim();
                try
                {
                    return Path.GetFileName(nome.Replace('\\', '/').Substring(nome.Replace('\\', '/').LastIndexOf('/') + 1));
                }
                catch (ArgumentException)
                {
                    return null;
                }
            }
            return null;
        }
    }
}
