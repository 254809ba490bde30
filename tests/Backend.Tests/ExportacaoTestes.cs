/*
 * Integration test for one pass of the scheduled export. It seeds four export documents that are
 * already due and runs the program's exportacao mode once. It then reads each schedule's status
 * row, joined to any stored file, to check the produced content, the file-sequence counter, how an
 * empty report is handled and the link-mode e-mail body. Horario writes every row of a document
 * under a single id, and Status later reads them back by that same id.
 */
using System;
using System.Text;
using Xunit;

namespace Backend.Tests
{
    /// <summary>One pass of the scheduled export (Servicos.exe exportacao): RPT through the Crystal stand-in, Renleren through its stand-in (stubs/Renleren).</summary>
    public class ExportacaoTestes
    {
        /// <summary>An export document due now (daily interval, every weekday), one e-mail destination, and its schedule's "titulo" parameter.</summary>
        private static void Horario(long id, int tipoExportacao, string url, string titulo, int modoEnvioAnexo = 1)
        {
            // idrelatorio reuses the document id, so an RPT document points at the
            // arquivo.relatorio row inserted with the same id. sequenciaarquivo starts at 0, so
            // the first run fills {SEQUENCIAARQUIVO} with 1 and stores the counter as 1. A null
            // url is sent as DBNull.
            Banco.Executar("INSERT INTO exportacaodocumento (id, descricao, dtinc, ativoinativo, grupo, empresa, filial, unidade, usuarioinclusao, cnpjcpfcodigo, tipoexportacao, "
                + "sequenciaarquivo, sequenciacliente, idrelatorio, nomearquivo, url, urltipoarquivogerado) VALUES (@p0, 'Exportação', now(), 1, 1, 1, 1, 1, 1, '12345678000199', @p1, 0, 0, @p0, "
                + "'Relatorio{SEQUENCIAARQUIVO}.pdf', @p2, 'csv')", id, tipoExportacao, (object)url ?? DBNull.Value);
            // The destination row shares the document id. The default attachment mode is 1, and
            // the link case passes 3. The subject and body carry the {NOMEARQUIVO} and {URL}
            // placeholders that the export fills in.
            Banco.Inserir("public.exportacaodocumento_destino", "id, idexportacaodocumento, dtinc, ativoinativo, tipo, emailmodoenvioanexo, emaildestinatario, emailassunto, emailtexto, wstipoclient",
                id, id, DateTime.Now, 1, 1, modoEnvioAnexo, "cliente@example.com", "Relatório {NOMEARQUIVO}", "Segue o relatório {URL}", 3);
            // The start time is one minute in the past and all seven weekday flags are 1, so the
            // schedule is due whenever the process runs.
            Banco.Inserir("public.exportacaodocumento_horario", "id, idexportacaodocumento, dtinc, ativoinativo, tipoexecucao, tiporepeticao, intervalohoraexecucao, segunda, terca, quarta, quinta, sexta, sabado, domingo",
                id, id, DateTime.Now.AddMinutes(-1), 1, 1, 3, 1, 1, 1, 1, 1, 1, 1, 1);
            // A parameter row is written only when a title is given, and its value is what the
            // report receives as titulo.
            if (titulo != null)
                Banco.Executar("INSERT INTO exportacaodocumento_horario_parametro (id, idexportacaodocumentohorario, descricao, dtinc, nomeparametro, valorparametro, tipoparametro) "
                    + "VALUES (@p0, @p0, 'Título', now(), 'titulo', @p1, 1)", id, titulo);
        }

        /// <summary>
        /// The column text is concatenated into the SQL, so callers pass fixed column names only.
        /// The LEFT JOINs keep the status row even when no file was exported, which is how the
        /// empty report yields DBNull.
        /// </summary>
        private static object Status(string coluna, long id)
        {
            return Banco.Consultar("SELECT " + coluna + " FROM exportacaodocumento_destino_horario_status s LEFT JOIN arquivo.exportacaoarquivo_arquivobinario e ON e.idexportacaoarquivo = s.idexportacaoarquivo "
                + "LEFT JOIN arquivo.arquivobinario a ON a.id = e.idarquivobinario WHERE s.idexportacaodocumentohorario = @p0", id);
        }

