/*
 * Works through a queue of pending occurrence emails. For each entry it marks the entry as
 * running, builds the subject and body from a configured SQL query and placeholder substitution,
 * and stores the result as an email export record, optionally with proof files attached.
 * ProcessaFilaExportacao drives the work with background tasks, capped by the NUMEROTHREAD
 * parameter and tracked through a shared counter and a stopped flag. Each task calls
 * gerarMensagem, which binds parameters with montaParametroQuery, rewrites the SQL with
 * replaceQuery, fills the texts with trocarParametrosEmail and hands off to
 * gravaArquivoExportacao. Placeholders take the forms "{? PARAM name}" for queue fields and "{?
 * QUERY column}" for columns of the first query row. TestProcessaFilaExportacao runs the same
 * per-record steps one after another on the calling thread.
 */
using DAL;
using DAL.Repositorio;
using Logger;
using Model;
using Model.Arquivo;
using Model.Enums;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Util;

namespace BLL
{
    public class GeracaoEmailOcorrencia
    {
        /// <summary>
        /// The lock object is static, so every instance of the class shares it when changing
        /// runningTasks.
        /// </summary>
        private static object runningTasksLock = new object();

        /// <summary>
        /// True means no batch is in progress. While it is false, ProcessaFilaExportacao returns at
        /// once, so a call made during a running batch does nothing. It starts as true so the first
        /// call proceeds.
        /// </summary>
        private bool _stoped { get; set; } = true;

        /// <summary>
        /// Holds the number of background tasks that have started and not yet released their slot.
        /// It is compared with the NUMEROTHREAD limit and polled to wait until a batch drains.
        /// </summary>
        private int runningTasks;

        /// <summary>
        /// Base directory of the application. InserirArquivoBinario writes its temporary files
        /// under an "arquivosgerados" subfolder of it.
        /// </summary>
        private string _DiretorioBase = System.AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Called just before each task is started. It increments the counter under the shared lock
        /// and then clears the stopped flag, so that reentrant calls to ProcessaFilaExportacao
        /// return early.
        /// </summary>
        private void AddTask()
        {
            lock (runningTasksLock)
            {
                runningTasks++;
            }

            if (runningTasks > 0)
            {
                _stoped = false;
            }
        }

        /// <summary>
        /// Resets the counter to zero and sets the stopped flag. It is used by the outer catch of
        /// ProcessaFilaExportacao, so a failed run does not block later calls.
        /// </summary>
        private void RemoveAllTask()
        {
            lock (runningTasksLock)
            {
                runningTasks = 0;
            }

            if (runningTasks <= 0)
            {
                _stoped = true;
            }
        }

        /// <summary>
        /// Decrements the counter, never below zero, and sets the stopped flag once it reaches
        /// zero. Example: with 3 tasks running, three calls take it 3→2→1→0, and only the last call
        /// marks the instance as stopped.
        /// </summary>
        private void RemoveTask()
        {
            lock (runningTasksLock)
            {
                if (runningTasks > 0)
                {
                    runningTasks--;
                }
            }

            if (runningTasks <= 0)
            {
                _stoped = true;
            }
        }

        /// <summary>
        /// Passed to every buscaFilaPendente call. It stays true until the first record is taken
        /// from a fetched list, then stays false for the rest of the instance's life.
        /// </summary>
        private bool primeiraExecucao = true;

