/*
 * Runs scheduled document exports and regenerations: it picks a generator from the document's
 * export type, calls it up to six times 30 seconds apart, and records the outcome for every
 * configured destination. Executar skips slots already recorded or still in the future, bumps the
 * document's file sequence before generating and undoes the bump on error, then passes the result
 * to GravaArquivoExportacao. That method writes a status row, an export record and one shared
 * binary copy per destination inside a single transaction. ExecutarRegeracao groups rows returned
 * by buscaRegeracao, regenerates once per group and updates each row through
 * GravaRegeracaoArquivoExportacao.
 */
using DAL;
using DAL.Repositorio.Base;
using Model;
using Model.Arquivo;
using Model.Enums.ExportacaoDocumento;
using Model.Service;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Util;
using SituacaoArquivoExportacao = Model.Enums.ExportacaoDocumento.SituacaoArquivoExportacao;
using TipoExportacao = Model.TipoExportacao;
using Arquivo = Util.Arquivo;

namespace BLL.Service.ElleRexDocumento
{
    using ExportacaoDocumento = Model.ExportacaoDocumento;
    using ExportacaoDocumentoDestinoHorarioStatus = Model.ExportacaoDocumentoDestinoHorarioStatus;
    /// <summary>
    /// Instances carry state between calls through the exportacao field, so one instance should not
    /// run two exports at the same time.
    /// </summary>
    public class ExecutaExportacao
    {
        /// <summary>
        /// Generator selected by VerificaModoExportacao. Every call to trataNomeArquivo,
        /// gerarArquivo, regerarArquivo or trataParametroDestino goes through it, so
        /// VerificaModoExportacao must run first. An export type other than 1 or 2 leaves whatever
        /// an earlier call stored here, or null on a fresh instance.
        /// </summary>
        Exportacao exportacao;
        /// <summary>
        /// Runs one scheduled slot for a document. The parameter objects are re-read from the
        /// database by key before use, so only their keys matter to the caller. The method returns
        /// nothing, and persistence failures inside GravaArquivoExportacao are logged rather than
        /// thrown.
        /// </summary>
        public void Executar(Model.Service.Horario horario, Model.ExportacaoDocumento exportacaoDocumento,
                                 Model.ExportacaoDocumentoHorario exportacaoDocumentoHorario,
                                 bool ishorarioNaoExecutado,
                                 DateTime? datahora)
        {
            // The log line records both the slot time and the real start time, so late runs can be
            // told apart from on-time runs.
            Logger.Logger.debug(ToString(), "Executando " + exportacaoDocumento.descricao + " o Horario das " + horario.dataHora.ToString(), "Hora de Execução " + DateTime.Now);
            DAL.Repositorio.ExportacaoDocumento exportacaoDocumentoRepositorio = new DAL.Repositorio.ExportacaoDocumento();
            DAL.Repositorio.ExportacaoDocumentoHorario exportacaoDocumentoHorarioRepositorio = new DAL.Repositorio.ExportacaoDocumentoHorario();
            DAL.Repositorio.ExportacaoDocumentoDestinoHorarioStatus exportacaoDocumentoDestinoHorarioStatusRepositorio = new DAL.Repositorio.ExportacaoDocumentoDestinoHorarioStatus();


            // Reloads the schedule row so that the update below writes over current database
            // values rather than over the caller's copy.
            exportacaoDocumentoHorario = exportacaoDocumentoHorarioRepositorio.get(exportacaoDocumentoHorario.key());

            // dtUltimaGeracao is stored before the duplicate and future checks. A slot that is
            // skipped below still moves the last-generation mark forward.
            exportacaoDocumentoHorario.dtUltimaGeracao = horario.dataHora;

            exportacaoDocumentoHorarioRepositorio.update(exportacaoDocumentoHorario);


            // Guard: a status row with the same schedule id and the same execution time means this
            // slot has already been recorded, and a slot later than now is not due yet. Either
            // case leaves without generating.
            if (
                exportacaoDocumentoDestinoHorarioStatusRepositorio.getWhere(x =>
                                                                                    x.idExportacaoDocumentoHorario_id == exportacaoDocumentoHorario.id
                                                                                    && x.dtHoraExecucao == horario.dataHora
                                                                ).FirstOrDefault() != null
                || horario.dataHora > DateTime.Now)
            {


                return;
            }

            // The sequence is re-read and incremented in its own update, outside the transaction
            // used later. This happens before the file name is built, so the name and the
            // generator see the new value. For example, 41 becomes 42.
            exportacaoDocumento = exportacaoDocumentoRepositorio.get(exportacaoDocumento.key());
            exportacaoDocumento.sequenciaArquivo += 1;
            exportacaoDocumentoRepositorio.update(exportacaoDocumento);

            // Must run before trataNomeArquivo, because that call goes through the field this
            // method sets.
            VerificaModoExportacao(exportacaoDocumento);

            // The name is worked out once and reused for every retry, so all attempts produce the
            // same file name.
            String nomeArquivoTratado = exportacao.trataNomeArquivo(exportacaoDocumento, exportacaoDocumento.nomeArquivo, datahora);

            ArquivoExportacao arquivoExportacao = null;

            DateTime tempoInicioExportacao = DateTime.Now;

            // Retry trace: each pass generates and then increments tentativa. After failed
            // attempts 1 through 5 the loop sleeps 30 s and tries again. After a failed sixth
            // attempt the count is 6, the condition 6 <= 5 fails, and the loop ends without
            // sleeping. That gives at most six attempts and 150 s of waiting. A success ends the
            // loop at once.
            int tentativa = 0;
            do
            {
                arquivoExportacao = exportacao.gerarArquivo(exportacaoDocumento, exportacaoDocumentoHorario, nomeArquivoTratado, ishorarioNaoExecutado, datahora);


                tentativa += 1;
                // The sleep blocks the calling thread.
                if (arquivoExportacao.erro && tentativa <= 5)
                {
                    Thread.Sleep(new TimeSpan(0, 0, 30));
                }
            } while (arquivoExportacao.erro && tentativa <= 5);

            // The attempt count, between 1 and 6, is kept on the result for whoever reads it
            // later.
            arquivoExportacao.numeroTentativa = tentativa;

            // A result without error that the generator did not mark empty is checked again by
            // byte count. With arquivo null, `arquivo?.Length <= 0` is null <= 0, which is false,
            // so the `== null` test catches it. With a zero-length array, 0 <= 0 is true. Both
            // cases mark the result empty.
            if (!arquivoExportacao.erro && !arquivoExportacao.arquivoVazio)
            {

                if (arquivoExportacao.arquivo?.Length <= 0 || arquivoExportacao.arquivo == null)
                {
                    arquivoExportacao.arquivoVazio = true;
                }
                else
                {
                    arquivoExportacao.arquivoVazio = false;
                }
            }

            // On error the increment made above is reversed with a fresh read-modify-update. With
            // this, a failed run leaves the sequence where it was, for example back from 42 to 41.
            if (arquivoExportacao.erro)
            {
                exportacaoDocumento = exportacaoDocumentoRepositorio.get(exportacaoDocumento.key());
                exportacaoDocumento.sequenciaArquivo -= 1;
                exportacaoDocumentoRepositorio.update(exportacaoDocumento);
            }

            // Status rows are written even for error and empty results, and the guard at the top
            // uses them to tell that this slot was already handled.
            GravaArquivoExportacao(horario, exportacaoDocumento, exportacaoDocumentoHorario, arquivoExportacao, ishorarioNaoExecutado, datahora);
        }

