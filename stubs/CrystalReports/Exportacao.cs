// Stand-in for SAP Crystal Reports for .NET (not served here): what the stand-in's export writes, since nothing
// is rendered. PDF: a small valid PDF 1.4 (one A4 page, Helvetica, WinAnsiEncoding) listing the report name and
// the parameter values set, built byte by byte here. CSV: one record with the parameter values set, in order.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    internal static class Exportacao
    {
        private const int larguraPagina = 595;
        private const int alturaPagina = 842;
        private const int margem = 50;
        private const int entrelinha = 14;
        private const int caracteresPorLinha = 90;

        /// <summary>
        /// Um registro: cada valor (null vira vazio) entre o Delimiter, com o Delimiter interno dobrado, separados
        /// por SeparatorText e terminado por CRLF; em UTF-8 sem BOM.
        /// </summary>
        public static byte[] GerarCsv(IList<KeyValuePair<string, object>> valores, CharacterSeparatedValuesFormatOptions opcoes)
        {
            string delimitador = opcoes.Delimiter ?? string.Empty;
            string separador = opcoes.SeparatorText ?? string.Empty;
            var texto = new StringBuilder();
            for (int i = 0; i < valores.Count; i++)
            {
                if (i > 0)
                {
                    texto.Append(separador);
                }
                string valor = textoValor(valores[i].Value);
                if (delimitador.Length > 0)
                {
                    texto.Append(delimitador).Append(valor.Replace(delimitador, delimitador + delimitador)).Append(delimitador);
                }
                else
                {
                    texto.Append(valor);
                }
            }
            texto.Append("\r\n");
            return new UTF8Encoding(false).GetBytes(texto.ToString());
        }

        /// <summary>Uma página: "Relatório: nome", depois uma linha "nome = valor" por parâmetro definido.</summary>
        public static byte[] GerarPdf(string nomeRelatorio, IList<KeyValuePair<string, object>> valores)
        {
            var linhas = new List<string>();
            linhas.Add("Parâmetros:");
            if (valores.Count == 0)
            {
                linhas.Add("  (nenhum parâmetro definido)");
            }
            foreach (var valor in valores)
            {
                linhas.AddRange(quebraLinha("  " + valor.Key + " = " + textoValor(valor.Value)));
            }

            // Crystal's PDF export runs a long report onto as many pages as it needs, but this
            // stub keeps to one page. Past maximoLinhas lines it keeps the first maximoLinhas − 1
            // and ends with a count of the dropped ones. With these constants, maximoLinhas is
            // (842 − 100 − 28) / 14 = 51, so 60 lines become 50 kept lines plus "  ... (mais 10
            // linha(s))".
            int maximoLinhas = (alturaPagina - 2 * margem - 2 * entrelinha) / entrelinha;
            if (linhas.Count > maximoLinhas)
            {
                int restantes = linhas.Count - (maximoLinhas - 1);
                linhas.RemoveRange(maximoLinhas - 1, linhas.Count - (maximoLinhas - 1));
                linhas.Add(string.Format(CultureInfo.InvariantCulture, "  ... (mais {0} linha(s))", restantes));
            }

            var conteudo = new StringBuilder();
            int topo = alturaPagina - margem;
            conteudo.Append("BT /F1 14 Tf ").Append(margem).Append(' ').Append(topo).Append(" Td ")
                .Append(literal("Relatório: " + (nomeRelatorio ?? string.Empty))).Append(" Tj ET\n");
            conteudo.Append("BT /F1 10 Tf ").Append(entrelinha).Append(" TL ").Append(margem).Append(' ')
                .Append(topo - 2 * entrelinha).Append(" Td\n");
            for (int i = 0; i < linhas.Count; i++)
            {
                conteudo.Append(literal(linhas[i])).Append(i == 0 ? " Tj\n" : " '\n");
            }
            conteudo.Append("ET\n");
            byte[] fluxo = bytesLatin1(conteudo.ToString());

            var objetos = new List<byte[]>();
            objetos.Add(bytesLatin1("<< /Type /Catalog /Pages 2 0 R >>"));
            objetos.Add(bytesLatin1("<< /Type /Pages /Kids [3 0 R] /Count 1 >>"));
            objetos.Add(bytesLatin1(string.Format(CultureInfo.InvariantCulture,
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0} {1}] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                larguraPagina, alturaPagina)));
            objetos.Add(bytesLatin1("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"));
            using (var corpo = new MemoryStream())
            {
                escreve(corpo, "<< /Length " + fluxo.Length.ToString(CultureInfo.InvariantCulture) + " >>\nstream\n");
                corpo.Write(fluxo, 0, fluxo.Length);
                escreve(corpo, "\nendstream");
                objetos.Add(corpo.ToArray());
            }
            objetos.Add(bytesLatin1("<< /Title " + literal(nomeRelatorio ?? string.Empty)
                + " /Producer (Substituto do Crystal Reports) >>"));

            using (var pdf = new MemoryStream())
            {
                escreve(pdf, "%PDF-1.4\n");
                pdf.Write(new byte[] { (byte)'%', 0xE2, 0xE3, 0xCF, 0xD3, (byte)'\n' }, 0, 6);
                var posicoes = new List<long>();
                for (int i = 0; i < objetos.Count; i++)
                {
                    posicoes.Add(pdf.Position);
                    escreve(pdf, (i + 1).ToString(CultureInfo.InvariantCulture) + " 0 obj\n");
                    pdf.Write(objetos[i], 0, objetos[i].Length);
                    escreve(pdf, "\nendobj\n");
                }
                long inicioXref = pdf.Position;
                var xref = new StringBuilder();
                xref.Append("xref\n0 ").Append(objetos.Count + 1).Append('\n');
                xref.Append("0000000000 65535 f \n");
                foreach (long posicao in posicoes)
                {
                    xref.Append(posicao.ToString("D10", CultureInfo.InvariantCulture)).Append(" 00000 n \n");
                }
                xref.Append("trailer\n<< /Size ").Append(objetos.Count + 1).Append(" /Root 1 0 R /Info ")
                    .Append(objetos.Count).Append(" 0 R >>\nstartxref\n")
                    .Append(inicioXref.ToString(CultureInfo.InvariantCulture)).Append("\n%%EOF\n");
                escreve(pdf, xref.ToString());
                return pdf.ToArray();
            }
        }

        private static string textoValor(object valor)
        {
            return valor == null ? string.Empty : Convert.ToString(valor, CultureInfo.InvariantCulture);
        }

        private static IEnumerable<string> quebraLinha(string linha)
        {
            linha = linha.Replace("\r\n", " ").Replace('\n', ' ').Replace('\r', ' ');
            while (linha.Length > caracteresPorLinha)
            {
                yield return linha.Substring(0, caracteresPorLinha);
                linha = "    " + linha.Substring(caracteresPorLinha);
            }
            yield return linha;
        }

        /// <summary>Uma string literal de PDF: parênteses e barra escapados; fora de Latin-1 (e controles) vira '?'.</summary>
        private static string literal(string texto)
        {
            var resultado = new StringBuilder("(");
            foreach (char c in texto)
            {
                if (c == '(' || c == ')' || c == '\\')
                {
                    resultado.Append('\\').Append(c);
                }
                else if (c < 0x20 || (c >= 0x7F && c < 0xA0) || c > 0xFF)
                {
                    resultado.Append('?');
                }
                else
                {
                    resultado.Append(c);
                }
            }
            return resultado.Append(')').ToString();
        }

        private static byte[] bytesLatin1(string texto)
        {
            var bytes = new byte[texto.Length];
            for (int i = 0; i < texto.Length; i++)
            {
                bytes[i] = texto[i] <= 0xFF ? (byte)texto[i] : (byte)'?';
            }
            return bytes;
        }

        private static void escreve(Stream destino, string texto)
        {
            byte[] bytes = bytesLatin1(texto);
            destino.Write(bytes, 0, bytes.Length);
        }
    }
}