        /// <summary>
        /// Processes fetch after fetch until the pending query returns nothing. Each fetch starts
        /// at most NUMEROTHREAD tasks, waits for all of them to finish, then queries again.
        /// </summary>
        public void ProcessaFilaExportacao()
        {
            if (!_stoped)
                return;

            try
            {
                // An empty NUMEROTHREAD parameter gives a limit of 5. Otherwise the value is
                // parsed with int.Parse, and a non-numeric value throws, which ends the run
                // through the outer catch. Example: "3" lets at most 3 tasks run at the same time.
                var numeroThread = Logger.Logger.buscaParametro("NUMEROTHREAD") == "" ? 5 : int.Parse(Logger.Logger.buscaParametro("NUMEROTHREAD"));
                var ocorrenciaFilaEmailRepositorio = new DAL.Repositorio.OcorrenciaFilaEmail();
                List<Model.OcorrenciaFilaEmail> licoRegistros = ocorrenciaFilaEmailRepositorio.buscaFilaPendente(primeiraExecucao);
                do
                {
                    // Oldest entries, by dtinc, are started first.
                    foreach (Model.OcorrenciaFilaEmail ocorrenciaFilaEmail in licoRegistros.OrderBy(x => x.dtinc))
                    {
                        primeiraExecucao = false;

                        // Once the limit is reached, the rest of this fetched list is not started
                        // in this pass. The loop below waits for the running tasks and then
                        // queries the queue again.
                        if (runningTasks >= numeroThread)
                            break;

                        try
                        {
                            // The counter is raised before the task starts, so the limit check on
                            // the next iteration already counts this task.
                            AddTask();
                            // The delegate captures the foreach variable. In C# each iteration has
                            // its own copy, so every task works on its own record.
                            Task.Factory.StartNew(delegate
                            {
                                DAL.Repositorio.OcorrenciaFilaEmail ocorrenciaFilaEmail2Repositorio = null;
                                Model.OcorrenciaFilaEmail ocorrenciaFilaEmail2 = null;
                                try
                                {
                                    // Each task uses its own repository and reloads the row by id,
                                    // so it works on the stored state rather than the fetched
                                    // snapshot.
                                    ocorrenciaFilaEmail2Repositorio = new DAL.Repositorio.OcorrenciaFilaEmail();
                                    ocorrenciaFilaEmail2 = ocorrenciaFilaEmail2Repositorio.get(ocorrenciaFilaEmail.id);
                                    // The Executando status is saved before generation begins, so
                                    // the entry shows as running while the email is built.
                                    ocorrenciaFilaEmail2.situacaoEmail = SituacaoEmailOcorrenciaFilaEmail.Executando;
                                    ocorrenciaFilaEmail2Repositorio.update(ocorrenciaFilaEmail2);
                                    // gerarMensagem returns the id of the export record it
                                    // created, and that id is kept on the queue entry.
                                    ocorrenciaFilaEmail2.idExportacaoArquivo = gerarMensagem(ocorrenciaFilaEmail2);
                                    ocorrenciaFilaEmail2.logEnvio = null;
                                    ocorrenciaFilaEmail2.situacaoEmail = SituacaoEmailOcorrenciaFilaEmail.Enviado;
                                }
                                catch (Exception ex)
                                {
                                    // On failure the entry is marked Erro. logEnvio gets a one-key
                                    // JSON-like text under "999", with double quotes in the
                                    // message turned into single quotes. Example: Campo "x" vazio
                                    // becomes { "999" : "Campo 'x' vazio"}.
                                    ocorrenciaFilaEmail2.situacaoEmail = SituacaoEmailOcorrenciaFilaEmail.Erro;
                                    ocorrenciaFilaEmail2.logEnvio = "{ \"999\" : \"" + ex.Message.Replace("\"", "'") + "\"}";
                                    Logger.Logger.error(this.ToString(), ex);
                                }
                                finally
                                {
                                    // Runs in finally, so the slot is released on success and on
                                    // error alike. The status write below happens after the
                                    // release.
                                    RemoveTask();
                                }

                                // Saves the final state: Enviado with the export id and a cleared
                                // log, or Erro with the log text.
                                ocorrenciaFilaEmail2Repositorio.update(ocorrenciaFilaEmail2);
                            });
                        }
                        catch (Exception e)
                        {
                            // Reached if starting the task throws. It undoes the increment made by
                            // AddTask for this record.
                            RemoveTask();
                            Logger.Logger.error(this.ToString(), e);
                        }
                    }

                    // Waits until every task of this pass has released its slot. The sleep grows
                    // with the load: with 4 tasks running it sleeps 4000 ms, then checks again.
                    while (runningTasks > 0)
                    {
                        System.Threading.Thread.Sleep(1000 * runningTasks);
                    }

                    // Queries the queue again. A null result makes `?.Count > 0` false, which ends
                    // the loop just as an empty list does.
                    licoRegistros = ocorrenciaFilaEmailRepositorio.buscaFilaPendente(primeiraExecucao);
                } while (licoRegistros?.Count > 0);
            }
            catch (Exception e)
            {
                // A failure outside the per-record handling resets both the flag and the counter,
                // so the next call can start a fresh run.
                this._stoped = true;
                RemoveAllTask();
                Logger.Logger.error(this.ToString(), e);
            }
        }

