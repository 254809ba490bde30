/*
 * Integration tests for the program's queue modes, each run once. The email test seeds an
 * occurrence, its e-mail configuration, a manifest and three queue rows, then checks the rendered
 * subject and body, the zipped proof attachment and the error logged when no configuration exists.
 * The preexportacao test seeds electronic-document XMLs and three packages, then checks the zipped
 * package contents, the uncompressed NFS-e file names and the missing-XML failure. Both tests
 * share a single random id.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Xunit;

namespace Backend.Tests
{
    /// <summary>The queue processes email and preexportacao, one pass each through the program (Servicos.exe).</summary>
    public class FilaServicosTestes
    {
        /// <summary>
        /// This one random value serves as grupo, empresa and manifest number, and as the base of
        /// row ids (id*10+n, id*100+nn). For example, 12345 gives queue ids 123451 to 123453.
        /// </summary>
        private static readonly int id = new Random().Next(10000, 99999);

        private static void Fila(long fila, int numero, string conteudo, int ocorrencia, int comprovante)
        {
            // tipodocumentoorigem is 6, matching the e-mail configuration's tipodocumento. The
            // comprovante argument sets both enviarcomprovante and compactararquivo.
            Banco.Inserir("public.ocorrencia_filaemail", "id, dtinc, tipodocumentoorigem, grupodocumentoorigem, empresadocumentoorigem, filialdocumentoorigem, unidadedocumentoorigem, "
                + "numerosequenciadocumentoorigem, situacaoemail, emaildestinatario, emailassunto, emailconteudo, ocorrencia, grupo, empresa, grupomanifesto, empresamanifesto, "
                + "filialmanifesto, unidademanifesto, diferenciadornumeromanifesto, seriemanifesto, numerosequenciamanifesto, enviarcomprovante, compactararquivo",
                fila, DateTime.Now, 6, id, id, 1, 1, numero, 1, "cliente@exemplo.com.br", "CT-e {? PARAM numerosequenciadocumentoorigem}: {? QUERY descricao}", conteudo,
                ocorrencia, id, id, id, id, 1, 1, 0, 1, id, comprovante, comprovante);
        }

        [Fact]
        public void Email_gera_a_exportacao_de_cada_ocorrencia_da_fila()
        {
            var ixlanor = Servidor.Servir("stubs/Ixlanor", 8089).TrimEnd('/');
            // Both URL settings are scoped by the using blocks to this test's run.
            using (Banco.Parametro(42, "URLIXLANOR", ixlanor))
            using (Banco.Parametro(42, "URLIXLANORANONIMO", ixlanor + "/web/anonimo"))
            {
                Banco.Inserir("public.ocorrencia", "grupo, empresa, codigo, descricao, informarposicionamentoveiculo", id, id, 7, "ENTREGA REALIZADA", 1);
                // The company's portal URL equals the anonymous prefix used in the queued body's
                // tracking link.
                Banco.Inserir("public.empresa_configuracao", "grupo, empresa, urlportal", id, id, ixlanor + "/web/anonimo");
                Banco.Inserir("public.manifesto", "grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, veiculo", id, id, 1, 1, 0, 1, id, "ABC1234");
                // The configuration covers occurrence 7 and document type 6. Its query
                // placeholders are filled from the queue row, and its descricao column feeds {?
                // QUERY descricao} in the subject and body.
                Banco.Inserir("public.ocorrencia_emailconfiguracao", "grupo, empresa, ocorrencia, tipodocumento, dtinc, ativoinativo, emailassunto, emailconteudo, emailquery", id, id, 7, 6,
                    DateTime.Now, 1, "-", "-", "SELECT descricao, {? PARAM numeronotafiscaldocumentoorigem} AS notafiscal FROM public.ocorrencia WHERE grupo = {? PARAM grupodocumentoorigem} AND empresa = {? PARAM empresadocumentoorigem} AND codigo = {? PARAM ocorrencia}");
                // The binary row uses the shared id and is attached to the second queue row.
                Banco.Executar("INSERT INTO arquivo.arquivobinario (id, nomearquivo, extensao, conteudoarquivo, idconfiguracaoarmazenamento, tipoarmazenamento, tipoinclusao, dtinc) "
                    + "VALUES (@p0, 'canhoto', 'jpg', convert_to('canhoto', 'UTF8'), 1, 1, 0, now())", (long)id);
                // The manifest has vehicle ABC1234 and the occurrence has
                // informarposicionamentoveiculo 1. The expected body therefore gains a position
                // link after "Veículo:", and the tracking link appears encoded.
                Fila(id * 10L + 1, 101, "O CT-e {? PARAM numerosequenciadocumentoorigem} teve a ocorrência {? QUERY descricao}. Rastreio " + ixlanor + "/web/anonimo/rastreio?cte=101 Veículo:", 7, 0);
                Fila(id * 10L + 2, 102, "Comprovante em anexo.", 7, 1);
                Banco.Executar("INSERT INTO public.ocorrencia_filaemail_arquivobinario VALUES (@p0, @p1, 'canhoto.jpg')", id * 10L + 2, (long)id);
                // Occurrence 8 has no e-mail configuration.
                Fila(id * 10L + 3, 103, "sem configuração", 8, 0);

                Assert.Equal(0, Servidor.Processo("email"));

                // This rebuilds the expected encoded link: base64 of the UTF-8 URL with trailing
                // '=' removed, '+' replaced by '-' and '/' replaced by '_', appended after
                // /web/u/.
                Func<string, string> link = url => ixlanor + "/web/u/" + Convert.ToBase64String(Encoding.UTF8.GetBytes(ixlanor + url)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
                Assert.Equal("CT-e 101: ENTREGA REALIZADA|O CT-e 101 teve a ocorrência ENTREGA REALIZADA. Rastreio " + link("/web/anonimo/rastreio?cte=101") + " Veículo: "
                    + link("/web/anonimo/posicaoveiculo/ABC1234"),
                    Banco.Consultar("SELECT e.emailassunto || '|' || e.emailconteudo FROM public.ocorrencia_filaemail f JOIN arquivo.exportacaoarquivo e ON e.id = f.idexportacaoarquivo "
                        + "WHERE f.id = @p0 AND f.situacaoemail = 2", id * 10L + 1));
                // The zip is named from the document number and queue id, for example
                // Comprovante_102_123452.zip.
                Assert.Equal("Comprovante_102_" + (id * 10L + 2) + ".zip", Banco.Consultar("SELECT eb.nomearquivo FROM public.ocorrencia_filaemail f "
                    + "JOIN arquivo.exportacaoarquivo_arquivobinario eb ON eb.idexportacaoarquivo = f.idexportacaoarquivo WHERE f.id = @p0 AND f.situacaoemail = 2", id * 10L + 2));
                // The unconfigured row ends at situacaoemail 4 with error code 999 in logenvio.
                Assert.Equal("{ \"999\" : \"Erro ao buscar configuração, nenhuma configuração encontrada\"}",
                    Banco.Consultar("SELECT logenvio FROM public.ocorrencia_filaemail WHERE id = @p0 AND situacaoemail = 4", id * 10L + 3));
            }
        }

        private static void Composicao(long composicao, long pre, int tipoDocumento, int gerar, int numero, string chave, object relatorio, object parametro)
        {
            // Every composition uses situacao 1, the shared grupo and empresa, and
            // emissaoeletronica and finalidadexml set to 1.
            Banco.Inserir("arquivo.preexportacaoarquivo_composicao", "id, idpreexportacaoarquivo, dtinc, situacao, tipodocumento, tipodocumentogerar, grupo, empresa, filial, unidade, "
                + "diferenciadornumero, serie, numerosequencia, chaveacesso, idrelatorio, parametro, emissaoeletronica, finalidadexml",
                composicao, pre, DateTime.Now, 1, tipoDocumento, gerar, id, id, 1, 1, 0, 1, numero, chave, relatorio, parametro, 1, 1);
        }

        private static void PreExportacao(long pre, int tipoDocumento, int numero, int tipoEnvio, int compactar)
        {
            // Every package uses situacao 1, the directory /tmp/documentos, and agruparpdf and
            // enviarurl set to 2. The subject is "Documento" followed by the number.
            Banco.Inserir("arquivo.preexportacaoarquivo", "id, dtinc, tipodocumento, grupo, empresa, filial, unidade, diferenciadornumero, serie, numerosequencia, tipoenvio, situacao, "
                + "emaildestinatario, emailassunto, diretorioexportacao, compactar, agruparpdf, enviarurl, usuarioinclusao",
                pre, DateTime.Now, tipoDocumento, id, id, 1, 1, 0, 1, numero, tipoEnvio, 1, "cliente@exemplo.com.br", "Documento " + numero, "/tmp/documentos", compactar, 2, 2, 1);
        }

        [Fact]
        public void PreExportacao_gera_os_arquivos_e_a_exportacao_de_cada_pacote()
        {
            // URLEDIWS points at the program's EDI service for the duration of the run.
            using (Banco.Parametro(43, "URLEDIWS", Servidor.EDIWS.TrimEnd('/')))
            {
                var chave = "3526" + id + "000199570010000002011000002010";
                // The DACTE report for document type 6 declares the numero parameter that the
                // first composition supplies as JSON.
                Banco.Executar("INSERT INTO arquivo.relatorio (id, autor, tipodocumento, ediexportacao, dtinc, nomerelatorio) VALUES (@p0, 1, 6, 0, now(), 'DACTE.rpt')", (long)id);
                Banco.Executar("INSERT INTO arquivo.relatorio_upload (codigousuario, idrelatorio, sequencia, id, conteudoarquivo, dtinc, ativo) VALUES (1, @p0, 1, @p0, @p1, now(), 1)",
                    (long)id, Encoding.UTF8.GetBytes("PARAM numero|Número\n"));
                // Both XML rows share the access key and differ by type: 6 for the document and 59
                // for its event.
                Banco.Inserir("public.xmldocumentoeletronico", "grupo, empresa, filial, sequencia, tipodocumento, chaveacesso, conteudoxml", id, id, 1, 1L, 6, chave, "<cteProc/>");
                Banco.Inserir("public.xmldocumentoeletronico", "grupo, empresa, filial, sequencia, tipodocumento, chaveacesso, conteudoxml", id, id, 1, 2L, 59, chave, "<procEventoCTe/>");
                Banco.Inserir("public.conhecimento", "grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, chaveacessocte", id, id, 1, 1, 0, 1, 201, chave);
                // Package 1 uses tipoenvio 1 and compactar 1. Its type-6 composition has gerar 3,
                // a report and a parameter, and its type-59 composition has gerar 2 and neither.
                PreExportacao(id * 10L + 1, 6, 201, 1, 1);
                Composicao(id * 100L + 11, id * 10L + 1, 6, 3, 201, chave, (long)id, "[{\"nome\":\"numero\",\"valor\":\"201\"}]");
                Composicao(id * 100L + 12, id * 10L + 1, 59, 2, 201, chave, DBNull.Value, DBNull.Value);
                // Package 2 holds an NFS-e (type 10) with gerar 3 and is not compressed. The
                // expected result is a separate PDF and XML.
                PreExportacao(id * 10L + 2, 10, 301, 2, 2);
                Composicao(id * 100L + 21, id * 10L + 2, 10, 3, 301, "NFSE" + id, DBNull.Value, DBNull.Value);
                // Package 3 uses a key with no XML row, so it is expected to fail.
                PreExportacao(id * 10L + 3, 6, 202, 2, 2);
                Composicao(id * 100L + 31, id * 10L + 3, 6, 2, 202, "SEMXML" + id, DBNull.Value, DBNull.Value);

                Assert.Equal(0, Servidor.Processo("preexportacao"));

                var zip = (byte[])Banco.Consultar("SELECT b.conteudoarquivo FROM arquivo.preexportacaoarquivo p JOIN arquivo.exportacaoarquivo_arquivobinario eb ON eb.idexportacaoarquivo = p.idexportacaoarquivo "
                    + "JOIN arquivo.arquivobinario b ON b.id = eb.idarquivobinario WHERE p.id = @p0 AND p.situacao = 2 AND eb.nomearquivo = 'DOC6_201.zip'", id * 10L + 1);
                // The zip entries are read in order, and any PDF content is reduced to "%PDF" so
                // the check does not depend on the rendered bytes.
                using (var arquivo = new ZipArchive(new MemoryStream(zip)))
                    Assert.Equal(new[] { "%PDF", "<cteProc/>", "<procEventoCTe/>" }, arquivo.Entries.Select(e => new StreamReader(e.Open()).ReadToEnd()).Select(t => t.StartsWith("%PDF") ? "%PDF" : t));
                Assert.Equal("NFS-e_NFSE" + id + ".pdf NFSE" + id + "-nfse.xml", Banco.Consultar("SELECT string_agg(eb.nomearquivo, ' ' ORDER BY eb.nomearquivo) FROM arquivo.preexportacaoarquivo p "
                    + "JOIN arquivo.exportacaoarquivo_arquivobinario eb ON eb.idexportacaoarquivo = p.idexportacaoarquivo WHERE p.id = @p0 AND p.situacao = 2", id * 10L + 2));
                // The failed package ends at situacao 3, and its composition records why.
                Assert.Equal("Não foi encontrado o xml", Banco.Consultar("SELECT c.observacao FROM arquivo.preexportacaoarquivo p JOIN arquivo.preexportacaoarquivo_composicao c "
                    + "ON c.idpreexportacaoarquivo = p.id WHERE p.id = @p0 AND p.situacao = 3 AND c.situacao = 3", id * 10L + 3));
            }
        }
    }
}
