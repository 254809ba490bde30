/*
 * Works through a database queue of pending pre-export requests. For each request it generates the
 * PDF, XML or EDI files of the request's composition items, stores each file as a binary record,
 * and then builds one export record that holds the delivery settings and links to the files.
 * ProcessaFilaPreExportacaoArquivo polls the queue and starts one background task per request, up
 * to the NUMEROTHREAD parameter. Each task runs gerarComposicao and then, when verificaFila
 * returns false, GravaArquivoExportacao. Files come from GerarPDF and GerarXML and are stored
 * through InseriArquivoBinario. A task counter under a static lock, together with the _stoped
 * flag, stops a new polling round from starting while earlier tasks are still counted.
 */
using DAL;
using Logger;
using Model;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.ServiceProcess;
using System.Configuration;
using Util;
using Model.Enums;
using System.IO;
using System.Web.Script.Serialization;
using Model.FuncaoSchema.Saida;

namespace BLL.Arquivo
{
    /// <summary>
    /// Keeps per-instance polling state (task counter, stopped flag, first-run flag), so the same
    /// instance has to be reused across polls for that state to take effect.
    /// </summary>
    public class PreExportacaoArquivo
    {
        /// <summary>
        /// Number of queue tasks started by this instance that have not yet released their slot; it
        /// is changed only inside runningTasksLock.
        /// </summary>
        private int runningTasks;
        /// <summary>
        /// Claims a slot before a task is started. Once the count is positive the instance is
        /// marked as running, which makes later calls to ProcessaFilaPreExportacaoArquivo return at
        /// once.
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
        /// Resets the counter and marks the instance as stopped. It is used when the polling loop
        /// itself fails, so that the next poll is not blocked by slots that were never released.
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
        /// Releases one slot. When the count reaches zero or below, the instance is marked as
        /// stopped again and the next poll may start a new round.
        /// </summary>
        private void RemoveTask()
        {
            lock (runningTasksLock)
            {
                runningTasks--;
            }

            if (runningTasks <= 0)
            {
                _stoped = true;
            }
        }

        /// <summary>
        /// Application base directory. Temporary files are written under "arquivosgerados" and
        /// merged PDFs under "ARQUIVOSZIPADO".
        /// </summary>
        private string _DiretorioBase = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Starts true so the first poll can run. AddTask sets it false, and RemoveTask and
        /// RemoveAllTask set it back to true when no slots are held.
        /// </summary>
        private bool _stoped { get; set; } = true;
        /// <summary>
        /// The lock object is static, so every instance of this class serializes on the same object
        /// even though each instance has its own counter.
        /// </summary>
        private static object runningTasksLock = new object();

        /// <summary>
        /// Passed to the repository's pending-queue query. It is cleared after the first queue item
        /// is handled, so only the first non-empty round of this instance passes true.
        /// </summary>
        private bool primeiraExecucao = true;