        /// <summary>
        /// Gera email de ocorrencia
        /// </summary>
        public long gerarMensagem(Model.OcorrenciaFilaEmail ocorrenciaFilaEmail)
        {
            // The configuration lookup, the vehicle-position lookup and the query all run through
            // this transaction object. It is disposed when the method returns or throws.
            using (Transacao dbTransaction = new Transacao())
            {
                var ocorrenciaEmailConfiguracaoRepositorio = new DAL.Repositorio.OcorrenciaEmailConfiguracao(dbTransaction);

                // The configuration is looked up by the queue entry's grupo, empresa, ocorrencia
                // and origin document type.
                Model.OcorrenciaEmailConfiguracao configuracao = new Model.OcorrenciaEmailConfiguracao()
                {
                    grupo = ocorrenciaFilaEmail.grupo,
                    empresa = ocorrenciaFilaEmail.empresa,
                    ocorrencia_id = ocorrenciaFilaEmail.ocorrencia,
                    tipoDocumento = ocorrenciaFilaEmail.tipoDocumentoOrigem
                };

                configuracao = ocorrenciaEmailConfiguracaoRepositorio.buscar(configuracao);
                // Any exception thrown here reaches the caller's catch, and its message is
                // recorded in the entry's logEnvio.
                if (configuracao == null)
                    throw new System.Exception("Erro ao buscar configuração, nenhuma configuração encontrada");
                // A configuration counts as inactive only when ativoInativo is 2 and dtinativo is
                // already past. One with a future dtinativo is still used.
                if (configuracao.ativoInativo == 2 && configuracao.dtinativo < System.DateTime.Now)
                    throw new System.Exception("Erro ao buscar configuração, configuração inativa");

                // The body is replaced with the text that buscaLinkPosicaoVeiculo returns for this
                // entry's id. That text is the template whose placeholders are filled below. The
                // subject keeps the value stored on the entry.
                ocorrenciaFilaEmail.emailConteudo = ocorrenciaEmailConfiguracaoRepositorio.buscaLinkPosicaoVeiculo(ocorrenciaFilaEmail.id);

                // Parameters must be collected before replaceQuery runs, because after the rewrite
                // no "{? PARAM" markers remain to scan.
                var parametros = montaParametroQuery(configuracao.emailQuery, ocorrenciaFilaEmail);
                configuracao.emailQuery = replaceQuery(configuracao.emailQuery);

                var linhas = new List<IDictionary<string, object>>();
                try
                {
                    // Runs the rewritten SQL with the named "@p..." parameters. Each row comes
                    // back as a column-to-value dictionary.
                    linhas = ocorrenciaEmailConfiguracaoRepositorio.executa(configuracao.emailQuery, parametros);
                }
                catch (System.Exception ex)
                {
                    // The new exception carries the original message after the "Erro ao executar a
                    // query : " prefix.
                    throw new System.Exception("Erro ao executar a query : " + ex.Message);
                }

                // A query that returns no rows is treated as an error, so no email is stored.
                if (linhas.Count <= 0)
                    throw new System.Exception("Erro ao executar a query, nenhum resultado foi encontrado");

                // Subject and body are both filled from the first row only; any further rows are
                // not used.
                ocorrenciaFilaEmail.emailAssunto = trocarParametrosEmail(ocorrenciaFilaEmail.emailAssunto, ocorrenciaFilaEmail, linhas?.FirstOrDefault());
                ocorrenciaFilaEmail.emailConteudo = trocarParametrosEmail(ocorrenciaFilaEmail.emailConteudo, ocorrenciaFilaEmail, linhas?.FirstOrDefault());

                // The id of the email export record becomes the return value that the caller
                // stores on the queue entry.
                return gravaArquivoExportacao(ocorrenciaFilaEmail);
            }
        }

        protected List<string> getLink(string txt)
        {
            Regex regex = new Regex(@"http://([\w+?\.\w+])+([a-zA-Z0-9\~\!\@\#\$\%\^\&amp;\*\(\)_\-\=\+\\\/\?\.\:\;\'\,]*)?", RegexOptions.IgnoreCase);

            var matches = regex.Matches(txt);
            List<string> retorno = new List<string>();

            foreach (Match match in matches)
            {
                retorno.Add(match.Value);
            }

            return retorno;
        }

        public Dictionary<string, object> montaParametroQuery(string query, Model.OcorrenciaFilaEmail ocorrenciaFilaEmail)
        {
            var parametros = new Dictionary<string, object>();
            foreach (var parametro in query.GetSubStrings("{? PARAM ", "}"))
            {
                // A name that appears more than once is bound once, since Dictionary.Add throws on
                // a duplicate key. Example: two "{? PARAM ocorrencia}" markers yield a single
                // "@pocorrencia".
                if (parametros.Where(x => x.Key == $"@p{parametro}").Count() > 0)
                    continue;

                switch (parametro)
                {
                    case "tipodocumentoorigem":
                        parametros.Add("@ptipodocumentoorigem", ocorrenciaFilaEmail.tipoDocumentoOrigem);
                        break;
                    case "grupodocumentoorigem":
                        parametros.Add("@pgrupodocumentoorigem", ocorrenciaFilaEmail.grupoDocumentoOrigem);
                        break;
                    case "empresadocumentoorigem":
                        parametros.Add("@pempresadocumentoorigem", ocorrenciaFilaEmail.empresaDocumentoOrigem);
                        break;
                    case "filialdocumentoorigem":
                        parametros.Add("@pfilialdocumentoorigem", ocorrenciaFilaEmail.filialDocumentoOrigem);
                        break;
                    case "unidadedocumentoorigem":
                        parametros.Add("@punidadedocumentoorigem", ocorrenciaFilaEmail.unidadeDocumentoOrigem);
                        break;
                    case "cnpjcpfcodigoemissordocumentoorigem":
                        // Empty fields fall back to defaults: an empty string here, the current
                        // time for the issue date, and 0 for the numeric fields written with ??.
                        // Fields without ?? are passed as stored.
                        parametros.Add("@pcnpjcpfcodigoemissordocumentoorigem", ocorrenciaFilaEmail.cnpjCpfCodigoEmissorDocumentoOrigem ?? "");
                        break;
                    case "dtemissaodocumentoorigem":
                        parametros.Add("@pdtemissaodocumentoorigem", ocorrenciaFilaEmail.dtEmissaoDocumentoOrigem ?? DateTime.Now);
                        break;
                    case "diferenciadornumerodocumentoorigem":
                        parametros.Add("@pdiferenciadornumerodocumentoorigem", ocorrenciaFilaEmail.diferenciadorNumeroDocumentoOrigem ?? 0);
                        break;
                    case "seriedocumentoorigem":
                        parametros.Add("@pseriedocumentoorigem", ocorrenciaFilaEmail.serieDocumentoOrigem ?? 0);
                        break;
                    case "numerosequenciadocumentoorigem":
                        parametros.Add("@pnumerosequenciadocumentoorigem", ocorrenciaFilaEmail.numeroSequenciaDocumentoOrigem);
                        break;
                    case "filialdigitadodocumentoorigem":
                        parametros.Add("@pfilialdigitadodocumentoorigem", ocorrenciaFilaEmail.filialDigitadoDocumentoOrigem ?? 0);
                        break;
                    case "unidadedigitadodocumentoorigem":
                        parametros.Add("@punidadedigitadodocumentoorigem", ocorrenciaFilaEmail.unidadeDigitadoDocumentoOrigem ?? 0);
                        break;
                    case "sequenciadocumentoorigem":
                        parametros.Add("@psequenciadocumentoorigem", ocorrenciaFilaEmail.sequenciaDocumentoOrigem ?? 0);
                        break;

                    case "grupomanifesto":
                        parametros.Add("@pgrupomanifesto", ocorrenciaFilaEmail.grupoManifesto ?? 0);
                        break;
                    case "empresamanifesto":
                        parametros.Add("@pempresamanifesto", ocorrenciaFilaEmail.empresaManifesto ?? 0);
                        break;
                    case "filialmanifesto":
                        parametros.Add("@pfilialmanifesto", ocorrenciaFilaEmail.filialManifesto ?? 0);
                        break;
                    case "unidademanifesto":
                        parametros.Add("@punidademanifesto", ocorrenciaFilaEmail.unidadeManifesto ?? 0);
                        break;
                    case "diferenciadornumeromanifesto":
                        parametros.Add("@pdiferenciadornumeromanifesto", ocorrenciaFilaEmail.diferenciadorNumeroManifesto ?? 0);
                        break;
                    case "seriemanifesto":
                        parametros.Add("@pseriemanifesto", ocorrenciaFilaEmail.serieManifesto ?? 0);
                        break;
                    case "numerosequenciamanifesto":
                        parametros.Add("@pnumerosequenciamanifesto", ocorrenciaFilaEmail.numeroSequenciaManifesto ?? 0);
                        break;
                    case "ocorrencia":
                        parametros.Add("@pocorrencia", ocorrenciaFilaEmail.ocorrencia);
                        break;
                    case "numeronotafiscaldocumentoorigem":
                        parametros.Add("@pnumeronotafiscaldocumentoorigem", ocorrenciaFilaEmail.numeroNotaFiscalDocumentoOrigem ?? 0);
                        break;
                }
            }
            return parametros;
        }

