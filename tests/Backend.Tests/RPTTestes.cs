/*
 * Drives RPT.svc with JSON and RPT.asmx with SOAP against reports seeded by the Relatorio helper.
 * It checks the stored parameter defaults, the PDF text and the Base64 files returned for each
 * report.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Backend.Tests
{
    /// <summary>Report parameters and printing: RPT.svc (SolreZo) and RPT.asmx (ObroMex), through the host and the Crystal stand-in.</summary>
    public class RPTTestes
    {
        /// <summary>
        /// Writes a paper type, a report and its upload, all sharing one random id, and returns
        /// that id. The upload content is the given parameter lines. The 1000 by 800 paper type is
        /// always inserted, but the report references it only when papelCustomizado is true;
        /// otherwise tipopapelimpressora is NULL.
        /// </summary>
        private static long Relatorio(string linhas, bool papelCustomizado)
        {
            long id = new Random().Next(100000, 999999);
            Banco.Executar("INSERT INTO arquivo.tipopapelimpressora (id, dtinc, dtalt, usuarioinclusao, customizado, altura, largura, nome) VALUES (@p0, now(), now(), 1, 1, 1000, 800, 'Etiqueta')", (int)id);
            Banco.Executar("INSERT INTO arquivo.relatorio (id, autor, tipodocumento, ediexportacao, dtinc, nomerelatorio, tipopapelimpressora) VALUES (@p0, 1, 1, 0, now(), 'Teste.rpt', @p1)",
                id, papelCustomizado ? (object)(int)id : DBNull.Value);
            Banco.Executar("INSERT INTO arquivo.relatorio_upload (codigousuario, idrelatorio, sequencia, id, conteudoarquivo, dtinc, ativo) VALUES (1, @p0, 1, @p0, @p1, now(), 1)",
                id, Encoding.UTF8.GetBytes(linhas));
            return id;
        }

        [Fact]
        public void RPT_svc_grava_os_parametros_e_baixa_o_PDF_em_papel_customizado()
        {
            // Two parameter lines. The numero line carries extra fields, and the test expects its
            // stored default to be 2.
            var id = Relatorio("PARAM titulo|Título\nPARAM numero|Número|0|1;2|2\n", true);
            // The same id is used for both path segments.
            var gravados = Servidor.Chamar("GET", Servidor.SolreZo + "RPT.svc/gravaParametros/" + id + "/" + id);
            Assert.Contains("Parâmetro 2: numero", gravados.Corpo);
            Assert.Equal("2", Banco.Consultar("SELECT valordefault FROM arquivo.relatorio_upload_parametro WHERE idrelatorioupload = @p0 AND nomeparametro = 'numero'", id));

            var pdf = Servidor.Chamar("POST", Servidor.SolreZo + "RPT.svc/download", "{\"rpts\":[{\"idRelatorioUpload\":" + id
                + ",\"tipoArquivo\":2,\"nomeArquivoPDF\":\"t.pdf\",\"parametros\":[{\"nome\":\"titulo\",\"valor\":\"Bom dia\"}]}]}");
            Assert.StartsWith("%PDF", pdf.Corpo);
            Assert.Contains("titulo = Bom dia", pdf.Corpo);
            // Id 1 lies below the 100000–999999 range Relatorio draws from, so it is not one of
            // this test's reports, and the reply says not found.
            Assert.Contains("não encontrado", Servidor.Chamar("POST", Servidor.SolreZo + "RPT.svc/imprimir", "{\"rpts\":[{\"idRelatorioUpload\":1}]}").Corpo);
        }

        [Fact]
        public void RPT_asmx_Impressao_gera_o_arquivo_de_cada_relatorio_pedido()
        {
            // Two reports in one request, each asked for as CSV with a single parameter.
            var envelope = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                + "<Impressao xmlns=\"http://tempuri.org/\"><solicitacaoImpressao><rpts>" + Csv(Relatorio("PARAM grupo|Grupo|0\n", false), "grupo", "42")
                + Csv(Relatorio("PARAM placa|Placa\n", false), "placa", "XYZ9K88") + "</rpts><retornarArquivo>true</retornarArquivo></solicitacaoImpressao></Impressao></soap:Body></soap:Envelope>";
            var resposta = Servidor.Chamar("POST", Servidor.ObroMex + "RPT.asmx", envelope, "text/xml; charset=utf-8", acaoSoap: "\"http://tempuri.org/Impressao\"");
            // Each arquivoGerado is Base64. Decoded and trimmed, the values come back as the
            // parameter values, in request order.
            Assert.Equal(new[] { "42", "XYZ9K88" }, Regex.Matches(resposta.Corpo, "<arquivoGerado>(.*?)</arquivoGerado>").Cast<Match>()
                .Select(m => Encoding.UTF8.GetString(Convert.FromBase64String(m.Groups[1].Value)).Trim()));
        }

        /// <summary>
        /// Builds one RPT element asking for a CSV with one named parameter. idRelatorio is 0, and
        /// the report is chosen by idRelatorioUpload.
        /// </summary>
        private static string Csv(long relatorio, string parametro, string valor)
        {
            return "<RPT><idRelatorio>0</idRelatorio><idRelatorioUpload>" + relatorio + "</idRelatorioUpload><tipoArquivo>CSV</tipoArquivo><nomeArquivoPDF>t.csv</nomeArquivoPDF>"
                + "<parametros><Parametro><nome>" + parametro + "</nome><valor>" + valor + "</valor></Parametro></parametros></RPT>";
        }
    }
}