        /// <summary>
        /// Regenerates files for status rows selected by buscaRegeracao. Rows that share execution
        /// time, schedule, file name, situation, report ids and link form one group. Each group is
        /// regenerated once, and the single result is written to every row in it.
        /// </summary>
        public void ExecutarRegeracao()
        {

            DAL.Repositorio.ExportacaoDocumento exportacaoDocumentoRepositorio = new DAL.Repositorio.ExportacaoDocumento();
            DAL.Repositorio.ExportacaoDocumentoHorario exportacaoDocumentoHorarioRepositorio = new DAL.Repositorio.ExportacaoDocumentoHorario();
            DAL.Repositorio.ExportacaoDocumentoDestinoHorarioStatus exportacaoDocumentoDestinoHorarioStatusRepositorio = new DAL.Repositorio.ExportacaoDocumentoDestinoHorarioStatus();

            // Grouping by these seven fields makes destinations of the same original run share one
            // regeneration. Rows that differ in any of the fields are handled separately.
            var listahorarioGruparDestino = exportacaoDocumentoDestinoHorarioStatusRepositorio.buscaRegeracao().GroupBy(x => new { x.dtHoraExecucao, x.idExportacaoDocumentoHorario_id, x.nomeArquivo, x.situacaoArquivo, x.idRelatorio, x.idRelatorioUpload, x.urlRenleren }).ToList();
            foreach (var grupoDestino in listahorarioGruparDestino)
            {
                // Non-null holds for every group produced by GroupBy, since each group has at
                // least one element.
                ExportacaoDocumentoDestinoHorarioStatus itemDestino = grupoDestino.FirstOrDefault();
                if (itemDestino != null)
                {

                    Logger.Logger.debug(ToString(), "Executando " + itemDestino.nomeArquivo + " o Horario das " + itemDestino.dtHoraExecucao.ToString(), "Hora de Execução " + DateTime.Now);
                    var exportacaoDocumentoHorario = exportacaoDocumentoHorarioRepositorio.get(itemDestino.idExportacaoDocumentoHorario_id);


                    ExportacaoDocumento exportacaoDocumento = exportacaoDocumentoRepositorio.get(exportacaoDocumentoHorario.idExportacaoDocumento_id);

                    // If no status row exists for this schedule and time, this is a return, not a
                    // continue. It ends the whole method and leaves the remaining groups
                    // unprocessed.
                    if (exportacaoDocumentoDestinoHorarioStatusRepositorio
                        .getWhere(x =>
                                        x.idExportacaoDocumentoHorario_id == exportacaoDocumentoHorario.id
                                        && x.dtHoraExecucao == itemDestino.dtHoraExecucao
                                  )
                        .FirstOrDefault() == null)
                    {
                        return;
                    }



                    // Selects the generator from the document's current export type, which may
                    // differ from the type used when the row was first produced.
                    VerificaModoExportacao(exportacaoDocumento);

                    // Regeneration reuses the stored file name instead of building a new one, so
                    // the file keeps its original name.
                    String nomeArquivoTratado = itemDestino.nomeArquivo;

                    ArquivoExportacao arquivoExportacao = null;

                    DateTime tempoInicioExportacao = DateTime.Now;

                    int tentativa = 0;
                    do
                    {
                        // Same retry pattern as in Executar: up to six attempts, with 30 s sleeps
                        // between failures.
                        arquivoExportacao = exportacao.regerarArquivo(exportacaoDocumento, itemDestino);


                        tentativa += 1;
                        if (arquivoExportacao.erro && tentativa <= 5)
                        {
                            Thread.Sleep(new TimeSpan(0, 0, 30));
                        }
                    } while (arquivoExportacao.erro && tentativa <= 5);

                    arquivoExportacao.numeroTentativa = tentativa;

                    // Same empty-file rule as in Executar: a null or zero-length arquivo marks the
                    // result empty.
                    if (!arquivoExportacao.erro && !arquivoExportacao.arquivoVazio)
                    {

                        if (arquivoExportacao.arquivo?.Length <= 0 || arquivoExportacao.arquivo == null)
                        {
                            arquivoExportacao.arquivoVazio = true;
                        }
                        else
                        {
                            arquivoExportacao.arquivoVazio = false;
                        }
                    }

                    // Each row in the group gets its own transaction in
                    // GravaRegeracaoArquivoExportacao. The same arquivoExportacao object is passed
                    // each time, so the binary id stored on it by the first call is reused by the
                    // rest.
                    foreach (var itemDestiono in grupoDestino)
                    {
                        itemDestino = itemDestiono;
                        GravaRegeracaoArquivoExportacao(exportacaoDocumento, itemDestino, arquivoExportacao);
                    }


                }
            }
        }