        public string replaceQuery(string textoAlteracao)
        {
            var parametros = new Dictionary<string, object>();
            string texto = textoAlteracao;

            string valor = String.Empty;
            // The markers are read from the unchanged copy in texto. String.Replace swaps every
            // occurrence, so a repeated marker is fully handled the first time its name comes up.
            foreach (var parametro in texto.GetSubStrings("{? PARAM ", "}"))
            {
                valor = "@p" + parametro;
                switch (parametro)
                {
                    case "tipodocumentoorigem":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM tipodocumentoorigem}", $"{valor}");
                        break;
                    case "grupodocumentoorigem":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM grupodocumentoorigem}", $"{valor}");
                        break;
                    case "empresadocumentoorigem":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM empresadocumentoorigem}", $"{valor}");
                        break;
                    case "filialdocumentoorigem":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM filialdocumentoorigem}", $"{valor}");
                        break;
                    case "unidadedocumentoorigem":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM unidadedocumentoorigem}", $"{valor}");
                        break;
                    case "cnpjcpfcodigoemissordocumentoorigem":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM cnpjcpfcodigoemissordocumentoorigem}", $"{valor}");
                        break;
                    case "dtemissaodocumentoorigem":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM dtemissaodocumentoorigem}", $"{valor}");
                        break;
                    case "diferenciadornumerodocumentoorigem":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM diferenciadornumerodocumentoorigem}", $"{valor}");
                        break;
                    case "seriedocumentoorigem":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM seriedocumentoorigem}", $"{valor}");
                        break;
                    case "numerosequenciadocumentoorigem":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM numerosequenciadocumentoorigem}", $"{valor}");
                        break;
                    case "filialdigitadodocumentoorigem":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM filialdigitadodocumentoorigem}", $"{valor}");
                        break;
                    case "unidadedigitadodocumentoorigem":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM unidadedigitadodocumentoorigem}", $"{valor}");
                        break;
                    case "sequenciadocumentoorigem":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM sequenciadocumentoorigem}", $"{valor}");
                        break;
                    case "grupomanifesto":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM grupomanifesto}", $"{valor}");
                        break;
                    case "empresamanifesto":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM empresamanifesto}", $"{valor}");
                        break;
                    case "filialmanifesto":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM filialmanifesto}", $"{valor}");
                        break;
                    case "unidademanifesto":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM unidademanifesto}", $"{valor}");
                        break;
                    case "diferenciadornumeromanifesto":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM diferenciadornumeromanifesto}", $"{valor}");
                        break;
                    case "seriemanifesto":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM seriemanifesto}", $"{valor}");
                        break;
                    case "numerosequenciamanifesto":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM numerosequenciamanifesto}", $"{valor}");
                        break;
                    case "ocorrencia":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM ocorrencia}", $"{valor}");
                        break;
                    case "numeronotafiscaldocumentoorigem":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM numeronotafiscaldocumentoorigem}", $"{valor}");
                        break;
                }
            }

            return textoAlteracao;
        }

        /// <summary>
        /// Fills an email text in two passes. First each known "{? PARAM name}" is swapped for the
        /// queue field's ToString(); dates follow the current culture, and a nullable field without
        /// a value gives an empty string. Then each "{? QUERY column}" is swapped for that column's
        /// value from the row.
        /// </summary>
        public string trocarParametrosEmail(string textoAlteracao, Model.OcorrenciaFilaEmail ocorrenciaFilaEmail, IDictionary<string, object> linha)
        {
            // The marker list is taken once from the text as it stood on entry. Later
            // reassignments of textoAlteracao do not change which names are visited.
            foreach (var parametro in textoAlteracao.GetSubStrings("{? PARAM ", "}"))
            {
                switch (parametro)
                {
                    case "tipodocumentoorigem":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM tipodocumentoorigem}", ocorrenciaFilaEmail.tipoDocumentoOrigem.ToString());
                        break;
                    case "grupodocumentoorigem":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM grupodocumentoorigem}", ocorrenciaFilaEmail.grupoDocumentoOrigem.ToString());
                        break;
                    case "empresadocumentoorigem":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM empresadocumentoorigem}", ocorrenciaFilaEmail.empresaDocumentoOrigem.ToString());
                        break;
                    case "filialdocumentoorigem":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM filialdocumentoorigem}", ocorrenciaFilaEmail.filialDocumentoOrigem.ToString());
                        break;
                    case "unidadedocumentoorigem":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM unidadedocumentoorigem}", ocorrenciaFilaEmail.unidadeDocumentoOrigem.ToString());
                        break;
                    case "cnpjcpfcodigoemissordocumentoorigem":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM cnpjcpfcodigoemissordocumentoorigem}", ocorrenciaFilaEmail.cnpjCpfCodigoEmissorDocumentoOrigem ?? "");
                        break;
                    case "dtemissaodocumentoorigem":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM dtemissaodocumentoorigem}", ocorrenciaFilaEmail.dtEmissaoDocumentoOrigem.ToString());
                        break;
                    case "diferenciadornumerodocumentoorigem":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM diferenciadornumerodocumentoorigem}", ocorrenciaFilaEmail.diferenciadorNumeroDocumentoOrigem.ToString());
                        break;
                    case "seriedocumentoorigem":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM seriedocumentoorigem}", ocorrenciaFilaEmail.serieDocumentoOrigem.ToString());
                        break;
                    case "numerosequenciadocumentoorigem":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM numerosequenciadocumentoorigem}", ocorrenciaFilaEmail.numeroSequenciaDocumentoOrigem.ToString());
                        break;
                    case "filialdigitadodocumentoorigem":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM filialdigitadodocumentoorigem}", ocorrenciaFilaEmail.filialDigitadoDocumentoOrigem.ToString());
                        break;
                    case "unidadedigitadodocumentoorigem":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM unidadedigitadodocumentoorigem}", ocorrenciaFilaEmail.unidadeDigitadoDocumentoOrigem.ToString());
                        break;
                    case "sequenciadocumentoorigem":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM sequenciadocumentoorigem}", ocorrenciaFilaEmail.sequenciaDocumentoOrigem.ToString());
                        break;
                    case "grupomanifesto":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM grupomanifesto}", ocorrenciaFilaEmail.grupoManifesto.ToString());
                        break;
                    case "empresamanifesto":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM empresamanifesto}", ocorrenciaFilaEmail.empresaManifesto.ToString());
                        break;
                    case "filialmanifesto":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM filialmanifesto}", ocorrenciaFilaEmail.filialManifesto.ToString());
                        break;
                    case "unidademanifesto":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM unidademanifesto}", ocorrenciaFilaEmail.unidadeManifesto.ToString());
                        break;
                    case "diferenciadornumeromanifesto":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM diferenciadornumeromanifesto}", ocorrenciaFilaEmail.diferenciadorNumeroManifesto.ToString());
                        break;
                    case "seriemanifesto":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM seriemanifesto}", ocorrenciaFilaEmail.serieManifesto.ToString());
                        break;
                    case "numerosequenciamanifesto":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM numerosequenciamanifesto}", ocorrenciaFilaEmail.numeroSequenciaManifesto.ToString());
                        break;
                    case "ocorrencia":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM ocorrencia}", ocorrenciaFilaEmail.ocorrencia.ToString());
                        break;
                    case "numeronotafiscaldocumentoorigem":
                        textoAlteracao = textoAlteracao.Replace("{? PARAM numeronotafiscaldocumentoorigem}", ocorrenciaFilaEmail.numeroNotaFiscalDocumentoOrigem.ToString());
                        break;
                }
            }
            // Column names must match the query's result keys exactly. Example: a row {"cidade":
            // "Recife"} turns "{? QUERY cidade}" into "Recife", and markers with no matching
            // column stay in the text.
            foreach (KeyValuePair<string, object> item in linha)
            {
                textoAlteracao = textoAlteracao.Replace("{? QUERY " + item.Key + "}", item.Value.ToString());
            }

            return textoAlteracao;
        }

        /// <summary>
        /// Salva o email de ocorrencia como email de exportação e comprovantes também como um documento de exportação
        /// </summary>
        public long gravaArquivoExportacao(Model.OcorrenciaFilaEmail ocorrenciaFilaEmail)
        {
            // Builds the export record from the origin document fields of the queue entry,
            // rewrites qualifying links in the body, and inserts the record. If the entry asks for
            // proof files, it then links them to the record in its own transaction.
            try
            {
                var exportacaoArquivoRepositorio = new DAL.Repositorio.Arquivo.ExportacaoArquivo();
                var exportacaoArquivoEmail = new ExportacaoArquivo();
                exportacaoArquivoEmail.usuarioInclusao = 2;
                exportacaoArquivoEmail.tipoDocumento = ocorrenciaFilaEmail.tipoDocumentoOrigem;
                exportacaoArquivoEmail.grupo = ocorrenciaFilaEmail.grupo;
                exportacaoArquivoEmail.empresa = ocorrenciaFilaEmail.empresa;
                exportacaoArquivoEmail.filial = ocorrenciaFilaEmail.filialDocumentoOrigem;
                exportacaoArquivoEmail.unidade = ocorrenciaFilaEmail.unidadeDocumentoOrigem;
                exportacaoArquivoEmail.diferenciadorNumero = ocorrenciaFilaEmail.diferenciadorNumeroDocumentoOrigem;
                exportacaoArquivoEmail.serie = ocorrenciaFilaEmail.serieDocumentoOrigem;
                exportacaoArquivoEmail.dtEmissao = ocorrenciaFilaEmail.dtEmissaoDocumentoOrigem;
                exportacaoArquivoEmail.numeroSequencia = ocorrenciaFilaEmail.numeroSequenciaDocumentoOrigem;
                exportacaoArquivoEmail.bloqueado = 2;
                exportacaoArquivoEmail.envioArquivoOk = 2;
                // The description comes from DESCRICAOEXPORTACAOARQUIVO and falls back to
                // "OCORRENCIA" when that parameter is null or empty.
                exportacaoArquivoEmail.descricao = Logger.Logger.buscaParametro("DESCRICAOEXPORTACAOARQUIVO");
                if (string.IsNullOrEmpty(exportacaoArquivoEmail.descricao))
                    exportacaoArquivoEmail.descricao = "OCORRENCIA";

                // Only the body is scanned for links; the subject is passed on unchanged.
                var conteudoEmail = ocorrenciaFilaEmail.emailConteudo;
                var assuntoEmail = ocorrenciaFilaEmail.emailAssunto;
                foreach (var link in getLink(conteudoEmail))
                {
                    // Links are rewritten only when URLIXLANOR is set and the link passes the like
                    // test against both the URLIXLANOR and URLIXLANORANONIMO values, each wrapped
                    // in '%'.
                    if (Logger.Logger.buscaParametro("URLIXLANOR") != "")
                    {
                        if (link.like("%" + Logger.Logger.buscaParametro("URLIXLANOR") + "%", '%', true) && link.like("%" + Logger.Logger.buscaParametro("URLIXLANORANONIMO") + "%", '%', true))
                        {
                            // Posts the link as JSON {"url": link} to the EncryptUrl operation
                            // under the URLIXLANOR address.
                            RestRetorno restRetorno = new RestCliente(Logger.Logger.buscaParametro("URLIXLANOR") + "/web/services/cryptoprovider.svc/rest/", HttpVerb.POST, "application/json", "EncryptUrl")
                            {
                                postDados = Newtonsoft.Json.JsonConvert.SerializeObject(new { url = link })
                            }.MakeRequest();

                            // On an ok response, every occurrence of the link is replaced,
                            // ignoring case, with the response's absoluteUrl. Regex.Escape keeps
                            // characters such as '?' and '.' literal. On any other result the link
                            // stays as it was.
                            if (restRetorno.situacao == SituacaoRetorno.ok)
                            {
                                JObject jObject = JObject.Parse(restRetorno.retorno);
                                conteudoEmail = Regex.Replace(conteudoEmail, Regex.Escape(link), (string)jObject["absoluteUrl"], RegexOptions.IgnoreCase);
                            }
                        }
                    }
                }

                exportacaoArquivoEmail.ExportacaoArquivoEmail(ocorrenciaFilaEmail.emailDestinatario, ocorrenciaFilaEmail.emailRetorno, assuntoEmail, conteudoEmail, 2, ocorrenciaFilaEmail.emailCopiaoculta, ocorrenciaFilaEmail.emailCopia, 2);

                // The email record is inserted on its own, before the proof-file transaction
                // begins, so a rollback below does not remove it.
                exportacaoArquivoEmail = exportacaoArquivoRepositorio.inserir(exportacaoArquivoEmail);

                // Proof files are attached only when enviarcomprovante is 1.
                if (ocorrenciaFilaEmail.enviarcomprovante == 1)
                {
                    using (ITransacao dbTransaction = new Transacao())
                    {
                        // The transaction is opened explicitly. It is committed once every link
                        // row is inserted and rolled back in the catch.
                        dbTransaction.begin();
                        try
                        {
                            var arquivoBinarioRepositorio = new DAL.Repositorio.Arquivo.ArquivoBinario(dbTransaction);
                            var exportacaoArquivoArquivoBinarioRepositorio = new DAL.Repositorio.Arquivo.ExportacaoArquivoArquivoBinario(dbTransaction);

                            var listaArquivos = new List<ArquivoParaCompactar>();
                            var arquivos = new List<ArquivoBinario>();
                            var ocorrenciaFilaEmailArquivoBinario = new OcorrenciaFilaEmailArquivoBinario();
                            // Each proof-file row linked to this queue id is loaded by its binary
                            // id, and ids that return null are skipped. When compactararquivo is 1
                            // the name, extension and bytes are gathered for a zip; otherwise the
                            // stored binary is attached as it is.
                            foreach (var ocorrenciaFilaEmailArquivoBinarioPesquisa in ocorrenciaFilaEmailArquivoBinario.buscaTodosPorId(ocorrenciaFilaEmail.id))
                            {
                                ArquivoBinario item = null;
                                item = arquivoBinarioRepositorio.buscaPorId(ocorrenciaFilaEmailArquivoBinarioPesquisa.idArquivoBinario);
                                if (item != null)
                                {
                                    if (ocorrenciaFilaEmail.compactararquivo == 1)
                                    {
                                        listaArquivos.Add(new ArquivoParaCompactar(item.nomeArquivo + "." + item.extensao, item.conteudoArquivo));
                                    }
                                    else
                                    {
                                        arquivos.Add(item);
                                    }
                                }
                            }

                            if (ocorrenciaFilaEmail.compactararquivo == 1)
                            {
                                // Example: numeroSequenciaDocumentoOrigem 15 and id 42 give
                                // "Comprovante_15_42". The zip is stored as a new binary under
                                // that name with the "zip" extension.
                                var nomeAtualizado = $"{"Comprovante"}_{ocorrenciaFilaEmail.numeroSequenciaDocumentoOrigem}_{ocorrenciaFilaEmail.id}";
                                var arquivoArtefatoCompactado = ArquivoCompactado.CompressZip(listaArquivos);
                                ArquivoBinario arquivoBinarioComprovante = InserirArquivoBinario(dbTransaction, arquivoArtefatoCompactado, null, $"{nomeAtualizado}.zip", ocorrenciaFilaEmail.grupo, ocorrenciaFilaEmail.empresa, ocorrenciaFilaEmail.filialDocumentoOrigem, ocorrenciaFilaEmail.unidadeDocumentoOrigem, ocorrenciaFilaEmail.serieDocumentoOrigem, ocorrenciaFilaEmail.diferenciadorNumeroDocumentoOrigem, ocorrenciaFilaEmail.cnpjCpfCodigoEmissorDocumentoOrigem, ocorrenciaFilaEmail.dtEmissaoDocumentoOrigem, ocorrenciaFilaEmail.numeroSequenciaDocumentoOrigem, ocorrenciaFilaEmail.tipoDocumentoOrigem);
                                arquivos.Add(arquivoBinarioComprovante);
                            }
                            // Writes one link row for each file, tying the binary id to the export
                            // record id and naming the file as name "." extension.
                            foreach (var arquivo in arquivos)
                            {
                                var exportacaoArquivoArquivoBinario = new Model.Arquivo.ExportacaoArquivoArquivoBinario();
                                exportacaoArquivoArquivoBinario.idArquivoBinario = arquivo;
                                exportacaoArquivoArquivoBinario.idArquivoBinario_id = arquivo.id;
                                exportacaoArquivoArquivoBinario.idExportacaoArquivo_id = exportacaoArquivoEmail.id;
                                exportacaoArquivoArquivoBinario.nomeArquivo = arquivo.nomeArquivo + "." + arquivo.extensao;
                                exportacaoArquivoArquivoBinario = exportacaoArquivoArquivoBinarioRepositorio.inserir(exportacaoArquivoArquivoBinario);
                            }

                            dbTransaction.commit();
                        }
                        catch (Exception ex)
                        {
                            dbTransaction.rollback();
                            Logger.Logger.error(this.ToString(), ex);
                            // The exception is rethrown with its message and the original inner
                            // exception. The outer catch then logs it a second time and rethrows
                            // again.
                            throw new System.Exception(ex.Message, ex.InnerException);
                        }
                    }
                }

                // The id comes from the record returned by the insert above.
                return exportacaoArquivoEmail.id;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                throw new System.Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Stores a file as a binary record. It writes the bytes, or the string when arquivoString
        /// is not empty, to a temporary file, reads the file back, builds and inserts the record
        /// within the given transaction, then deletes the temporary file.
        /// </summary>
        private ArquivoBinario InserirArquivoBinario(ITransacao trx, byte[] arquivo, string arquivoString, string nomeArquivo, int? grupo, int? empresa, int? filial, int? unidade, int? serie, int? diferenciadorNumero, string cnpjCpfCodigoEmissor, DateTime? dtEmissao, int? numeroSequencia, int? tipodocumento)
        {
            var arquivoBinarioRepositorio = new DAL.Repositorio.Arquivo.ArquivoBinario(trx);
            Model.Arquivo.ArquivoBinario arquivoBinario = null;
            // A GUID is placed before the extension so that tasks running at the same time never
            // share a temporary path. Example: "Comprovante_15_42.zip" becomes "Comprovante_15_42"
            // + GUID + ".zip".
            var novoNome = Path.GetFileNameWithoutExtension(nomeArquivo) + Guid.NewGuid().ToString() + Path.GetExtension(nomeArquivo);
            var caminho = Path.Combine(_DiretorioBase, "arquivosgerados", novoNome);
            if (string.IsNullOrEmpty(arquivoString))
            {
                Util.Arquivo.gravarArquivo(caminho, arquivo);
            }
            else
            {
                Util.Arquivo.gravarArquivo(caminho, arquivoString);
            }
            var conteudoBytes = Util.Arquivo.FileToByteArray(caminho);
            arquivoBinario = new Model.Arquivo.ArquivoBinario();
            // The id is taken from the repository's sequence before the insert rather than after
            // it.
            arquivoBinario.id = (long)arquivoBinarioRepositorio.sequence();
            arquivoBinario.dtinc = DateTime.Now;
            arquivoBinario.grupo = grupo;
            arquivoBinario.empresa = empresa;
            arquivoBinario.filial = filial;
            arquivoBinario.unidade = unidade;
            arquivoBinario.serie = serie;
            arquivoBinario.cnpjCpfCodigoEmissor = cnpjCpfCodigoEmissor;
            arquivoBinario.dtEmissao = dtEmissao;
            arquivoBinario.diferenciadorNumero = diferenciadorNumero;
            arquivoBinario.numeroSequencia = numeroSequencia;
            // The stored name is taken from the requested file name, not the GUID-suffixed
            // temporary one. The extension loses its dot, so ".zip" is stored as "zip".
            arquivoBinario.nomeArquivo = Path.GetFileNameWithoutExtension(nomeArquivo);
            arquivoBinario.extensao = Path.GetExtension(nomeArquivo).Replace(".", string.Empty);
            arquivoBinario.conteudoArquivo = conteudoBytes;
            arquivoBinario.tamanho = conteudoBytes.Length;
            arquivoBinario.tipoArquivo_id = 7;
            arquivoBinario.tipoDocumento = tipodocumento;
            arquivoBinario.idconfiguracaoarmazenamento = 1;
            arquivoBinario = arquivoBinarioRepositorio.inserir(arquivoBinario);
            Util.Arquivo.excluirArquivo(caminho);
            return arquivoBinario;
        }

        /// <summary>
        /// Runs the same per-record steps as the background tasks, but one at a time on the calling
        /// thread, over a single fetch. It does not touch the task counter or the stopped flag, and
        /// it still clears primeiraExecucao.
        /// </summary>
        public void TestProcessaFilaExportacao()
        {
            try
            {
                var ocorrenciaFilaEmailRepositorio = new DAL.Repositorio.OcorrenciaFilaEmail();

                List<Model.OcorrenciaFilaEmail> licoRegistros = ocorrenciaFilaEmailRepositorio.buscaFilaPendente(primeiraExecucao);
                foreach (Model.OcorrenciaFilaEmail ocorrenciaFilaEmail in licoRegistros.OrderBy(x => x.dtinc))
                {
                    primeiraExecucao = false;
                    try
                    {
                        var ocorrenciaFilaEmail2Repositorio = new DAL.Repositorio.OcorrenciaFilaEmail();
                        // If loading the row throws, the per-record catch below logs the error and
                        // the loop moves on to the next entry.
                        var ocorrenciaFilaEmail2 = ocorrenciaFilaEmail2Repositorio.get(ocorrenciaFilaEmail.id);
                        try
                        {
                            ocorrenciaFilaEmail2.situacaoEmail = SituacaoEmailOcorrenciaFilaEmail.Executando;
                            ocorrenciaFilaEmail2Repositorio.update(ocorrenciaFilaEmail2);
                            ocorrenciaFilaEmail2.idExportacaoArquivo = gerarMensagem(ocorrenciaFilaEmail2);
                            ocorrenciaFilaEmail2.logEnvio = null;
                            ocorrenciaFilaEmail2.situacaoEmail = SituacaoEmailOcorrenciaFilaEmail.Enviado;
                        }
                        catch (Exception ex)
                        {
                            ocorrenciaFilaEmail2.situacaoEmail = SituacaoEmailOcorrenciaFilaEmail.Erro;
                            ocorrenciaFilaEmail2.logEnvio = "{ \"999\" : \"" + ex.Message.Replace("\"", "'") + "\"}";
                            Logger.Logger.error(this.ToString(), ex);
                        }

                        // Saves either the Enviado state with the export id or the Erro state with
                        // its log text, whichever the block above set.
                        ocorrenciaFilaEmail2Repositorio.update(ocorrenciaFilaEmail2);
                    }
                    catch (Exception e)
                    {
                        Logger.Logger.error(this.ToString(), e);
                    }
                }

                ocorrenciaFilaEmailRepositorio.buscaFilaPendente(primeiraExecucao);
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }
        }
    }
}