        [Fact]
        public void Os_horarios_vencidos_geram_o_arquivo_e_a_exportacao_e_o_relatorio_vazio_fica_so_no_status()
        {
            Servidor.Servir("stubs/Renleren", 8088);
            // A random multiple of ten leaves room for four consecutive ids. For example, 123456
            // gives rpt 1234560, renleren 1234561, vazio 1234562 and link 1234563.
            long rpt = new Random().Next(100000, 999999) * 10L, renleren = rpt + 1, vazio = rpt + 2, link = rpt + 3;
            Banco.Executar("INSERT INTO arquivo.relatorio (id, autor, tipodocumento, ediexportacao, dtinc, nomerelatorio) VALUES (@p0, 1, 1, 0, now(), 'Exportacao.rpt')", rpt);
            // The uploaded report content declares a titulo parameter, which the rpt schedule
            // fills with "Bom dia" plus its id.
            Banco.Executar("INSERT INTO arquivo.relatorio_upload (codigousuario, idrelatorio, sequencia, id, conteudoarquivo, dtinc, ativo) VALUES (1, @p0, 1, @p0, @p1, now(), 1)",
                rpt, Encoding.UTF8.GetBytes("PARAM titulo|Título\n"));
            Horario(rpt, 1, null, "Bom dia " + rpt);
            // The URL already carries _titulo=velho, yet the stored content asserted below holds
            // the schedule's title, so the schedule parameter takes precedence over the one in the
            // URL.
            Horario(renleren, 2, "http://127.0.0.1:8088/relatorio/Faturamento?cliente=7&_titulo=velho", "Boa tarde " + renleren);
            Horario(vazio, 2, "http://127.0.0.1:8088/relatorio/Vazio", null);
            // Attachment mode 3 makes this destination send a link instead of the file.
            Horario(link, 2, "http://127.0.0.1:8088/relatorio/Faturamento?cliente=9", null, 3);
            var ixlanor = Servidor.Servir("stubs/Ixlanor", 8089).TrimEnd('/');
            try
            {
                // The URLIXLANOR setting is scoped by the using block so it covers only this
                // process run.
                using (Banco.Parametro(41, "URLIXLANOR", ixlanor))
                    Assert.Equal(0, Servidor.Processo("exportacao"));

                Assert.Equal(2, Status("s.situacaoarquivo", rpt));
                Assert.Equal("cliente@example.com", Banco.Consultar("SELECT x.emaildestinatario FROM exportacaodocumento_destino_horario_status s JOIN arquivo.exportacaoarquivo x ON x.id = s.idexportacaoarquivo WHERE s.idexportacaodocumentohorario = @p0", rpt));
                // The RPT output is decoded as ISO-8859-1, while the URL-based output at the next
                // check is decoded as UTF-8.
                Assert.Contains("titulo = Bom dia " + rpt, Encoding.GetEncoding("ISO-8859-1").GetString((byte[])Status("a.conteudoarquivo", rpt)));
                // The sequence counter went from 0 to 1 after the one generated file.
                Assert.Equal(1L, Banco.Consultar("SELECT sequenciaarquivo FROM exportacaodocumento WHERE id = @p0", rpt));

                Assert.Equal(2, Status("s.situacaoarquivo", renleren));
                Assert.Equal("cliente = 7\r\ntitulo = Boa tarde " + renleren + "\r\n", Encoding.UTF8.GetString((byte[])Status("a.conteudoarquivo", renleren)));
                // The name takes its extension from urltipoarquivogerado (csv), not from the .pdf
                // in the template.
                Assert.Equal("Relatorio1.csv", Status("s.nomearquivo", renleren));

                // The empty report stays at situacaoarquivo 1 and has no exportacaoarquivo row.
                Assert.Equal(1, Status("s.situacaoarquivo", vazio));
                Assert.Equal(DBNull.Value, Status("s.idexportacaoarquivo", vazio));

                // the link mode sends the document's address through the crypto provider, which reads a JSON body
                Assert.StartsWith("Segue o relatório " + ixlanor + "/web/u/", (string)Banco.Consultar("SELECT x.emailconteudo FROM exportacaodocumento_destino_horario_status s "
                    + "JOIN arquivo.exportacaoarquivo x ON x.id = s.idexportacaoarquivo WHERE s.idexportacaodocumentohorario = @p0", link));
            }
            finally
            {
                // The finally block deactivates all four schedules even when an assertion failed,
                // so later export runs do not pick them up again.
                Banco.Executar("UPDATE exportacaodocumento_horario SET ativoinativo = 2, dtinativo = now() WHERE id IN (@p0, @p1, @p2, @p3)", rpt, renleren, vazio, link);
            }
        }
    }
}