        /// <summary>
        /// Maps the numeric export type to a generator instance and stores it in the shared field.
        /// </summary>
        public void VerificaModoExportacao(ExportacaoDocumento exportacaoDocumento)
        {
            switch (exportacaoDocumento.tipoExportacao)
            {
                // Type 1 selects RPT, and type 2 selects Renleren. Type 2 also turns on the
                // link-by-email path in both persistence methods.
                case 1:
                    exportacao = new RPT();
                    break;
                case 2:
                    exportacao = new Renleren();
                    break;
                // The default case leaves the field unchanged, so a later call uses the previous
                // generator, or fails on null if none was ever set.
                default:
                    break;
            }
        }

        /// <summary>
        /// Persists the result of one scheduled run for every destination of the document. For each
        /// destination it inserts a status row. When a file was produced, it also inserts an export
        /// record, its parameters and a link to a binary row. All inserts share one transaction.
        /// </summary>
        public void GravaArquivoExportacao(Horario horario, ExportacaoDocumento exportacaoDocumento, Model.ExportacaoDocumentoHorario exportacaoDocumentoHorario, ArquivoExportacao arquivoExportacao, bool ishorarioNaoExecutado, DateTime? datahora)
        {

            // Every repository below is built on this transaction, so commit or rollback covers
            // all destinations together.
            using (ITransacao transacao = new Transacao().begin())
            {
                try
                {
                    DAL.Repositorio.ExportacaoDocumentoDestino exportacaoDocumentoDestinoRepositorio = new DAL.Repositorio.ExportacaoDocumentoDestino(transacao);
                    DAL.Repositorio.ExportacaoDocumentoDestinoParametro exportacaoDocumentoDestinoParametroRepositorio = new DAL.Repositorio.ExportacaoDocumentoDestinoParametro(transacao);
                    DAL.Repositorio.ExportacaoDocumentoDestinoHorarioStatus exportacaoDocumentoDestinoHorarioStatusRepositorio = new DAL.Repositorio.ExportacaoDocumentoDestinoHorarioStatus(transacao);
                    DAL.Repositorio.ExportacaoDocumentoDestinoHorarioStatusParametro exportacaoDocumentoDestinoHorarioStatusParametroRepositorio = new DAL.Repositorio.ExportacaoDocumentoDestinoHorarioStatusParametro(transacao);
                    DAL.Repositorio.Arquivo.ArquivoBinario arquivoBinarioRepositorio = new DAL.Repositorio.Arquivo.ArquivoBinario(transacao);
                    DAL.Repositorio.Arquivo.ExportacaoArquivo exportacaoArquivoRepositorio = new DAL.Repositorio.Arquivo.ExportacaoArquivo(transacao);
                    DAL.Repositorio.Arquivo.ExportacaoArquivoParametro exportacaoArquivoParametroRepositorio = new DAL.Repositorio.Arquivo.ExportacaoArquivoParametro(transacao);
                    DAL.Repositorio.Arquivo.ExportacaoArquivoArquivoBinario exportacaoArquivoArquivoBinarioRepositorio = new DAL.Repositorio.Arquivo.ExportacaoArquivoArquivoBinario(transacao);
                    List<ExportacaoDocumentoDestino> listaExportacaoDocumentoDestino = new List<ExportacaoDocumentoDestino>();
                    // If the document has no destinations, nothing is inserted and the commit is
                    // empty. This also means no status row exists for the guard in Executar to
                    // find.
                    List<ExportacaoDocumentoDestino> listaExportacaoDocumentoDestino1 = exportacaoDocumentoDestinoRepositorio.buscarTodosPorExportacao(exportacaoDocumento.id);

                    // Declared outside the loop so that the file is stored as a binary row at most
                    // once per run, and all destinations point to that one row.
                    Model.Arquivo.ArquivoBinario arquivoBinario = null;

                    foreach (var item in listaExportacaoDocumentoDestino1)
                    {
                        List<ExportacaoArquivoParametro> exportacaoArquivoParametroLista = new List<ExportacaoArquivoParametro>();

                        Model.Arquivo.ExportacaoArquivo exportacaoArquivo = new Model.Arquivo.ExportacaoArquivo();
                        exportacaoArquivo.usuarioInclusao = exportacaoDocumento.usuarioInclusao;
                        exportacaoArquivo.grupo = exportacaoDocumento.grupo;
                        exportacaoArquivo.empresa = exportacaoDocumento.empresa;
                        exportacaoArquivo.filial = exportacaoDocumento.filial;
                        exportacaoArquivo.unidade = exportacaoDocumento.unidade;
                        // Fixed flag values 2 for bloqueado and envioArquivoOk are written on
                        // every new export record. The same values are used during regeneration.
                        exportacaoArquivo.bloqueado = 2;
                        exportacaoArquivo.envioArquivoOk = 2;




                        ExportacaoDocumentoDestinoHorarioStatus exportacaoDocumentoDestinoHorarioStatus = new Model.ExportacaoDocumentoDestinoHorarioStatus();

                        // The id comes from the repository sequence before insert, so the
                        // parameter rows inserted further down can reference it.
                        exportacaoDocumentoDestinoHorarioStatus.id = exportacaoDocumentoDestinoHorarioStatusRepositorio.sequence();
                        exportacaoDocumentoDestinoHorarioStatus.dtinc = DateTime.Now;

                        exportacaoDocumentoDestinoHorarioStatus.dtHoraExecucao = horario.dataHora;
                        exportacaoDocumentoDestinoHorarioStatus.idExportacaoDocumentoDestino_id = item.id;
                        exportacaoDocumentoDestinoHorarioStatus.idExportacaoDocumentoHorario_id = exportacaoDocumentoHorario.id;
                        exportacaoDocumentoDestinoHorarioStatus.nomeArquivo = arquivoExportacao.nomeArquivo;
                        exportacaoDocumentoDestinoHorarioStatus.idRelatorio = arquivoExportacao.idRelatorio;
                        exportacaoDocumentoDestinoHorarioStatus.idRelatorioUpload = arquivoExportacao.idRelatorioUpload;
                        exportacaoDocumentoDestinoHorarioStatus.urlRenleren = arquivoExportacao.LinkArquivo;
                        exportacaoDocumentoDestinoHorarioStatus.grupoLoteExportacaoEDI = arquivoExportacao.grupoLoteExportacaoEDI;
                        exportacaoDocumentoDestinoHorarioStatus.empresaLoteExportacaoEDI = arquivoExportacao.empresaLoteExportacaoEDI;
                        exportacaoDocumentoDestinoHorarioStatus.idLoteExportacaoEDI = arquivoExportacao.idLoteExportacaoEDI;

                        // Success path: runs only when the generator produced a non-empty file
                        // without error. Every other case records only a status row without an
                        // export record.
                        if (!arquivoExportacao.erro && !arquivoExportacao.arquivoVazio)
                        {


                            // Only the first destination in the loop writes the binary row. Later
                            // destinations skip this block and reuse it.
                            if (arquivoBinario == null)
                            {
                                // A GUID is appended to the temporary file name so that concurrent
                                // runs do not collide on disk. For example, "relatorio.pdf"
                                // becomes "relatorio" + GUID + ".pdf".
                                var nomeArquvioNaoExtensao = Path.GetFileNameWithoutExtension(arquivoExportacao.nomeArquivo) + Guid.NewGuid().ToString() + Path.GetExtension(arquivoExportacao.nomeArquivo);

                                // The bytes take a round trip through a file under the
                                // application's arquivosgerados folder and are read back before
                                // storing. The file is deleted only after the insert succeeds, so
                                // an exception in between leaves it on disk.
                                var caminhoArquivoFisico = Path.Combine(AppDomain.CurrentDomain.BaseDirectory.ToString(), "arquivosgerados", nomeArquvioNaoExtensao);
                                Util.Arquivo.gravarArquivo(caminhoArquivoFisico, arquivoExportacao.arquivo);
                                var retorno = Util.Arquivo.FileToByteArray(caminhoArquivoFisico);
                                arquivoBinario = new Model.Arquivo.ArquivoBinario();

                                arquivoBinario.id = arquivoBinarioRepositorio.sequence();

                                arquivoBinario.grupo = exportacaoDocumento.grupo;
                                arquivoBinario.empresa = exportacaoDocumento.empresa;
                                arquivoBinario.filial = exportacaoDocumento.unidade;
                                arquivoBinario.unidade = exportacaoDocumento.unidade;
                                arquivoBinario.nomeArquivo = Path.GetFileNameWithoutExtension(arquivoExportacao.nomeArquivo);
                                // The extension is stored without its dot: ".pdf" becomes "pdf". A
                                // name without an extension stores an empty string.
                                arquivoBinario.extensao = Path.GetExtension(arquivoExportacao.nomeArquivo).Replace(".", string.Empty);
                                arquivoBinario.conteudoArquivo = retorno;
                                arquivoBinario.tamanho = retorno.Length;
                                arquivoBinario.tipoArquivo_id = 7;
                                arquivoBinario.dtinc = DateTime.Now;
                                arquivoBinario.idconfiguracaoarmazenamento = 1;
                                // The returned entity replaces the local one, and its id is what
                                // the export-to-binary link stores below.
                                arquivoBinario = arquivoBinarioRepositorio.inserir(arquivoBinario);

                                Util.Arquivo.excluirArquivo(caminhoArquivoFisico);
                            }


                            exportacaoArquivo.descricao = exportacaoDocumento.descricao;

                            // Only the settings for the destination's own type are applied. A type
                            // matching none of these branches gets an export record with only the
                            // common fields set.
                            if (item.tipo == Model.TipoExportacao.Email)
                            {
                                String TextoEmail = item.emailTexto;
                                String assuntoEmail = item.emailAssunto;
                                // Subject and body go through the generator's name-pattern
                                // expansion first. Then {NOMEARQUIVO} is replaced, ignoring case,
                                // with the file name minus its extension.
                                assuntoEmail = exportacao.trataNomeArquivo(exportacaoDocumento, assuntoEmail, datahora);
                                assuntoEmail = Regex.Replace(assuntoEmail, @"{NOMEARQUIVO}", Path.GetFileNameWithoutExtension(arquivoExportacao.nomeArquivo), RegexOptions.IgnoreCase);

                                TextoEmail = exportacao.trataNomeArquivo(exportacaoDocumento, TextoEmail, datahora);
                                TextoEmail = Regex.Replace(TextoEmail, @"{NOMEARQUIVO}", Path.GetFileNameWithoutExtension(arquivoExportacao.nomeArquivo), RegexOptions.IgnoreCase);

                                // Link mode applies only to documents of type 2. The {URL}
                                // placeholder then gets the file's link instead of the file being
                                // attached.
                                if (item.emailModoEnvioAnexo == ModoEnvioAnexo.Link && exportacaoDocumento.tipoExportacao == 2)
                                {

                                    var urlDratevioArquivoBin = arquivoExportacao.LinkArquivo;
                                    // When the URLIXLANOR parameter is set, the link is sent to
                                    // the cryptoprovider EncryptUrl endpoint as JSON {url}. If the
                                    // parameter is empty or the call does not return Ok, the plain
                                    // link is used.
                                    if (Logger.Logger.buscaParametro("URLIXLANOR") != "")
                                    {
                                        var criptografiaURL = new RestCliente(Logger.Logger.buscaParametro("URLIXLANOR") + "/web/services/cryptoprovider.svc/rest/", HttpVerb.POST, "application/json", "EncryptUrl") { postDados = Newtonsoft.Json.JsonConvert.SerializeObject(new { url = arquivoExportacao.LinkArquivo }) }.MakeRequest();


                                        // On an Ok reply, the absoluteUrl property of the JSON
                                        // response replaces the link.
                                        if (criptografiaURL.situacao == SituacaoRetorno.Ok)
                                        {
                                            urlDratevioArquivoBin = (string)JObject.Parse(criptografiaURL.retorno)["absoluteUrl"];
                                        }

                                    }
                                    TextoEmail = Regex.Replace(TextoEmail, @"{URL}", urlDratevioArquivoBin, RegexOptions.IgnoreCase);
                                }

                                // The body has all placeholders expanded by this point, and the
                                // same text is used for every recipient of this destination.
                                exportacaoArquivo.ExportacaoArquivoEmail(item.emailDestinatario, item.emailRetorno, assuntoEmail, TextoEmail, 2);
                            }
                            else if (item.tipo == Model.TipoExportacao.Diretorio)
                            {
                                exportacaoArquivo.ExportacaoArquivoDiretorio(item.diretorioDestino);
                            }
                            else if (item.tipo == Model.TipoExportacao.FTP)
                            {
                                exportacaoArquivo.ExportacaoArquivoFTP(item.ftpServidor, item.ftpCaminhoPasta, item.ftpPorta, item.ftpTipoConexao, item.ftpUsuario, item.ftpSenha);
                            }
                            else if (item.tipo == Model.TipoExportacao.SFPT)
                            {
                                exportacaoArquivo.ExportacaoArquivoSFTP(item.ftpServidor, item.ftpCaminhoPasta, item.ftpPorta, item.ftpTipoConexao, item.ftpUsuario, item.ftpSenha);
                            }
                            else if (item.tipo == Model.TipoExportacao.WebService)
                            {
                                // Web-service destinations get extra parameter rows from the
                                // generator. They are inserted after the export record exists,
                                // because each row needs its id.
                                exportacaoArquivoParametroLista = exportacao.trataParametroDestino(exportacaoDocumento, item, arquivoExportacao, Path.GetFileNameWithoutExtension(arquivoExportacao.nomeArquivo), datahora);
                                exportacaoArquivo.ExportacaoArquivoWebService(item.wsUrlEnvio, item.wsResourseEnvio, item.wsUsuario, item.wsSenha, item.wsidArquivoBinarioCertificado, item.wsSenhaCertificado, item.wsCodigoIdentificadorCertificado, (int)item.wsMetodoEnvio, (int)item.wsTipoConteudo, (int)item.wsTipoConteudoRetorno, item.wsTipoClient);
                            }


                            // The insert returns the stored record, and its id is then used for
                            // the parameter rows, the binary link and the status row.
                            exportacaoArquivo = exportacaoArquivoRepositorio.inserir(exportacaoArquivo);

                            // The list stays empty for non-web-service destinations, so this loop
                            // only writes parameters for them.
                            foreach (var itemParametro in exportacaoArquivoParametroLista)
                            {
                                itemParametro.idExportacaoArquivo_Id = exportacaoArquivo.id;
                                exportacaoArquivoParametroRepositorio.inserir(itemParametro);
                            }

                            // Links this destination's export record to the binary row shared by
                            // all destinations of the run.
                            var exportacaoArquivoArquivoBinario = new Model.Arquivo.ExportacaoArquivoArquivoBinario();
                            exportacaoArquivoArquivoBinario.idArquivoBinario = arquivoBinario;
                            exportacaoArquivoArquivoBinario.idExportacaoArquivo_id = exportacaoArquivo.id;

                            exportacaoArquivoArquivoBinario = exportacaoArquivoArquivoBinarioRepositorio.inserir(exportacaoArquivoArquivoBinario);


                            // The status row is inserted only after the export record, so it can
                            // carry that record's id.
                            exportacaoDocumentoDestinoHorarioStatus.idExportacaoArquivo_id = exportacaoArquivo.id;
                            exportacaoDocumentoDestinoHorarioStatus.situacaoArquivo = SituacaoArquivoExportacao.Arquivo_Gerado;
                            exportacaoDocumentoDestinoHorarioStatus.regerar = 2;
                            exportacaoDocumentoDestinoHorarioStatus.visualizado = 1;
                        }
                        else if (ishorarioNaoExecutado)
                        {
                            // The not-executed flag is tested before the empty and error cases. A
                            // missed slot is recorded as Nao_Executou whatever the generator
                            // returned. Like errors, it gets regerar = 1 and visualizado = 2.
                            exportacaoDocumentoDestinoHorarioStatus.situacaoArquivo = SituacaoArquivoExportacao.Nao_Executou;
                            exportacaoDocumentoDestinoHorarioStatus.regerar = 1;
                            exportacaoDocumentoDestinoHorarioStatus.visualizado = 2;

                        }
                        else if (arquivoExportacao.arquivoVazio)
                        {
                            // An empty file is recorded as final with regerar = 2, the same as a
                            // generated file, just without an export record.
                            exportacaoDocumentoDestinoHorarioStatus.situacaoArquivo = SituacaoArquivoExportacao.Arquivo_Vazio;
                            exportacaoDocumentoDestinoHorarioStatus.regerar = 2;
                            exportacaoDocumentoDestinoHorarioStatus.visualizado = 1;

                        }
                        else if (arquivoExportacao.erro)
                        {
                            // The error path keeps the generator's message and sets regerar = 1.
                            exportacaoDocumentoDestinoHorarioStatus.situacaoArquivo = SituacaoArquivoExportacao.Erro;
                            exportacaoDocumentoDestinoHorarioStatus.regerar = 1;
                            exportacaoDocumentoDestinoHorarioStatus.visualizado = 2;

                            exportacaoDocumentoDestinoHorarioStatus.mensagemErro = arquivoExportacao.erroImportacao;
                        }

                        // Inserted for every destination whatever the outcome. This is the row
                        // that the duplicate guard in Executar and the regeneration grouping later
                        // read.
                        exportacaoDocumentoDestinoHorarioStatusRepositorio.inserir(exportacaoDocumentoDestinoHorarioStatus);



                        // The generator's parameters are copied in order of their ordem value,
                        // once per destination, each time pointing at that destination's status
                        // row.
                        foreach (var item2 in arquivoExportacao.parametros.OrderBy(x => x.ordem).ToList())
                        {
                            var exportacaoDocumentoDestinoHorarioStatusParametro = new Model.ExportacaoDocumentoDestinoHorarioStatusParametro();
                            exportacaoDocumentoDestinoHorarioStatusParametro.idExPortdoCDeSthorStat_id = exportacaoDocumentoDestinoHorarioStatus.id;
                            exportacaoDocumentoDestinoHorarioStatusParametro.nome = item2.nome;
                            exportacaoDocumentoDestinoHorarioStatusParametro.valor = item2.valor;
                            exportacaoDocumentoDestinoHorarioStatusParametroRepositorio.inserir(exportacaoDocumentoDestinoHorarioStatusParametro);
                        }



                    }


                    // A single commit covers all destinations, so either all rows from this run
                    // are stored or none are.
                    transacao.commit();

                }
                catch (Exception ex)
                {
                    // Any exception rolls back every destination and is only logged. The caller is
                    // not told, and the sequence update made in Executar is not reversed by this
                    // rollback.
                    transacao.rollback();
                    Logger.Logger.error(ToString(), ex);
                }
            }
        }