        /// <summary>
        /// Entry point for the periodic poll. It reads the thread limit, walks the pending requests
        /// oldest first by dtinc, and starts a task for each one until the limit is reached.
        /// </summary>
        public void ProcessaFilaPreExportacaoArquivo()
        {
            // Returns immediately while any task from an earlier round still holds a slot, so
            // rounds do not overlap on the counter.
            if (!_stoped)
                return;

            try
            {

                int runningTasksLimit = 0;

                // An empty NUMEROTHREAD parameter gives 5 and "8" gives 8. A non-numeric value
                // makes Int32.Parse throw, and the outer catch handles that by resetting the task
                // state.
                runningTasksLimit = Logger.Logger.buscaParametro("NUMEROTHREAD") == "" ? 5 : Int32.Parse(Logger.Logger.buscaParametro("NUMEROTHREAD"));

                // Each loop variable is captured by its own task's lambda; a C# foreach variable
                // is fresh on each iteration, so each task works on its own request.
                foreach (Model.Arquivo.PreExportacaoArquivo preExportacaoArquivo in new DAL.Repositorio.Arquivo.PreExportacaoArquivo().buscaFilaPendente(primeiraExecucao).OrderBy(x => x.dtinc))
                {
                    // Reads the live counter, so tasks that finish while the loop is still running
                    // free room for more requests in the same round.
                    if (this.runningTasks >= runningTasksLimit) break;
                    try
                    {
                        // The slot must be claimed before StartNew so the counter already includes
                        // this task when the next iteration checks the limit.
                        AddTask();
                        // The work runs on a thread-pool task that nobody awaits. Every exception
                        // inside it must be handled by the inner catch, because it is not observed
                        // here.
                        Task.Factory.StartNew(() =>
                        {
                            DAL.Repositorio.Arquivo.PreExportacaoArquivo preExportacaoArquivoDAL = new DAL.Repositorio.Arquivo.PreExportacaoArquivo();
                            bool tarefaRemovida = false;
                            try
                            {
                                // Keeps the original state before the request is marked
                                // Processando and saved. That update makes the request visible as
                                // in progress while its files are generated.
                                SituacaoPreDocumento situacao = preExportacaoArquivo.situacao;
                                preExportacaoArquivo.situacao = SituacaoPreDocumento.Processando;
                                preExportacaoArquivoDAL.update(preExportacaoArquivo);

                                // Generates and stores every pending composition item of this
                                // request inside a single transaction.
                                gerarComposicao(preExportacaoArquivo);

                                // The slot is released once composition is done, before the export
                                // record is written, so that final write can overlap with the next
                                // polling round. tarefaRemovida stops the catch below from
                                // releasing the slot a second time.
                                RemoveTask();
                                tarefaRemovida = true;

                                // verificaFila is called with the request id. When it returns
                                // false, the files are turned into an export record and the
                                // request is marked Finalizado with a link to it.
                                if (!preExportacaoArquivoDAL.verificaFila(preExportacaoArquivo.id))
                                {

                                    // GravaArquivoExportacao returns null when its own transaction
                                    // fails, and reading exportacaoArquivo.id on the next lines
                                    // then throws into the catch below, which marks the request
                                    // Erro.
                                    Model.Arquivo.ExportacaoArquivo exportacaoArquivo = GravaArquivoExportacao(preExportacaoArquivo);

                                    preExportacaoArquivo.situacao = SituacaoPreDocumento.Finalizado;
                                    preExportacaoArquivo.idExportacaoArquivo = exportacaoArquivo.id;
                                    preExportacaoArquivo.dtAlt = DateTime.Now;
                                    preExportacaoArquivoDAL.update(preExportacaoArquivo);

                                }
                                else if (preExportacaoArquivoDAL.verificaFila(preExportacaoArquivo.id))
                                {
                                    // verificaFila returned true, so the request is saved as Erro
                                    // with a new change time and no export record is created.
                                    preExportacaoArquivo.situacao = SituacaoPreDocumento.Erro;
                                    preExportacaoArquivo.dtAlt = DateTime.Now;
                                    preExportacaoArquivoDAL.update(preExportacaoArquivo);
                                }
                                else
                                {
                                    preExportacaoArquivo.situacao = situacao;
                                    preExportacaoArquivo.dtAlt = DateTime.Now;
                                    preExportacaoArquivoDAL.update(preExportacaoArquivo);
                                }
                            }
                            catch (Exception ex)
                            {
                                // Releases the slot only if the failure happened before
                                // composition finished, so each task releases exactly one slot.
                                if (!tarefaRemovida)
                                    RemoveTask();
                                preExportacaoArquivo.situacao = SituacaoPreDocumento.Erro;
                                preExportacaoArquivoDAL.update(preExportacaoArquivo);


                                // The request is marked Erro and saved before logging, so a failed
                                // request stays marked as failed.
                                Logger.Logger.error(this.ToString(), ex);
                            }
                        });
                    }

                    catch (Exception ex)
                    {
                        // Reached only if starting the task itself throws. The slot claimed by
                        // AddTask for it is released here.
                        RemoveTask();
                        Logger.Logger.error(this.ToString(), ex);
                    }
                    // Set after the first queue item of a non-empty round. An empty queue leaves
                    // the flag unchanged for the next poll.
                    primeiraExecucao = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure outside the per-item handling, such as a bad NUMEROTHREAD value or a
                // failing queue query, ends the round and zeroes the counter so the next poll is
                // not blocked.
                _stoped = true;
                RemoveAllTask();
                Logger.Logger.error(this.ToString(), ex);
            }
        }

        /// <summary>
        /// Generates the files for each pending composition item of the request in id order, using
        /// one transaction for all items. Each item gets its status and observation updated, and
        /// the commit comes only after the loop finishes.
        /// </summary>
        private void gerarComposicao(Model.Arquivo.PreExportacaoArquivo preExportacaoArquivo)
        {
            // All binary inserts and item updates share this transaction. The commit is reached
            // only if no update or insert outside the per-item catch throws.
            using (ITransacao trx = new Transacao())
            {
                trx.begin();
                DAL.Repositorio.Arquivo.PreExportacaoArquivoComposicao preExportacaoArquivoComposicaoDAL = new DAL.Repositorio.Arquivo.PreExportacaoArquivoComposicao(trx);

                // buscaFilaPendente on the item repository returns only the items still waiting
                // for this request, so items already processed in an earlier run are not processed
                // again.
                IOrderedEnumerable<Model.Arquivo.PreExportacaoArquivoComposicao> listaPreExportacaoArquivoComposicao = preExportacaoArquivoComposicaoDAL.buscaFilaPendente(preExportacaoArquivo.id).OrderBy(x => x.id);
                foreach (Model.Arquivo.PreExportacaoArquivoComposicao preExportacaoArquivoComposicao in listaPreExportacaoArquivoComposicao)
                {
                    // A failure in one item is recorded on that item as Erro with the exception
                    // message and does not stop the remaining items.
                    try
                    {

                        // Pdf and PdfeXML both go through this block. PdfeXML also goes through
                        // the XML block below, and because that block runs second, its status and
                        // observation are the values saved.
                        if (preExportacaoArquivoComposicao.tipoDocumentoGerar == TipoDocumentoGerarPreDocumento.Pdf || preExportacaoArquivoComposicao.tipoDocumentoGerar == TipoDocumentoGerarPreDocumento.PdfeXML)
                        {
                            Model.Arquivo.ArquivoBinario arquivoBinario = null;
                            // When the item already points to a stored PDF that can be loaded,
                            // generation is skipped and the item is just marked Processado.
                            if (preExportacaoArquivoComposicao.idArquivoBinarioPdf.HasValue)
                            {
                                DAL.Repositorio.Arquivo.ArquivoBinario arquivoBinarioDAL = new DAL.Repositorio.Arquivo.ArquivoBinario(trx);
                                arquivoBinario = arquivoBinarioDAL.get(preExportacaoArquivoComposicao.idArquivoBinarioPdf);
                            }
                            // Reached when there is no stored PDF id or the stored id did not
                            // resolve to a record.
                            if (arquivoBinario == null)
                            {
                                string nomeArquivo = null;

                                // GerarPDF can return null when the report id has no match.
                                // Reading the result then throws, and the per-item catch marks the
                                // item Erro.
                                Model.RPT.RetornoImpressao retornoImpressao = GerarPDF(preExportacaoArquivoComposicao);
                                if (retornoImpressao.situacaoProcessamentoDocumentos == Model.RPT.SituacaoProcessamento.Sucesso)
                                {
                                    // Only the first generated document is used. If the list is
                                    // empty, the dereference below throws and the item is recorded
                                    // as Erro.
                                    Model.RPT.RetornoImpressaoDocumento retornoImpressaoDocumento = retornoImpressao.retornoImpressaoDocumento.FirstOrDefault();
                                    // A file name already set on the item wins over the one
                                    // produced by the generator, so a preset name survives
                                    // regeneration.
                                    if (String.IsNullOrEmpty(preExportacaoArquivoComposicao.nomeArquivoPDF))
                                    {

                                        nomeArquivo = retornoImpressaoDocumento.nomeArquivoGerado;


                                    }
                                    else
                                    {
                                        nomeArquivo = preExportacaoArquivoComposicao.nomeArquivoPDF;

                                    }
                                    // Stores the generated bytes as a new binary record inside
                                    // this transaction, copying the item's identifying fields onto
                                    // it.
                                    Model.Arquivo.ArquivoBinario arquivo = InseriArquivoBinario(trx, retornoImpressaoDocumento.arquivoGerado, null, nomeArquivo, preExportacaoArquivoComposicao.grupo, preExportacaoArquivoComposicao.empresa, preExportacaoArquivoComposicao.filial, preExportacaoArquivoComposicao.unidade, preExportacaoArquivoComposicao.serie, preExportacaoArquivoComposicao.diferenciadorNumero, preExportacaoArquivoComposicao.cnpjCpfCodigo, preExportacaoArquivoComposicao.dtEmissao, preExportacaoArquivoComposicao.numeroSequencia, preExportacaoArquivoComposicao.tipoDocumento);

                                    preExportacaoArquivoComposicao.idArquivoBinarioPdf = arquivo.id;
                                    preExportacaoArquivoComposicao.dtGeracaoDocumento = DateTime.Now;
                                    preExportacaoArquivoComposicao.nomeArquivoPDF = nomeArquivo;
                                    preExportacaoArquivoComposicao.situacao = SituacaoPreDocumento.Processado;
                                    // The observation joins the overall response message and the
                                    // first document's message with a space.
                                    preExportacaoArquivoComposicao.observacao = retornoImpressao.mensagemResposta + " " + retornoImpressaoDocumento.mensagemResposta;
                                }

                                else
                                {
                                    // On a failed generation the messages are kept as the
                                    // observation so the reason shows on the item.
                                    var retornoImpressaoDocumento = retornoImpressao.retornoImpressaoDocumento.FirstOrDefault();
                                    preExportacaoArquivoComposicao.situacao = SituacaoPreDocumento.Erro;
                                    preExportacaoArquivoComposicao.observacao = retornoImpressao.mensagemResposta + " " + retornoImpressaoDocumento.mensagemResposta;
                                }
                            }
                            else
                            {
                                // An existing stored PDF counts as success without regenerating
                                // it.
                                preExportacaoArquivoComposicao.situacao = SituacaoPreDocumento.Processado;
                            }
                        }
                        // Xml and PdfeXML reach this block. An existing stored XML that can be
                        // loaded skips generation, just as in the PDF block.
                        if (preExportacaoArquivoComposicao.tipoDocumentoGerar == TipoDocumentoGerarPreDocumento.Xml || preExportacaoArquivoComposicao.tipoDocumentoGerar == TipoDocumentoGerarPreDocumento.PdfeXML)
                        {
                            Model.Arquivo.ArquivoBinario arquivoBinario = null;
                            if (preExportacaoArquivoComposicao.idArquivoBinarioXml.HasValue)
                            {
                                DAL.Repositorio.Arquivo.ArquivoBinario arquivoBinarioDAL = new DAL.Repositorio.Arquivo.ArquivoBinario(trx);
                                arquivoBinario = arquivoBinarioDAL.get(preExportacaoArquivoComposicao.idArquivoBinarioXml);
                            }
                            // Generation happens only when there is no loadable XML binary for
                            // this item.
                            if (arquivoBinario == null)
                            {
                                byte[] arquivo = null;
                                string nomeArquivo = null;
                                try
                                {
                                    // && binds tighter than ||, so the condition is: type 6, or
                                    // type 10 with emissaoEletronica 1, or type 12, 59 or 142.
                                    // Only these types get an XML file.
                                    if (preExportacaoArquivoComposicao.tipoDocumento == 6 || preExportacaoArquivoComposicao.tipoDocumento == 10 && preExportacaoArquivoComposicao.emissaoEletronica == 1 || preExportacaoArquivoComposicao.tipoDocumento == 12 || preExportacaoArquivoComposicao.tipoDocumento == 59 || preExportacaoArquivoComposicao.tipoDocumento == 142)
                                    {
                                        // GerarXML returns a one-entry dictionary that maps the
                                        // file name to the file bytes.
                                        var listaArquivoNomeArquivoXML = GerarXML(preExportacaoArquivoComposicaoDAL, preExportacaoArquivoComposicao);
                                        // Only the first entry is read; GerarXML always adds
                                        // exactly one entry or throws.
                                        arquivo = listaArquivoNomeArquivoXML.FirstOrDefault().Value;
                                        if (String.IsNullOrEmpty(preExportacaoArquivoComposicao.nomeArquivoXML))
                                        {

                                            nomeArquivo = listaArquivoNomeArquivoXML.FirstOrDefault().Key;


                                        }
                                        else
                                        {
                                            nomeArquivo = preExportacaoArquivoComposicao.nomeArquivoXML;

                                        }
                                    }
                                    else
                                    {
                                        // Types outside the XML list are marked Processado without
                                        // any XML file being stored.
                                        preExportacaoArquivoComposicao.situacao = SituacaoPreDocumento.Processado;
                                        preExportacaoArquivoComposicao.observacao = "Arquivo Gerado";
                                    }
                                }
                                catch (System.Exception ex)
                                {
                                    // The exception from GerarXML carries the prepared message,
                                    // which is kept as the observation. arquivo stays null, so the
                                    // check below then sets the item to Erro.
                                    preExportacaoArquivoComposicao.situacao = SituacaoPreDocumento.Erro;
                                    preExportacaoArquivoComposicao.observacao = ex.Message;
                                }


                                // Same type test as above, so types without XML skip storage and
                                // keep the Processado set earlier.
                                if (preExportacaoArquivoComposicao.tipoDocumento == 6 || preExportacaoArquivoComposicao.tipoDocumento == 10 && preExportacaoArquivoComposicao.emissaoEletronica == 1 || preExportacaoArquivoComposicao.tipoDocumento == 12 || preExportacaoArquivoComposicao.tipoDocumento == 59 || preExportacaoArquivoComposicao.tipoDocumento == 142)
                                {



                                    // A null arquivo means GerarXML failed, so nothing is stored
                                    // and the item is marked Erro.
                                    if (arquivo != null)
                                    {

                                        Model.Arquivo.ArquivoBinario arquivoXml = InseriArquivoBinario(trx, arquivo, null, nomeArquivo, preExportacaoArquivoComposicao.grupo, preExportacaoArquivoComposicao.empresa, preExportacaoArquivoComposicao.filial, preExportacaoArquivoComposicao.unidade, preExportacaoArquivoComposicao.serie, preExportacaoArquivoComposicao.diferenciadorNumero, preExportacaoArquivoComposicao.cnpjCpfCodigo, preExportacaoArquivoComposicao.dtEmissao, preExportacaoArquivoComposicao.numeroSequencia, preExportacaoArquivoComposicao.tipoDocumento);
                                        preExportacaoArquivoComposicao.idArquivoBinarioXml = arquivoXml.id;
                                        preExportacaoArquivoComposicao.nomeArquivoXML = nomeArquivo;
                                        preExportacaoArquivoComposicao.situacao = SituacaoPreDocumento.Processado;
                                        preExportacaoArquivoComposicao.observacao = "Arquivo Gerado";
                                    }
                                    else
                                    {
                                        // This replaces the exception message set in the catch
                                        // above with a fixed text.
                                        preExportacaoArquivoComposicao.situacao = SituacaoPreDocumento.Erro;
                                        preExportacaoArquivoComposicao.observacao = "Não foi encontrado o xml";
                                    }
                                }




                            }
                            else
                            {
                                preExportacaoArquivoComposicao.situacao = SituacaoPreDocumento.Processado;
                            }
                        }
                        // EDI items are produced by the same report engine call as PDFs. GerarPDF
                        // switches the output to text for Edi, and the result is stored under the
                        // Text fields.
                        if (preExportacaoArquivoComposicao.tipoDocumentoGerar == TipoDocumentoGerarPreDocumento.Edi)
                        {
                            Model.Arquivo.ArquivoBinario arquivoBinario = null;
                            if (preExportacaoArquivoComposicao.idArquivoBinarioText.HasValue)
                            {
                                DAL.Repositorio.Arquivo.ArquivoBinario arquivoBinarioDAL = new DAL.Repositorio.Arquivo.ArquivoBinario(trx);
                                arquivoBinario = arquivoBinarioDAL.get(preExportacaoArquivoComposicao.idArquivoBinarioText);
                            }
                            if (arquivoBinario == null)
                            {
                                string nomeArquivo = null;

                                // Edi is exclusive: an item whose tipoDocumentoGerar is Edi enters
                                // none of the PDF or XML blocks above.
                                Model.RPT.RetornoImpressao retornoImpressao = GerarPDF(preExportacaoArquivoComposicao);
                                if (retornoImpressao.situacaoProcessamentoDocumentos == Model.RPT.SituacaoProcessamento.Sucesso)
                                {
                                    Model.RPT.RetornoImpressaoDocumento retornoImpressaoDocumento = retornoImpressao.retornoImpressaoDocumento.FirstOrDefault();
                                    // A preset nomeArquivoText wins over the generated EDI name.
                                    if (String.IsNullOrEmpty(preExportacaoArquivoComposicao.nomeArquivoText))
                                    {

                                        nomeArquivo = retornoImpressaoDocumento.nomeArquivoGerado;


                                    }
                                    else
                                    {
                                        nomeArquivo = preExportacaoArquivoComposicao.nomeArquivoText;

                                    }
                                    Model.Arquivo.ArquivoBinario arquivo = InseriArquivoBinario(trx, retornoImpressaoDocumento.arquivoGerado, null, nomeArquivo, preExportacaoArquivoComposicao.grupo, preExportacaoArquivoComposicao.empresa, preExportacaoArquivoComposicao.filial, preExportacaoArquivoComposicao.unidade, preExportacaoArquivoComposicao.serie, preExportacaoArquivoComposicao.diferenciadorNumero, preExportacaoArquivoComposicao.cnpjCpfCodigo, preExportacaoArquivoComposicao.dtEmissao, preExportacaoArquivoComposicao.numeroSequencia, preExportacaoArquivoComposicao.tipoDocumento);

                                    // The binary id and name are written back so a later run or
                                    // GravaArquivoExportacao can find the stored text file.
                                    preExportacaoArquivoComposicao.idArquivoBinarioText = arquivo.id;
                                    preExportacaoArquivoComposicao.dtGeracaoDocumento = DateTime.Now;

                                    preExportacaoArquivoComposicao.nomeArquivoText = nomeArquivo;
                                    preExportacaoArquivoComposicao.situacao = SituacaoPreDocumento.Processado;
                                    preExportacaoArquivoComposicao.observacao = retornoImpressao.mensagemResposta + " " + retornoImpressaoDocumento.mensagemResposta;
                                }

                                else
                                {
                                    var retornoImpressaoDocumento = retornoImpressao.retornoImpressaoDocumento.FirstOrDefault();
                                    preExportacaoArquivoComposicao.situacao = SituacaoPreDocumento.Erro;
                                    preExportacaoArquivoComposicao.observacao = retornoImpressao.mensagemResposta + " " + retornoImpressaoDocumento.mensagemResposta;
                                }
                            }
                            else
                            {
                                // An existing stored text file counts as success without
                                // regenerating it.
                                preExportacaoArquivoComposicao.situacao = SituacaoPreDocumento.Processado;
                            }
                        }



                    }

                    catch (Exception ex)
                    {

                        // Any unexpected failure for this item, including a null generator result
                        // or empty document list, is recorded here.
                        preExportacaoArquivoComposicao.situacao = SituacaoPreDocumento.Erro;
                        preExportacaoArquivoComposicao.observacao = ex.Message;
                    }
                    // Every item is saved after processing, whether it succeeded or failed, so its
                    // status reflects this run.
                    preExportacaoArquivoComposicao.dtAlt = DateTime.Now;
                    preExportacaoArquivoComposicaoDAL.update(preExportacaoArquivoComposicao);
                }
                // The commit runs after all items, so the item updates and binary records of this
                // request are committed together.
                trx.commit();
            }
        }

        /// <summary>
        /// Produces a report result for one composition item. Type 10 with emissaoEletronica 1 gets
        /// its PDF from the NFSe service. Every other case runs the item's report through the
        /// report engine with the item's JSON parameters.
        /// </summary>
        private Model.RPT.RetornoImpressao GerarPDF(Model.Arquivo.PreExportacaoArquivoComposicao preExportacaoArquivoComposicao)
        {
            try
            {
                Model.RPT.RetornoImpressao retornoImpressao = new Model.RPT.RetornoImpressao();
                // Starts as Falha, so each early return below reports failure with only a message
                // set.
                retornoImpressao.situacaoProcessamentoDocumentos = Model.RPT.SituacaoProcessamento.Falha;
                // This branch needs grupo, empresa, filial, unidade, diferenciadorNumero, serie
                // and numeroSequencia set. A null one makes .Value throw, and the outer catch then
                // logs and rethrows.
                if (preExportacaoArquivoComposicao.tipoDocumento == 10 && preExportacaoArquivoComposicao.emissaoEletronica == 1)
                {
                    NFSe.NFSe nfse = new NFSe.NFSe();
                    // The service address is the URLEDIWS parameter with "/NFSe.asmx" appended.
                    nfse.Url = Logger.Logger.buscaParametro("URLEDIWS") + "/NFSe.asmx";
                    byte[] pdf = nfse.GerarDANFSe(preExportacaoArquivoComposicao.grupo.Value, preExportacaoArquivoComposicao.empresa.Value, preExportacaoArquivoComposicao.filial.Value, preExportacaoArquivoComposicao.unidade.Value, preExportacaoArquivoComposicao.diferenciadorNumero.Value, preExportacaoArquivoComposicao.serie.Value, preExportacaoArquivoComposicao.numeroSequencia.Value);

                    // retornoImpressaoDocumento = { ... } is a collection initializer: it calls
                    // Add on the list the RetornoImpressao constructor already created, and does
                    // not create a new list.
                    return new Model.RPT.RetornoImpressao
                    {
                        situacaoProcessamentoDocumentos = Model.RPT.SituacaoProcessamento.Sucesso,
                        retornoImpressaoDocumento = { new Model.RPT.RetornoImpressaoDocumento
                        {
                            // The file is named from the access key, so a key "K" gives
                            // "NFS-e_K.pdf".
                            arquivoGerado = pdf,
                            nomeArquivoGerado = string.Format("NFS-e_{0}.pdf",preExportacaoArquivoComposicao.chaveAcesso),
                            situacaoProcessamentoDocumento = Model.RPT.SituacaoProcessamentoDocumento.Sucesso
                        }


                        }
                    };
                }

                else
                {
                    Model.RPT.SolicitacaoImpressao solicitacaoImpressao = new Model.RPT.SolicitacaoImpressao();

                    var relatorioUploadDAL = new DAL.Repositorio.Arquivo.RelatorioUpload();
                    var relatorioDAL = new DAL.Repositorio.Arquivo.Relatorio();
                    // The report definition is looked up by the item's idRelatorio. No match
                    // returns null rather than a Falha result.
                    var relatorio = relatorioDAL.getWhere(x => x.id == preExportacaoArquivoComposicao.idRelatorio).FirstOrDefault();
                    if (relatorio == null)
                    {
                        return null;
                    }
                    Model.Arquivo.RelatorioUpload relatorioUpload = null;
                    // Without an explicit upload id, the latest version of the report is used.
                    if (!preExportacaoArquivoComposicao.idRelatorioUpload.HasValue)
                    {
                        if (relatorio == null)
                        {
                            retornoImpressao.mensagemResposta = "Relatório não informado";
                            return retornoImpressao;
                        }
                        relatorioUpload = relatorioUploadDAL.buscaUltimaVersao(relatorio.id);
                    }
                    else
                    {
                        // With an explicit upload id, that exact version is loaded.
                        relatorioUpload = relatorioUploadDAL.getWhere(x => x.id == preExportacaoArquivoComposicao.idRelatorioUpload).FirstOrDefault();
                    }
                    // An explicit upload id that matches nothing falls back to the latest version
                    // of the report.
                    if (relatorioUpload == null)
                    {
                        relatorioUpload = relatorioUploadDAL.buscaUltimaVersao(relatorio.id);
                    }

                    // Each missing-content case returns a Falha result that names the report id,
                    // for example "Relatório código 15 não encontrado".
                    if (relatorioUpload == null)
                    {
                        retornoImpressao.mensagemResposta = string.Format("Relatório código {0} não encontrado", relatorio.id);
                        return retornoImpressao;
                    }
                    if (relatorioUpload.conteudoArquivo == null)
                    {
                        retornoImpressao.mensagemResposta = string.Format("Relatório código {0} com conteudo vazio", relatorio.id);
                        return retornoImpressao;
                    }
                    var fonte = relatorioUpload.conteudoArquivo;

                    // The report engine gets the server, port, database, user and password parsed
                    // from the "Context" connection string, so reports query the same database as
                    // this application.
                    Model.RPT.ConexaoBancoDados conexaoBancoDados = new Model.RPT.ConexaoBancoDados();
                    DrateVio.Helpers.hConnectionString hConnectionString = null;
                    try
                    {
                        // If the connection string cannot be parsed, the error is logged and
                        // hConnectionString stays null, so the property reads below throw into the
                        // outer catch.
                        hConnectionString = new DrateVio.Helpers.hConnectionString(System.Configuration.ConfigurationManager.ConnectionStrings["Context"].ProviderName, System.Configuration.ConfigurationManager.ConnectionStrings["Context"].ConnectionString);
                    }
                    catch (Exception ex)
                    {
                        Logger.Logger.error(this.ToString(), ex);
                    }
                    conexaoBancoDados.servidor = hConnectionString.Servidor;
                    conexaoBancoDados.porta = Convert.ToString(hConnectionString.Porta);
                    conexaoBancoDados.banco = hConnectionString.NomeBanco;
                    conexaoBancoDados.usuario = hConnectionString.Usuario;
                    conexaoBancoDados.senha = hConnectionString.Senha;



                    List<Model.RPT.Parametro> parametros = new List<Model.RPT.Parametro>();
                    // The item's parametro field must hold a JSON array of report parameters; the
                    // empty list created on the line above is replaced by the deserialized one.
                    parametros = JsonConvert.DeserializeObject<List<Model.RPT.Parametro>>(preExportacaoArquivoComposicao.parametro);

                    string nomeArquivo = "";

                    Model.RPT.RPT rpt = new Model.RPT.RPT();
                    rpt.idRelatorio = relatorio.id;
                    rpt.idRelatorioUpload = relatorioUpload.id;
                    rpt.conexaoBancoDados = conexaoBancoDados;
                    rpt.parametros = parametros;

                    // The output type and default file name follow tipoDocumentoGerar. Pdf and
                    // PdfeXML give a PDF, and Edi gives text.
                    if (preExportacaoArquivoComposicao.tipoDocumentoGerar == TipoDocumentoGerarPreDocumento.Pdf || preExportacaoArquivoComposicao.tipoDocumentoGerar == TipoDocumentoGerarPreDocumento.PdfeXML)
                    {
                        rpt.tipoArquivo = Model.RPT.tipoGeracao.Pdf;
                        // For type 59 the name is "CCe_" plus the prefix from the ternary, the
                        // sequence number and the access key.
                        if (preExportacaoArquivoComposicao.tipoDocumento == 59)
                        {
                            nomeArquivo = string.Format("CCe_{0}_{1}-{2}.pdf", preExportacaoArquivoComposicao.tipoDocumento == 12 ? "NF-e" : "CT-e", preExportacaoArquivoComposicao.numeroSequencia, preExportacaoArquivoComposicao.chaveAcesso);
                        }
                        else if (preExportacaoArquivoComposicao.tipoDocumento == 10)
                        {
                            nomeArquivo = string.Format("NFS_{0}.pdf", preExportacaoArquivoComposicao.numeroSequencia);
                        }
                        else if (preExportacaoArquivoComposicao.tipoDocumento == 13)
                        {
                            nomeArquivo = string.Format("CRT_{0}.pdf", preExportacaoArquivoComposicao.numeroSequencia);
                        }
                        else
                        {
                            // Prefix by type: 12 gives "NF-e", 6 "CT-e", 142 "MDF-e", 7 the upload
                            // id plus "FAT", and any other type "DOC" plus the type number. Type
                            // 12, number 123, no key gives "NF-e_123.pdf"; with key K it gives
                            // "NF-e_123-K.pdf".
                            nomeArquivo = string.Format("{0}_{1}{2}.pdf", preExportacaoArquivoComposicao.tipoDocumento == 12 ? "NF-e" : preExportacaoArquivoComposicao.tipoDocumento == 6 ? "CT-e" : preExportacaoArquivoComposicao.tipoDocumento == 7 ? preExportacaoArquivoComposicao.idRelatorioUpload + "FAT" : preExportacaoArquivoComposicao.tipoDocumento == 142 ? "MDF-e" : "DOC" + preExportacaoArquivoComposicao.tipoDocumento, preExportacaoArquivoComposicao.numeroSequencia, preExportacaoArquivoComposicao.chaveAcesso == null ? "" : "-" + preExportacaoArquivoComposicao.chaveAcesso);
                        }
                    }
                    else if (preExportacaoArquivoComposicao.tipoDocumentoGerar == TipoDocumentoGerarPreDocumento.Edi)
                    {
                        rpt.tipoArquivo = Model.RPT.tipoGeracao.Texto;
                        // The EDI name carries the sequence number and the current time as
                        // yyyyMMddHHmm, so repeated runs get different names.
                        nomeArquivo = string.Format("EDI_{0}_{1}.txt", preExportacaoArquivoComposicao.numeroSequencia, DateTime.Now.ToString("yyyyMMddHHmm"));
                    }

                    // This name is only a suggestion. gerarComposicao keeps a file name already
                    // set on the item instead.
                    rpt.nomeArquivoPDF = nomeArquivo;

                    solicitacaoImpressao.rpts.Add(rpt);

                    BLL.RPT.Imprimir imprimir = new BLL.RPT.Imprimir();

                    // One RPT goes into the request, so the result has at most one document, which
                    // is the one gerarComposicao reads.
                    return imprimir.imprimir(solicitacaoImpressao);
                }
            }
            catch (Exception ex)
            {
                // Logs the error and rethrows; gerarComposicao's per-item catch turns it into an
                // Erro status on the item.
                Logger.Logger.error(this.ToString(), ex);
                throw ex;
            }
        }

        /// <summary>
        /// Fetches the XML text for one item and returns it as a one-entry dictionary from file
        /// name to bytes. Any failure becomes an exception that carries only the prepared message,
        /// with the original exception logged.
        /// </summary>
        private Dictionary<string, byte[]> GerarXML(DAL.Repositorio.Arquivo.PreExportacaoArquivoComposicao preExportacaoArquivoComposicaoDAL, Model.Arquivo.PreExportacaoArquivoComposicao preExportacaoArquivoComposicao)
        {

            // Holds a single entry; the caller reads it with FirstOrDefault.
            Dictionary<string, byte[]> listaXml = new Dictionary<string, byte[]>();
            string msgErro = "";
            string xml = "";
            string nomeArquivo;
            byte[] arquivo;
            try
            {
                // The XML source depends on the type. Type 59 uses CartaCorrecaoBuscaXML, type 10
                // uses the NFSe service, and all other types use buscaXML by type and access key.
                if (preExportacaoArquivoComposicao.tipoDocumento == 59)
                {

                    // finalidadeXML picks the message wording when nothing is found: 1 gives the
                    // issuance text, any other value gives the cancellation text.
                    Model.FuncaoSchema.Saida.CartaCorrecaoExportarXml cartaCorrecaoExportarXml = preExportacaoArquivoComposicaoDAL.CartaCorrecaoBuscaXML(preExportacaoArquivoComposicao.grupo.Value, preExportacaoArquivoComposicao.empresa.Value, preExportacaoArquivoComposicao.filial.Value, preExportacaoArquivoComposicao.unidade.Value, preExportacaoArquivoComposicao.diferenciadorNumero.Value, preExportacaoArquivoComposicao.numeroSequencia.Value);
                    if (cartaCorrecaoExportarXml == null)
                    {
                        if (preExportacaoArquivoComposicao.finalidadeXML == 1)
                            msgErro = string.Format("Não foi possível obter o XML de Emissão! O email não será enviado.");
                        else
                            msgErro = string.Format("Não foi possível obter o XML de Cancelamento! O email não será enviado.");
                        throw new System.Exception(msgErro);
                    }
                    else
                    {
                        xml = cartaCorrecaoExportarXml.conteudoXml;
                    }
                }
                else if (preExportacaoArquivoComposicao.tipoDocumento == 10)
                {
                    // Uses the same NFSe service address as GerarPDF. No msgErro is set in this
                    // branch, so a service failure is rethrown with the message prepared so far.
                    NFSe.NFSe nfse = new NFSe.NFSe();
                    nfse.Url = Logger.Logger.buscaParametro("URLEDIWS") + "/NFSe.asmx";
                    xml = nfse.PegarXmlEnvioPrefeitura(preExportacaoArquivoComposicao.grupo.Value, preExportacaoArquivoComposicao.empresa.Value, preExportacaoArquivoComposicao.filial.Value, preExportacaoArquivoComposicao.unidade.Value, preExportacaoArquivoComposicao.diferenciadorNumero.Value, preExportacaoArquivoComposicao.serie.Value, preExportacaoArquivoComposicao.numeroSequencia.Value);


                }
                else
                {
                    // buscaXML gets the type, access key and finalidadeXML, plus the fixed
                    // arguments 0 and "PROC".
                    DocumentoEletronicoExportarXml documentoEletronicoExportarXml = preExportacaoArquivoComposicaoDAL.buscaXML(preExportacaoArquivoComposicao.tipoDocumento.Value, preExportacaoArquivoComposicao.chaveAcesso, preExportacaoArquivoComposicao.finalidadeXML, 0, "PROC");
                    if (documentoEletronicoExportarXml == null)
                    {
                        if (preExportacaoArquivoComposicao.finalidadeXML == 1)
                            msgErro = string.Format("Não foi possível obter o XML de Emissão! O email não será enviado.");
                        else
                            msgErro = string.Format("Não foi possível obter o XML de Cancelamento! O email não será enviado.");
                        throw new System.Exception(msgErro);
                    }
                    else
                    {
                        xml = documentoEletronicoExportarXml.conteudoXml;
                    }
                }
                // A source that returns a record with empty content is treated the same as a
                // missing record.
                if (String.IsNullOrEmpty(xml))
                {
                    if (preExportacaoArquivoComposicao.finalidadeXML == 1)
                        msgErro = string.Format("Não foi possível obter o XML de Emissão! O email não será enviado.");
                    else
                        msgErro = string.Format("Não foi possível obter o XML de Cancelamento! O email não será enviado.");
                    throw new System.Exception(msgErro);
                }

                // Only XML fetched for finalidadeXML 1 is checked for the error marker.
                if (preExportacaoArquivoComposicao.finalidadeXML == 1)
                {
                    // IndexOf returns -1 when the marker is missing, so the test passes only when
                    // "<situacao>ERRO</situacao>" appears after the first character, and such a
                    // document is rejected.
                    if ((xml.IndexOf("<situacao>ERRO</situacao>", 0) > 0))
                    {
                        msgErro = string.Format("Não foi possível obter o XML de Emissão! O email não será enviado.");
                        throw new System.Exception(msgErro);
                    }
                }


                // Names follow the access key: with finalidadeXML 1 and key K, type 6 gives
                // "K-cte.xml", 12 "K-nfe.xml", 142 "K-mdfe.xml" and 10 "K-nfse.xml"; any other
                // finalidade gives "K-canc.xml".
                if (preExportacaoArquivoComposicao.finalidadeXML == 1)
                {
                    if (preExportacaoArquivoComposicao.tipoDocumento == 59)
                    {
                        nomeArquivo = string.Format("{0}-{1}.xml", preExportacaoArquivoComposicao.chaveAcesso, preExportacaoArquivoComposicao.tipoDocumento == 12 ? "nfe" : "cte");
                    }
                    else

                    {
                        nomeArquivo = string.Format("{0}-{1}.xml", preExportacaoArquivoComposicao.chaveAcesso, preExportacaoArquivoComposicao.tipoDocumento == 12 ? "nfe" : preExportacaoArquivoComposicao.tipoDocumento == 6 ? "cte" : preExportacaoArquivoComposicao.tipoDocumento == 142 ? "mdfe" : "nfse");
                    }
                }
                else
                {
                    nomeArquivo = string.Format("{0}-canc.xml", preExportacaoArquivoComposicao.chaveAcesso);
                }
                // Turns the XML string into the bytes that are stored.
                arquivo = Util.Arquivo.generateByteFromString(xml);
            }
            catch (System.Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                // Replaces the caught exception with one carrying msgErro, so the item observation
                // shows the prepared message rather than the technical one.
                throw new System.Exception(msgErro);
            }
            // Reached only when no exception occurred, so both nomeArquivo and arquivo are
            // assigned here.
            listaXml.Add(nomeArquivo, arquivo);
            return listaXml;
        }




        /// <summary>
        /// Writes the content to a temporary file, reads it back, inserts a binary record holding
        /// those bytes inside the caller's transaction, and deletes the temporary file. It returns
        /// the record as returned by the repository insert.
        /// </summary>
        private Model.Arquivo.ArquivoBinario InseriArquivoBinario(ITransacao trx, byte[] arquivo, string arquivoString, string nomeArquivo, Int32? grupo, Int32? empresa, Int32? filial, Int32? unidade, Int32? serie, Int32? diferenciadorNumero, string cnpjCpfCodigoEmissor, DateTime? dtEmissao, Int32? numeroSequencia, Int32? tipodocumento)
        {
            DAL.Repositorio.Arquivo.ArquivoBinario arquivoBinarioDAL = new DAL.Repositorio.Arquivo.ArquivoBinario(trx);

            Model.Arquivo.ArquivoBinario arquivoBinario = null;

            // A new GUID is placed between the base name and the extension so concurrent tasks
            // never share a temp file. "NF-e_1.pdf" becomes "NF-e_1" followed by the GUID and
            // ".pdf".
            string nomeArquivoGravar = Path.GetFileNameWithoutExtension(nomeArquivo) + Guid.NewGuid().ToString() + Path.GetExtension(nomeArquivo);

            // Temp files are created under the application's base directory in "arquivosgerados".
            string caminho = Path.Combine(_DiretorioBase, "arquivosgerados", nomeArquivoGravar);

            // Every caller in this class passes null for arquivoString, so the byte array is what
            // gets written.
            if (string.IsNullOrEmpty(arquivoString))
            {
                Util.Arquivo.gravarArquivo(caminho, arquivo);
            }
            else
            {
                Util.Arquivo.gravarArquivo(caminho, arquivoString);
            }

            // The stored content and its size come from the file as read back from disk.
            byte[] arquivoGravar = Util.Arquivo.FileToByteArray(caminho);

            arquivoBinario = new Model.Arquivo.ArquivoBinario();
            // The id is taken from the repository sequence before the insert, inside the same
            // transaction.
            arquivoBinario.id = arquivoBinarioDAL.sequence();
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
            arquivoBinario.nomeArquivo = Path.GetFileNameWithoutExtension(nomeArquivo);
            // The stored name drops the GUID and the extension, and the extension loses its dot:
            // "NF-e_1.pdf" is stored as name "NF-e_1" and extension "pdf".
            arquivoBinario.extensao = Path.GetExtension(nomeArquivo).Replace(".", string.Empty);
            arquivoBinario.conteudoArquivo = arquivoGravar;
            arquivoBinario.tamanho = arquivoGravar.Length;
            arquivoBinario.tipoArquivo_id = 7;
            arquivoBinario.tipoDocumento = tipodocumento;

            arquivoBinario.idconfiguracaoarmazenamento = 1;

            // The record returned by the insert replaces the local one and is what callers link
            // to.
            arquivoBinario = arquivoBinarioDAL.inserir(arquivoBinario);

            // The temp file is deleted only after a successful insert. If the insert throws, this
            // line is not reached.
            Util.Arquivo.excluirArquivo(caminho);


            return arquivoBinario;
        }


        /// <summary>
        /// Builds the export record for a request whose items are all generated. It sets delivery
        /// by email, directory, FTP or SFTP, gathers each item's stored files, optionally merges
        /// PDFs and zips files, and links the resulting binaries. On any failure it logs, rolls
        /// back and returns null.
        /// </summary>
        public Model.Arquivo.ExportacaoArquivo GravaArquivoExportacao(Model.Arquivo.PreExportacaoArquivo preExportacaoArquivo)
        {
            using (ITransacao trx = new Transacao())
            {
                // The binaries created here (merged PDF, zip), the export record and its links all
                // commit or roll back together.
                trx.begin();
                try
                {

                    DAL.Repositorio.Arquivo.ArquivoBinario arquivoBinarioDAL = new DAL.Repositorio.Arquivo.ArquivoBinario(trx);
                    DAL.Repositorio.Arquivo.ExportacaoArquivo exportacaoArquivoDAL = new DAL.Repositorio.Arquivo.ExportacaoArquivo(trx);
                    DAL.Repositorio.Arquivo.ExportacaoArquivoParametro exportacaoArquivoParametroDAL = new DAL.Repositorio.Arquivo.ExportacaoArquivoParametro(trx);
                    DAL.Repositorio.Arquivo.ExportacaoArquivoArquivoBinario exportacaoArquivoArquivoBinarioDAL = new DAL.Repositorio.Arquivo.ExportacaoArquivoArquivoBinario(trx);
                    DAL.Repositorio.Arquivo.PreExportacaoArquivoComposicao preExportacaoArquivoComposicaoDAL = new DAL.Repositorio.Arquivo.PreExportacaoArquivoComposicao(trx);

                    Model.Arquivo.ExportacaoArquivo exportacaoArquivo = new Model.Arquivo.ExportacaoArquivo();
                    exportacaoArquivo.usuarioInclusao = preExportacaoArquivo.usuarioInclusao;
                    exportacaoArquivo.grupo = preExportacaoArquivo.grupo;
                    exportacaoArquivo.empresa = preExportacaoArquivo.empresa;
                    exportacaoArquivo.filial = preExportacaoArquivo.filial;
                    exportacaoArquivo.unidade = preExportacaoArquivo.unidade;
                    exportacaoArquivo.tipoDocumento = preExportacaoArquivo.tipoDocumento;
                    exportacaoArquivo.diferenciadorNumero = preExportacaoArquivo.diferenciadorNumero;
                    exportacaoArquivo.serie = preExportacaoArquivo.serie;
                    exportacaoArquivo.numeroSequencia = preExportacaoArquivo.numeroSequencia;
                    exportacaoArquivo.cnpjCpfCodigo = preExportacaoArquivo.cnpjCpfCodigo;
                    exportacaoArquivo.dtEmissao = preExportacaoArquivo.dtEmissao;
                    // The email subject is used as the description when present, and the request's
                    // description otherwise.
                    exportacaoArquivo.descricao = String.IsNullOrEmpty(preExportacaoArquivo.emailAssunto)? preExportacaoArquivo.descricao : preExportacaoArquivo.emailAssunto;
                    exportacaoArquivo.bloqueado = 2;
                    exportacaoArquivo.envioArquivoOk = 2;
                    exportacaoArquivo.wsTipoClient = 3;

                    // tipoEnvio picks the delivery setup. A value matching none of the four
                    // branches leaves the record without delivery settings.
                    if (preExportacaoArquivo.tipoEnvio == TipoEnvioPreDocumento.EMail)
                    {
                        string conteudoEmail = preExportacaoArquivo.emailConteudo;
                        string assunto = preExportacaoArquivo.emailAssunto;
                        // Recipient and return addresses are trimmed when they are not null. The
                        // value 2 is passed as given.
                        exportacaoArquivo.ExportacaoArquivoEmail(preExportacaoArquivo.emailDestinatario != null ? preExportacaoArquivo.emailDestinatario.Trim() : preExportacaoArquivo.emailDestinatario, preExportacaoArquivo.emailRetorno != null ? preExportacaoArquivo.emailRetorno.Trim() : preExportacaoArquivo.emailRetorno, assunto, conteudoEmail, 2, preExportacaoArquivo.emailCopiaoculta, preExportacaoArquivo.emailCopia, preExportacaoArquivo.enviarUrl);
                    }
                    else if (preExportacaoArquivo.tipoEnvio == TipoEnvioPreDocumento.Diretorio)
                    {
                        exportacaoArquivo.ExportacaoArquivoDiretorio(preExportacaoArquivo.diretorioExportacao);
                    }
                    else if (preExportacaoArquivo.tipoEnvio == TipoEnvioPreDocumento.FTP)
                    {
                        exportacaoArquivo.ExportacaoArquivoFTP(preExportacaoArquivo.ftpServidor, preExportacaoArquivo.ftpCaminhoPasta, preExportacaoArquivo.ftpPorta, preExportacaoArquivo.ftpTipoConexao, preExportacaoArquivo.ftpUsuario, preExportacaoArquivo.ftpSenha);
                    }
                    else if (preExportacaoArquivo.tipoEnvio == TipoEnvioPreDocumento.SFTP)
                    {
                        exportacaoArquivo.ExportacaoArquivoSFTP(preExportacaoArquivo.ftpServidor, preExportacaoArquivo.ftpCaminhoPasta, preExportacaoArquivo.ftpPorta, preExportacaoArquivo.ftpTipoConexao, preExportacaoArquivo.ftpUsuario, preExportacaoArquivo.ftpSenha);
                    }

                    // The per-kind lists collect binaries by type. listaArquivoBinario holds what
                    // gets linked to the export; listaArquivoParaCompactar holds what goes into
                    // the zip.
                    List<Model.Arquivo.ArquivoBinario> listaArquivoBinarioPdf = new List<Model.Arquivo.ArquivoBinario>();
                    List<Model.Arquivo.ArquivoBinario> listaArquivoBinarioXml = new List<Model.Arquivo.ArquivoBinario>();
                    List<Model.Arquivo.ArquivoBinario> listaArquivoBinarioText = new List<Model.Arquivo.ArquivoBinario>();
                    List<Model.Arquivo.ArquivoBinario> listaArquivoBinario = new List<Model.Arquivo.ArquivoBinario>();

                    // Zip entries are named from each binary's stored name plus "." plus its
                    // extension.
                    List<Util.ArquivoParaCompactar> listaArquivoParaCompactar = new List<Util.ArquivoParaCompactar>();
                    // buscaFilaGerada returns the generated items of this request, taken in id
                    // order so attachments follow item order.
                    foreach (Model.Arquivo.PreExportacaoArquivoComposicao preExportacaoArquivoComposicao in preExportacaoArquivoComposicaoDAL.buscaFilaGerada(preExportacaoArquivo.id).OrderBy(x => x.id))
                    {
                        Model.Arquivo.ArquivoBinario arquivoBinarioPdf = null;
                        Model.Arquivo.ArquivoBinario arquivoBinarioXml = null;
                        Model.Arquivo.ArquivoBinario arquivoBinarioText = null;
                        // Each stored id is loaded separately. An id that no longer resolves is
                        // skipped without error.
                        if (preExportacaoArquivoComposicao.idArquivoBinarioPdf.HasValue)
                        {
                            arquivoBinarioPdf = arquivoBinarioDAL.buscaPorId(preExportacaoArquivoComposicao.idArquivoBinarioPdf.Value);
                        }

                        if (preExportacaoArquivoComposicao.idArquivoBinarioXml.HasValue)
                        {
                            arquivoBinarioXml = arquivoBinarioDAL.buscaPorId(preExportacaoArquivoComposicao.idArquivoBinarioXml.Value);
                        }
                        if (preExportacaoArquivoComposicao.idArquivoBinarioText.HasValue)
                        {
                            arquivoBinarioText = arquivoBinarioDAL.buscaPorId(preExportacaoArquivoComposicao.idArquivoBinarioText.Value);
                        }

                        // PDF routing: when the request and the item both have agruparPdf 1, the
                        // PDF goes into the merge. Otherwise, with compActar 1 it goes into the
                        // zip, and with any other value it is attached on its own.
                        if (arquivoBinarioPdf != null)
                        {
                            // agruparPdf on the request allows merging, and agruparPdf on the item
                            // chooses whether this particular PDF joins the merge.
                            if (preExportacaoArquivo.agruparPdf == 1)
                            {
                                if (preExportacaoArquivoComposicao.agruparPdf == 1)
                                {
                                    listaArquivoBinarioPdf.Add(arquivoBinarioPdf);
                                }
                                else
                                {
                                    if (preExportacaoArquivo.compActar == 1)
                                    {
                                        listaArquivoParaCompactar.Add(new ArquivoParaCompactar(arquivoBinarioPdf.nomeArquivo + "." + arquivoBinarioPdf.extensao, arquivoBinarioPdf.conteudoArquivo));
                                    }
                                    else
                                    {
                                        listaArquivoBinario.Add(arquivoBinarioPdf);
                                    }
                                }
                            }
                            else
                            {

                                if (preExportacaoArquivo.compActar == 1)
                                {
                                    listaArquivoParaCompactar.Add(new ArquivoParaCompactar(arquivoBinarioPdf.nomeArquivo + "." + arquivoBinarioPdf.extensao, arquivoBinarioPdf.conteudoArquivo));
                                }
                                else
                                {
                                    listaArquivoBinario.Add(arquivoBinarioPdf);
                                }
                            }
                        }
                        // XML and text files are never merged: each goes into the zip when
                        // compActar is 1 and is attached on its own otherwise.
                        if (arquivoBinarioXml != null)
                        {

                            listaArquivoBinarioXml.Add(arquivoBinarioXml);

                            if (preExportacaoArquivo.compActar == 1)
                            {
                                listaArquivoParaCompactar.Add(new ArquivoParaCompactar(arquivoBinarioXml.nomeArquivo + "." + arquivoBinarioXml.extensao, arquivoBinarioXml.conteudoArquivo));
                            }
                            else
                            {
                                listaArquivoBinario.Add(arquivoBinarioXml);
                            }
                        }
                        if (arquivoBinarioText != null)
                        {
                            listaArquivoBinarioText.Add(arquivoBinarioText);
                            if (preExportacaoArquivo.compActar == 1)
                            {
                                listaArquivoParaCompactar.Add(new ArquivoParaCompactar(arquivoBinarioText.nomeArquivo + "." + arquivoBinarioText.extensao, arquivoBinarioText.conteudoArquivo));
                            }
                            else
                            {
                                listaArquivoBinario.Add(arquivoBinarioText);
                            }
                        }
                    }
                    // With agruparPdf 1 the collected PDFs are merged into one file on disk, which
                    // is read back as bytes and then deleted.
                    if (preExportacaoArquivo.agruparPdf == 1)
                    {
                        Util.Arquivo.createFolder(Path.Combine(_DiretorioBase, "ARQUIVOSZIPADO"));
                        // The merge file is named from the request's identificadordownload under
                        // "ARQUIVOSZIPADO", which the line above creates.
                        string arquivoMerge = Path.Combine(_DiretorioBase, "ARQUIVOSZIPADO", preExportacaoArquivo.identificadordownload + ".pdf");

                        BLL.RPT.Imprimir imprimir = new BLL.RPT.Imprimir();
                        // The merge receives only the PDFs that were routed to
                        // listaArquivoBinarioPdf in the loop above.
                        imprimir.Merge(arquivoMerge, listaArquivoBinarioPdf);

                        var bytes = Util.Arquivo.buscaArquivoByte(arquivoMerge);

                        // With compActar 2 the merged PDF is stored as "Documentos.pdf" and
                        // attached directly. Any other value puts it into the zip under the same
                        // name.
                        if (preExportacaoArquivo.compActar == 2)
                        {
                            Model.Arquivo.ArquivoBinario arquivoBinario = InseriArquivoBinario(trx, bytes, null, "Documentos.pdf", preExportacaoArquivo.grupo, preExportacaoArquivo.empresa, preExportacaoArquivo.filial, preExportacaoArquivo.unidade, preExportacaoArquivo.serie, preExportacaoArquivo.diferenciadorNumero, preExportacaoArquivo.cnpjCpfCodigo, preExportacaoArquivo.dtEmissao, preExportacaoArquivo.numeroSequencia, preExportacaoArquivo.tipoDocumento);
                            listaArquivoBinario.Add(arquivoBinario);
                        }
                        else
                        {
                            listaArquivoParaCompactar.Add(new ArquivoParaCompactar("Documentos.pdf", bytes));
                        }

                        // The merge file is deleted only after its bytes have been read and handed
                        // on.
                        Util.Arquivo.excluirArquivo(arquivoMerge);
                    }

                    // With compActar 1 every collected entry, including a merged PDF, is
                    // compressed into one zip that becomes the attachment.
                    if (preExportacaoArquivo.compActar == 1)
                    {
                        // The third format argument is null and formats as an empty string. Type 7
                        // with number 55 gives "FATURA_55", and type 3 with number 55 gives
                        // "DOC3_55"; ".zip" is then appended.
                        string nomeArquivo = string.Format("{0}_{1}{2}", preExportacaoArquivo.tipoDocumento == 7 ? "FATURA" : "DOC" + preExportacaoArquivo.tipoDocumento, preExportacaoArquivo.numeroSequencia, null);
                        var bytes = Util.ArquivoCompactado.CompressZip(listaArquivoParaCompactar);
                        Model.Arquivo.ArquivoBinario arquivoBinario = InseriArquivoBinario(trx, bytes, null, nomeArquivo + ".zip", preExportacaoArquivo.grupo, preExportacaoArquivo.empresa, preExportacaoArquivo.filial, preExportacaoArquivo.unidade, preExportacaoArquivo.serie, preExportacaoArquivo.diferenciadorNumero, preExportacaoArquivo.cnpjCpfCodigo, preExportacaoArquivo.dtEmissao, preExportacaoArquivo.numeroSequencia, preExportacaoArquivo.tipoDocumento);
                        listaArquivoBinario.Add(arquivoBinario);
                    }

                    // The export record is inserted after all binaries exist, and its id is then
                    // used by each link row below.
                    exportacaoArquivo = exportacaoArquivoDAL.inserir(exportacaoArquivo);
                    // One link row per attached binary. With compActar 1 the list holds only
                    // unzipped directly attached files plus the zip.
                    foreach (Model.Arquivo.ArquivoBinario arquivoBinario in listaArquivoBinario)
                    {
                        Model.Arquivo.ExportacaoArquivoArquivoBinario exportacaoArquivoArquivoBinario = new Model.Arquivo.ExportacaoArquivoArquivoBinario();
                        exportacaoArquivoArquivoBinario.idArquivoBinario = arquivoBinario;
                        exportacaoArquivoArquivoBinario.idArquivoBinario_id = arquivoBinario.id;
                        exportacaoArquivoArquivoBinario.idExportacaoArquivo_id = exportacaoArquivo.id;
                        // The link carries the full file name rebuilt from the stored name and
                        // extension, for example "NF-e_1.pdf".
                        exportacaoArquivoArquivoBinario.nomeArquivo = arquivoBinario.nomeArquivo + "." + arquivoBinario.extensao;

                        exportacaoArquivoArquivoBinario = exportacaoArquivoArquivoBinarioDAL.inserir(exportacaoArquivoArquivoBinario);

                    }

                    // Commit happens only after every binary and link row has been inserted.
                    trx.commit();

                    return exportacaoArquivo;
                }
                catch (System.Exception ex)
                {
                    // The error is logged and swallowed. The caller gets null and has to handle
                    // that.
                    Logger.Logger.error(this.ToString(), ex);
                    trx.rollback();
                }
                return null;
            }
        }


        /// <summary>
        /// Runs the same steps as ProcessaFilaPreExportacaoArquivo for every pending request,
        /// synchronously on the calling thread. It ignores the stopped flag, the task counter and
        /// the thread limit, but shares primeiraExecucao with the polling method.
        /// </summary>
        public void TestProcessaFilaPreExportacaoArquivo()
        {
            try
            {
                // Requests are processed one after another, oldest dtinc first, so a slow request
                // delays all later ones.
                foreach (Model.Arquivo.PreExportacaoArquivo preExportacaoArquivo in new DAL.Repositorio.Arquivo.PreExportacaoArquivo().buscaFilaPendente(primeiraExecucao).OrderBy(x => x.dtinc))
                {
                    try
                    {
                        DAL.Repositorio.Arquivo.PreExportacaoArquivo preExportacaoArquivoDAL = new DAL.Repositorio.Arquivo.PreExportacaoArquivo();


                        try
                        {

                            SituacaoPreDocumento situacao = preExportacaoArquivo.situacao;
                            preExportacaoArquivo.situacao = SituacaoPreDocumento.Processando;
                            preExportacaoArquivoDAL.update(preExportacaoArquivo);

                            // There is no slot to release here, so composition and export run
                            // directly one after the other.
                            gerarComposicao(preExportacaoArquivo);
                            // Same rule as the threaded path: when verificaFila returns false, the
                            // request gets an export record and is marked Finalizado; when it
                            // returns true, it is marked Erro.
                            if (!preExportacaoArquivoDAL.verificaFila(preExportacaoArquivo.id))
                            {

                                Model.Arquivo.ExportacaoArquivo exportacaoArquivo = GravaArquivoExportacao(preExportacaoArquivo);
                                    preExportacaoArquivo.situacao = SituacaoPreDocumento.Finalizado;
                                    preExportacaoArquivo.idExportacaoArquivo = exportacaoArquivo.id;
                                    preExportacaoArquivo.dtAlt = DateTime.Now;
                                    preExportacaoArquivoDAL.update(preExportacaoArquivo);

                            }
                            else if (preExportacaoArquivoDAL.verificaFila(preExportacaoArquivo.id))
                            {
                                preExportacaoArquivo.situacao = SituacaoPreDocumento.Erro;
                                preExportacaoArquivo.dtAlt = DateTime.Now;
                                preExportacaoArquivoDAL.update(preExportacaoArquivo);
                            }
                            else
                            {
                                preExportacaoArquivo.situacao = situacao;
                                preExportacaoArquivo.dtAlt = DateTime.Now;
                                preExportacaoArquivoDAL.update(preExportacaoArquivo);
                            }
                        }
                        catch (Exception ex)
                        {
                            // On failure the request is saved as Erro, the error is logged, and
                            // the loop moves on to the next request.
                            preExportacaoArquivo.situacao = SituacaoPreDocumento.Erro;
                            preExportacaoArquivoDAL.update(preExportacaoArquivo);

                      
                            Logger.Logger.error(this.ToString(), ex);
                        }

                    }

                    catch (Exception ex)
                    {
                        Logger.Logger.error(this.ToString(), ex);
                    }
                    // Cleared after the first request of a non-empty run, matching the threaded
                    // path.
                    primeiraExecucao = false;
                }
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }
        }
    }
}
