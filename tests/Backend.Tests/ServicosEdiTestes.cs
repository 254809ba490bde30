/*
 * Fills the database with EDI import and automatic-export settings keyed on a random n, runs one
 * pass of the importacaoedi or ediautomatico process through Servidor.Processo, then reads back
 * the rows, stored files and log that the pass left. Each test gives every case its own schedule,
 * so one failing case can be checked beside the ones that succeed. Each test's finally block
 * switches its schedules off.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace Backend.Tests
{
    /// <summary>One pass of the scheduled EDI processes, run as the README says (Servicos.exe importacaoedi / ediautomatico).</summary>
    public class ServicosEdiTestes
    {
        /// <summary>
        /// Random.Next excludes its upper bound, so n falls in 300000..699989. xUnit creates a new
        /// instance for each test, so each test gets its own n for its ids, folders and file names.
        /// </summary>
        private readonly int n = new Random().Next(300000, 699990);

        /// <summary>
        /// Creates the folder under the temp path, or reuses it if it already exists, named nome
        /// followed by n (for example extrato345678), and does not delete it afterwards.
        /// </summary>
        private string Pasta(string nome)
        {
            var pasta = Path.Combine(Path.GetTempPath(), nome + n);
            Directory.CreateDirectory(pasta);
            return pasta;
        }

        [Fact]
        public void ImportacaoEdi_importa_os_arquivos_de_cada_agendamento_e_processa_os_CTF()
        {
            // D9 pads n to nine digits (345678 becomes 000345678), so the key keeps the same
            // length for any n. The same key goes into the conhecimento row and names the PDF in
            // the comprovante folder.
            var chave = "3524061234567800019957001" + n.ToString("D9") + "1000000010";
            // Layout n splits values on ';'. Each CSV has a header line and data lines, and the
            // later count of 2 rows for the first file shows that the header line is not loaded.
            Banco.Executar("INSERT INTO public.editipo (grupo, empresa, codigo, dtinc, tipo, descricao, versao, ativoinativo, numeroenderecocamposeparado, "
                + "estruturadados, removercabecalho, delimitadorvalores, arquivoestruturado) VALUES (1, 1, @p0, now(), 'EXTR', 'Extrato', '1', 1, 0, 2, 1, ';', 0)", n);
            Banco.Executar("INSERT INTO public.editipo_registro (grupo, empresa, codigo, sequencia, codigoregistro, dtinc, descricao, tiporegistro) VALUES (1, 1, @p0, 1, '1', now(), 'Lançamento', 1)", n);
            Banco.Executar("INSERT INTO public.editipo_registro_campo (grupo, empresa, codigo, numerocampo, sequencia, dtinc, descricao, tamanho, tipocampo, obrigatorio, "
                + "tipocamposql, identificadorregistro) VALUES (1, 1, @p0, 1, 1, now(), 'Tipo', 1, 'A', 0, 3, 1), (1, 1, @p0, 2, 1, now(), 'Histórico', 60, 'A', 1, 3, 0)", n);
            // import n maps the layout's field to a column; import n + 1 (same layout) has no field map: the harmless mistake
            Banco.Executar("INSERT INTO public.importacaoedi (id, descricao, dtinc, grupo, empresa, codigoeditipo, usuarioinclusao, gerartabelaarquivoediimportado, "
                + "gravarsequenceregistroprincipal) VALUES (@p0, 'Extrato', now(), 1, 1, @p0, 1, 1, 0), (@p0 + 1, 'Sem estrutura', now(), 1, 1, @p0, 1, 1, 0)", n);
            // Only import n gets a quebra and a field-to-column map. Import n + 1 gets neither,
            // which produces the error expected for the third schedule.
            Banco.Executar("INSERT INTO public.importacaoedi_quebra (id, grupo, empresa, editipo, editipo_registro, tabelanome, ordem, idimportacaoedi) "
                + "VALUES (@p0, 1, 1, @p0, 1, 'arquivoedi_extratobancario', 1, @p0)", n);
            Banco.Executar("INSERT INTO public.importacaoedi_campo_tabela (id, grupo, empresa, editipo, editipo_registro, sequenciacampo, camponome, tabelanome, tipocampo, "
                + "tipooperacao, idimportacaoedi, ordemquebra, utilizarquebraespecifica) VALUES (@p0, 1, 1, @p0, 1, 2, 'historico', 'arquivoedi_extratobancario', 3, 0, @p0, 1, 0)", n);
            Banco.Inserir("public.conhecimento", "grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, tipodocumento, chaveacessocte, codigousuario", 1, 1, 1, 1, 0, 1, n, 57, chave, 1);
            // three schedules: a generic import (Generica), delivery proofs (Comprovante), the generic import without field map
            var pastas = new[] { Pasta("extrato"), Pasta("comprovante"), Pasta("semestrutura") };
            // Each tuple is (offset, tipoimportacao, import id). The offset picks the folder and
            // gives schedule ids n, n + 1 and n + 2 (for example 345678 to 345680), which the
            // processado lookup and the cleanup both use.
            foreach (var (i, tipo, importacao) in new[] { (0, 1, n), (1, 8, n), (2, 1, n + 1) })
            {
                Banco.Executar("INSERT INTO arquivo.ediimportacao (id, dtinc, ativo, grupo, empresa, filial, unidade, codigoedi, usuarioinclusao, tipoimportacao, tipo, descricao, "
                    + "emailutilizarssl, emailmantercopia, diretorioorigem, validarnomearquivo, utilizaarquivoimportacao, idimportacaoedi) "
                    + "VALUES (@p0, now(), 1, 1, 1, 1, 1, @p1, 1, @p2, 2, 'teste', 2, 2, @p3, 2, 2, @p4)", (long)n + i, n, tipo, pastas[i], (long)importacao);
                // The horario reuses the schedule's id and sets all seven day columns to 1, so no
                // weekday is left out.
                Banco.Executar("INSERT INTO arquivo.ediimportacao_horario (id, idediimportacao, tipoexecucao, tiporepeticao, dtinc, segunda, ativo, terca, quarta, quinta, sexta, "
                    + "sabado, domingo) VALUES (@p0, @p0, 1, 1, now(), 1, 1, 1, 1, 1, 1, 1, 1)", (long)n + i);
            }
            File.WriteAllText(Path.Combine(pastas[0], "extrato" + n + ".csv"), "tipo;historico\n1;TARIFA\n1;TED RECEBIDA\n");
            File.WriteAllText(Path.Combine(pastas[1], chave + ".pdf"), "%PDF-1.4 comprovante");
            File.WriteAllText(Path.Combine(pastas[2], "semestrutura" + n + ".csv"), "tipo;historico\n1;TARIFA\n");
            // A CTF pre-note with status 1 and one item worth 25. After the pass, the test expects
            // status 2 and a notafiscalsimples for the same fornecedor.
            Banco.Executar("INSERT INTO public.pre_notafiscalsimples (id, dtinc, fornecedor, valortotal, status, tiponotafiscal, executandoimportacao, tipo, grupo, empresa, filial, "
                + "unidade, diferenciadorsequencia, numero) VALUES (@p0, now(), @p1, 25, 1, 1, 2, 3, 1, 1, 1, 1, 0, @p0)", n, "CTF" + n);
            Banco.Executar("INSERT INTO public.pre_notafiscalsimples_item (idnota, sequenciaitem, grupo, empresa, filial, unidade, diferenciadorsequencia, quantidade, valortotal) "
                + "VALUES (@p0, 1, 1, 1, 1, 1, 0, 1, 25)", n);
            try
            {
                Assert.Equal(0, Servidor.Processo("importacaoedi"));

                // coalesce turns a null erroimportacao into an empty string, so a result with no
                // error reads as the situacao value followed by a single space.
                Func<int, string> processado = i => (string)Banco.Consultar("SELECT situacao || ' ' || coalesce(erroimportacao, '') FROM arquivo.ediimportacao_processado WHERE idediimportacao = @p0", (long)n + i);
                Assert.Equal("4 ", processado(0));
                Assert.Equal(2L, Banco.Consultar("SELECT count(*) FROM public.arquivoedi_extratobancario e JOIN public.arquivoedi_importado a ON a.id = e.idarquivoedi_importado WHERE a.idimportacaoedi = @p0", (long)n));
                Assert.Equal("1 ", processado(1)); // Comprovante leaves its file Recebido when nothing went wrong
                // The Comprovante's file is kept as an arquivobinario row, reached from the
                // processado row of schedule n + 1.
                Assert.Equal(105, Banco.Consultar("SELECT b.tipoarquivo FROM arquivo.ediimportacao_processado p JOIN arquivo.arquivobinario b ON b.id = p.idarquivobinario WHERE p.idediimportacao = @p0", (long)n + 1));
                Assert.Equal(true, Banco.Consultar("SELECT dtentrega IS NOT NULL FROM public.conhecimento WHERE grupo = 1 AND empresa = 1 AND numero = @p0", n));
                // The schedule without a map fails on its own: its error text is stored, while the
                // two results above still succeeded.
                Assert.Equal("5 Erro ao carregar os dados na importação genérica. Estrutura não configurada.", processado(2));
                Assert.Equal(2, Banco.Consultar("SELECT status FROM public.pre_notafiscalsimples WHERE id = @p0", n));
                // USING joins the note header to its items on the six shared key columns.
                Assert.Equal(25m, Banco.Consultar("SELECT i.valortotal FROM public.notafiscalsimples s JOIN public.notafiscalsimples_item i USING (grupo, empresa, filial, unidade, "
                    + "diferenciadorsequencia, sequencia) WHERE s.fornecedor = @p0", "CTF" + n));
            }
            finally
            {
                // Runs whether or not an assertion failed. The seeded rows stay in the database,
                // but the three horarios get ativo 2 instead of the 1 they were inserted with.
                Banco.Executar("UPDATE arquivo.ediimportacao_horario SET ativo = 2 WHERE id BETWEEN @p0 AND @p0 + 2", (long)n);
            }
        }

        [Fact]
        public void EdiAutomatico_gera_o_arquivo_de_cada_execucao_pelo_relatorio_do_EDI()
        {
            var pasta = Pasta("ediautomatico");
            // The third entry puts inexistente in front of this name, so it names a report with no
            // arquivo.relatorio row.
            var relatorio = "edi" + n + ".rpt";
            Banco.Executar("INSERT INTO arquivo.relatorio (id, autor, tipodocumento, ediexportacao, dtinc, nomerelatorio) VALUES (@p0, 1, 1, 1, now(), @p1)", (long)n, relatorio);
            // The report content is two PARAM lines whose names, cliente and periodo, match the
            // parameters set for each entry.
            Banco.Executar("INSERT INTO arquivo.relatorio_upload (codigousuario, idrelatorio, sequencia, id, conteudoarquivo, dtinc, ativo) VALUES (1, @p0, 1, @p0, @p1, now(), 1)",
                (long)n, Encoding.UTF8.GetBytes("PARAM cliente|Cliente\nPARAM periodo|Período\n"));
            foreach (var s in new[] { n, n + 1, n + 2 })
            {
                Banco.Executar("INSERT INTO public.ediautomatico (grupo, empresa, sequencia, dtinc, cnpjcpfcodigo, vinculo, nomerelatorio, diretorioexportacao, nomearquivo, "
                    + "emaildestinatario, ativoinativo, tipo) VALUES (1, 1, @p0, now(), '12345678000199', 1, @p1, @p2, @p3, 'cliente@example.com', 1, 1)",
                    s, s == n + 2 ? "inexistente" + relatorio : relatorio, pasta, "edi" + s + ".txt");
                Banco.Executar("INSERT INTO public.ediautomatico_programacao (grupo, empresa, sequencia, sequenciaprogramacao, dtinc, segunda, terca, quarta, quinta, sexta, sabado, "
                    + "domingo) VALUES (1, 1, @p0, 1, now(), 1, 1, 1, 1, 1, 1, 1)", s);
                // Values depend on the sequence: for 345678, cliente is CLIENTE 345678 and periodo
                // is D-345678, so finding them in a stored file ties that file to its own entry.
                Banco.Executar("INSERT INTO public.ediautomatico_programacao_parametro (grupo, empresa, sequencia, sequenciaprogramacao, nomeparametro, tipo, valorparametro) "
                    + "VALUES (1, 1, @p0, 1, 'cliente', 1, 'CLIENTE ' || @p0), (1, 1, @p0, 1, 'periodo', 1, 'D-' || @p0)", s);
            }
            try
            {
                Assert.Equal(0, Servidor.Processo("ediautomatico"));

                foreach (var s in new[] { n, n + 1 })
                {
                    Assert.Equal("1 edi" + s + ".txt", Banco.Consultar("SELECT situacaoarquivo || ' ' || nomearquivo FROM public.ediautomatico_log WHERE grupo = 1 AND empresa = 1 AND sequencia = @p0", s));
                    // The generated file is stored under the log row's key, written as
                    // 1;1;sequence;1 (for example 1;1;345678;1), and read back as UTF-8.
                    var arquivo = Encoding.UTF8.GetString((byte[])Banco.Consultar("SELECT arquivo FROM arquivo.arquivodigital WHERE nometabela = 'ediautomatico_log' AND pktabela = @p0", "1;1;" + s + ";1"));
                    Assert.Contains("CLIENTE " + s, arquivo);
                    Assert.Contains("D-" + s, arquivo);
                }
                // The entry with the missing report logs situacaoarquivo 3, yet the pass above
                // still exited with 0.
                Assert.Equal(3, Banco.Consultar("SELECT situacaoarquivo FROM public.ediautomatico_log WHERE grupo = 1 AND empresa = 1 AND sequencia = @p0", n + 2));
                // The process writes one log file per day, named yyyyMMdd.log, under
                // 006_Servicos/bin/log.
                Assert.Contains("Relatório inexistente" + relatorio + " não encontrado", File.ReadAllText(Path.Combine(Servidor.Raiz(), "006_Servicos", "bin", "log", DateTime.Now.ToString("yyyyMMdd") + ".log")));
                // Assert.Equal compares the sequences element by element, so of the three entries
                // only n and then n + 1 may be returned, and n + 2 must be absent.
                Assert.Equal(new[] { n, n + 1 }, new BLL.EdiAutomaticoLog().buscarProgramacaoPendente().Where(l => l.grupo == 1 && l.empresa == 1 && l.sequencia_id >= n && l.sequencia_id <= n + 2).Select(l => l.sequencia_id));
            }
            finally
            {
                Banco.Executar("UPDATE public.ediautomatico SET ativoinativo = 2 WHERE grupo = 1 AND empresa = 1 AND sequencia BETWEEN @p0 AND @p0 + 2", n);
            }
        }
    }
}