        /// <summary>
        /// Applies one regeneration result to one existing status row in its own transaction. It
        /// creates a new export record and binary link when a file was produced, then updates the
        /// row's situation, message and flags. It never inserts a status row.
        /// </summary>
        public void GravaRegeracaoArquivoExportacao(ExportacaoDocumento exportacaoDocumento, ExportacaoDocumentoDestinoHorarioStatus exportacaoDocumentoDestinoHorarioStatus, ArquivoExportacao arquivoExportacao)
        {

            using (ITransacao transacao = new Transacao().begin())
            {
                try
                {
                    DAL.Repositorio.ExportacaoDocumentoDestino exportacaoDocumentoDestinoRepositorio = new DAL.Repositorio.ExportacaoDocumentoDestino(transacao);
                    DAL.Repositorio.ExportacaoDocumentoDestinoHorarioStatus exportacaoDocumentoDestinoHorarioStatusRepositorio = new DAL.Repositorio.ExportacaoDocumentoDestinoHorarioStatus(transacao);
                    DAL.Repositorio.Arquivo.ArquivoBinario arquivoBinarioRepositorio = new DAL.Repositorio.Arquivo.ArquivoBinario(transacao);
                    DAL.Repositorio.Arquivo.ExportacaoArquivo exportacaoArquivoRepositorio = new DAL.Repositorio.Arquivo.ExportacaoArquivo(transacao);
                    DAL.Repositorio.Arquivo.ExportacaoArquivoParametro exportacaoArquivoParametroRepositorio = new DAL.Repositorio.Arquivo.ExportacaoArquivoParametro(transacao);
                    DAL.Repositorio.Arquivo.ExportacaoArquivoArquivoBinario exportacaoArquivoArquivoBinarioRepositorio = new DAL.Repositorio.Arquivo.ExportacaoArquivoArquivoBinario(transacao);



                    // Destination settings are read fresh, so changes to the destination after the
                    // first run take effect on regeneration.
                    ExportacaoDocumentoDestino exportacaoDocumentoDestino = exportacaoDocumentoDestinoRepositorio.get(exportacaoDocumentoDestinoHorarioStatus.idExportacaoDocumentoDestino_id);
                    Model.Arquivo.ArquivoBinario arquivoBinario = null;
                    // Later rows of the same group arrive with idArquivoBinario set by the first
                    // call and reload that binary row instead of storing the file again.
                    if (arquivoExportacao.idArquivoBinario != null)
                    {
                        arquivoBinario = arquivoBinarioRepositorio.get(arquivoExportacao.idArquivoBinario);
                    }

                    List<ExportacaoArquivoParametro> exportacaoArquivoParametroLista = new List<ExportacaoArquivoParametro>();

                    Model.Arquivo.ExportacaoArquivo exportacaoArquivo = new Model.Arquivo.ExportacaoArquivo();
                    exportacaoArquivo.usuarioInclusao = exportacaoDocumento.usuarioInclusao;
                    exportacaoArquivo.grupo = exportacaoDocumento.grupo;
                    exportacaoArquivo.empresa = exportacaoDocumento.empresa;
                    exportacaoArquivo.filial = exportacaoDocumento.filial;
                    exportacaoArquivo.unidade = exportacaoDocumento.unidade;
                    exportacaoArquivo.bloqueado = 2;
                    exportacaoArquivo.envioArquivoOk = 2;
                    // Every regenerated export record gets wsTipoClient = 3 before the
                    // type-specific settings are applied.
                    exportacaoArquivo.wsTipoClient = 3;

                    // Reloads the status row by key inside this transaction, so the update below
                    // starts from stored values.
                    exportacaoDocumentoDestinoHorarioStatus = exportacaoDocumentoDestinoHorarioStatusRepositorio.get(exportacaoDocumentoDestinoHorarioStatus.key());
                    // The batch fields are replaced only when the result carries a batch id.
                    // Otherwise the row keeps its previous values.
                    if (arquivoExportacao.idLoteExportacaoEDI != null)
                    {
                        exportacaoDocumentoDestinoHorarioStatus.grupoLoteExportacaoEDI = arquivoExportacao.grupoLoteExportacaoEDI;
                        exportacaoDocumentoDestinoHorarioStatus.empresaLoteExportacaoEDI = arquivoExportacao.empresaLoteExportacaoEDI;
                        exportacaoDocumentoDestinoHorarioStatus.idLoteExportacaoEDI = arquivoExportacao.idLoteExportacaoEDI;
                    }

                    // Same success test as the first run: no error and not empty.
                    if (!arquivoExportacao.erro && !arquivoExportacao.arquivoVazio)
                    {


                        // Same temporary-file round trip as in GravaArquivoExportacao, taken only
                        // when no earlier row in the group stored the binary.
                        if (arquivoBinario == null)
                        {

                            var nomeArquvioNaoExtensao = Path.GetFileNameWithoutExtension(arquivoExportacao.nomeArquivo) + Guid.NewGuid().ToString() + Path.GetExtension(arquivoExportacao.nomeArquivo);

                            var caminhoArquivoFisico = Path.Combine(AppDomain.CurrentDomain.BaseDirectory.ToString(), "arquivosgerados", nomeArquvioNaoExtensao);
                            Util.Arquivo.gravarArquivo(caminhoArquivoFisico, arquivoExportacao.arquivo);
                            var retorno = Util.Arquivo.FileToByteArray(caminhoArquivoFisico);
                            arquivoBinario = new Model.Arquivo.ArquivoBinario();

                            arquivoBinario.id = arquivoBinarioRepositorio.sequence();

                            arquivoBinario.grupo = exportacaoDocumento.grupo;
                            arquivoBinario.empresa = exportacaoDocumento.empresa;
                            arquivoBinario.filial = exportacaoDocumento.unidade;
                            arquivoBinario.unidade = exportacaoDocumento.unidade;
                            arquivoBinario.nomeArquivo = Path.GetFileNameWithoutExtension(arquivoExportacao.nomeArquivo);
                            arquivoBinario.extensao = Path.GetExtension(arquivoExportacao.nomeArquivo).Replace(".", string.Empty);
                            arquivoBinario.conteudoArquivo = retorno;
                            arquivoBinario.tamanho = retorno.Length;
                            arquivoBinario.tipoArquivo_id = 7;
                            arquivoBinario.idconfiguracaoarmazenamento = 1;
                            arquivoBinario = arquivoBinarioRepositorio.inserir(arquivoBinario);

                            // Writing the id back onto the shared result is what lets the other
                            // rows in the group reuse this binary row.
                            arquivoExportacao.idArquivoBinario = arquivoBinario.id;

                            Util.Arquivo.excluirArquivo(caminhoArquivoFisico);
                        }


                        exportacaoArquivo.descricao = exportacaoDocumento.descricao;

                        if (exportacaoDocumentoDestino.tipo == Model.TipoExportacao.Email)
                        {
                            String TextoEmail = exportacaoDocumentoDestino.emailTexto;
                            String assuntoEmail = exportacaoDocumentoDestino.emailAssunto;
                            // Name patterns are expanded with the row's original execution time
                            // rather than the current time, so subject and body match the original
                            // slot.
                            assuntoEmail = exportacao.trataNomeArquivo(exportacaoDocumento, assuntoEmail, exportacaoDocumentoDestinoHorarioStatus.dtHoraExecucao);
                            assuntoEmail = Regex.Replace(assuntoEmail, @"{NOMEARQUIVO}", Path.GetFileNameWithoutExtension(arquivoExportacao.nomeArquivo), RegexOptions.IgnoreCase);

                            TextoEmail = exportacao.trataNomeArquivo(exportacaoDocumento, TextoEmail, exportacaoDocumentoDestinoHorarioStatus.dtHoraExecucao);
                            TextoEmail = Regex.Replace(TextoEmail, @"{NOMEARQUIVO}", Path.GetFileNameWithoutExtension(arquivoExportacao.nomeArquivo), RegexOptions.IgnoreCase);

                            // Unlike the first run, the link goes into {URL} exactly as the
                            // generator returned it, without the EncryptUrl call.
                            if (exportacaoDocumentoDestino.emailModoEnvioAnexo == ModoEnvioAnexo.Link && exportacaoDocumento.tipoExportacao == 2)
                            {
                                TextoEmail = Regex.Replace(TextoEmail, @"{URL}", arquivoExportacao.LinkArquivo, RegexOptions.IgnoreCase);
                            }
                            exportacaoArquivo.ExportacaoArquivoEmail(exportacaoDocumentoDestino.emailDestinatario, exportacaoDocumentoDestino.emailRetorno, assuntoEmail, TextoEmail, 2);
                        }
                        else if (exportacaoDocumentoDestino.tipo == Model.TipoExportacao.Diretorio)
                        {
                            exportacaoArquivo.ExportacaoArquivoDiretorio(exportacaoDocumentoDestino.diretorioDestino);
                        }
                        else if (exportacaoDocumentoDestino.tipo == Model.TipoExportacao.FTP)
                        {
                            exportacaoArquivo.ExportacaoArquivoFTP(exportacaoDocumentoDestino.ftpServidor, exportacaoDocumentoDestino.ftpCaminhoPasta, exportacaoDocumentoDestino.ftpPorta, exportacaoDocumentoDestino.ftpTipoConexao, exportacaoDocumentoDestino.ftpUsuario, exportacaoDocumentoDestino.ftpSenha);
                        }
                        else if (exportacaoDocumentoDestino.tipo == Model.TipoExportacao.SFPT)
                        {
                            exportacaoArquivo.ExportacaoArquivoSFTP(exportacaoDocumentoDestino.ftpServidor, exportacaoDocumentoDestino.ftpCaminhoPasta, exportacaoDocumentoDestino.ftpPorta, exportacaoDocumentoDestino.ftpTipoConexao, exportacaoDocumentoDestino.ftpUsuario, exportacaoDocumentoDestino.ftpSenha);
                        }
                        else if (exportacaoDocumentoDestino.tipo == Model.TipoExportacao.WebService)
                        {
                            exportacaoArquivoParametroLista = exportacao.trataParametroDestino(exportacaoDocumento, exportacaoDocumentoDestino, arquivoExportacao, Path.GetFileNameWithoutExtension(arquivoExportacao.nomeArquivo), exportacaoDocumentoDestinoHorarioStatus.dtHoraExecucao);
                            exportacaoArquivo.ExportacaoArquivoWebService(exportacaoDocumentoDestino.wsUrlEnvio, exportacaoDocumentoDestino.wsResourseEnvio, exportacaoDocumentoDestino.wsUsuario, exportacaoDocumentoDestino.wsSenha, exportacaoDocumentoDestino.wsidArquivoBinarioCertificado, exportacaoDocumentoDestino.wsSenhaCertificado, exportacaoDocumentoDestino.wsCodigoIdentificadorCertificado, (int)exportacaoDocumentoDestino.wsMetodoEnvio, (int)exportacaoDocumentoDestino.wsTipoConteudo, (int)exportacaoDocumentoDestino.wsTipoConteudoRetorno, exportacaoDocumentoDestino.wsTipoClient);
                        }


                        // A new export record is inserted for every regenerated row. Earlier
                        // export records for the row are left in place.
                        exportacaoArquivo = exportacaoArquivoRepositorio.inserir(exportacaoArquivo);

                        foreach (var itemParametro in exportacaoArquivoParametroLista)
                        {
                            itemParametro.idExportacaoArquivo_Id = exportacaoArquivo.id;
                            exportacaoArquivoParametroRepositorio.inserir(itemParametro);
                        }

                        var exportacaoArquivoArquivoBinario = new Model.Arquivo.ExportacaoArquivoArquivoBinario();
                        exportacaoArquivoArquivoBinario.idArquivoBinario = arquivoBinario;
                        exportacaoArquivoArquivoBinario.idExportacaoArquivo_id = exportacaoArquivo.id;

                        exportacaoArquivoArquivoBinario = exportacaoArquivoArquivoBinarioRepositorio.inserir(exportacaoArquivoArquivoBinario);




                        // The row's file name, report ids and link are overwritten with the
                        // regenerated values, and dtHoraExecucaoRegeracao records when this
                        // happened.
                        exportacaoDocumentoDestinoHorarioStatus.idExportacaoArquivo_id = exportacaoArquivo.id;
                        exportacaoDocumentoDestinoHorarioStatus.situacaoArquivo = SituacaoArquivoExportacao.Arquivo_Gerado;
                        exportacaoDocumentoDestinoHorarioStatus.dtHoraExecucaoRegeracao = DateTime.Now;
                        exportacaoDocumentoDestinoHorarioStatus.nomeArquivo = arquivoExportacao.nomeArquivo;
                        exportacaoDocumentoDestinoHorarioStatus.idRelatorio = arquivoExportacao.idRelatorio;
                        exportacaoDocumentoDestinoHorarioStatus.idRelatorioUpload = arquivoExportacao.idRelatorioUpload;
                        exportacaoDocumentoDestinoHorarioStatus.urlRenleren = arquivoExportacao.LinkArquivo;
                        // A fixed message marks regenerated rows and replaces any earlier error
                        // text.
                        exportacaoDocumentoDestinoHorarioStatus.mensagemErro = "Documento Regerado";
                        exportacaoDocumentoDestinoHorarioStatus.visualizado = 1;
                    }
                    else if (arquivoExportacao.arquivoVazio)
                    {
                        // An empty result replaces the situation and message, with visualizado =
                        // 1.
                        exportacaoDocumentoDestinoHorarioStatus.situacaoArquivo = SituacaoArquivoExportacao.Arquivo_Vazio;
                        exportacaoDocumentoDestinoHorarioStatus.mensagemErro = "Arquivo vazio";
                        exportacaoDocumentoDestinoHorarioStatus.visualizado = 1;
                    }
                    else if (arquivoExportacao.erro)
                    {
                        // An error keeps the generator's message, with visualizado = 2.
                        exportacaoDocumentoDestinoHorarioStatus.situacaoArquivo = SituacaoArquivoExportacao.Erro;
                        exportacaoDocumentoDestinoHorarioStatus.visualizado = 2;

                        exportacaoDocumentoDestinoHorarioStatus.mensagemErro = arquivoExportacao.erroImportacao;
                    }

                    // regerar is set to 2 whatever the outcome, including errors. The first run,
                    // by contrast, sets 1 for errors and missed slots.
                    exportacaoDocumentoDestinoHorarioStatus.regerar = 2;
                    exportacaoDocumentoDestinoHorarioStatus.dtAlt = DateTime.Now;

                    // Update, not insert: the row keeps its id and its execution time, so the
                    // duplicate guard in Executar still finds it.
                    exportacaoDocumentoDestinoHorarioStatusRepositorio.update(exportacaoDocumentoDestinoHorarioStatus);


                    transacao.commit();

                }
                catch (Exception ex)
                {
                    // Rolls back only this row's changes. Rows of the same group handled earlier
                    // stay committed, including any binary row whose id is still held on the
                    // shared result.
                    transacao.rollback();

                    Logger.Logger.error(ToString(), ex);
                }
            }
        }
    }
}
