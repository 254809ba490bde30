/*
 * Reads, validates, copies and deletes stored file content across database, Google Drive and local
 * disk storage configurations. GetArquivoBinario loads a binary record and fills its bytes from
 * the location its configuration names. SincronizarArmazenamento takes a pending sync record and
 * gets the source file either through GetArquivoBinario or from a digital-file row. It writes the
 * file with GravarArquivoDestino, then repoints the existing binary record or inserts a new one.
 * ExcluirArquivoOrigem removes Drive or disk copies and is shared by the sync flow and
 * ExcluirArquivoBinario. Failures are logged and returned as erro/mensagem responses, and sync
 * failures are also written back to the sync record.
 */
using BLL.Arquivo;
using BLL.Service.ElleRex;
using Logger;
using Model;
using Model.Arquivo;
using Model.Arquivo.Armazenamento;
using Model.FuncaoSchema.Entrada;
using Model.FuncaoSchema.Saida;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Util;
using RestCliente = Util.RestCliente;
using HttpVerb = Util.HttpVerb;
using TipoClient = Util.TipoClient;

namespace ObroMex.Arquivo
{
    /// <summary>
    /// Has no fields. Each call builds its own BLL, Download and GoogleDrive objects, so calls
    /// share no state and the public methods can be called in any order.
    /// </summary>
    public class Armazenamento
    {
        /// <summary>
        /// Buscar um arquivo armazenado em binário.
        /// </summary>
        /// <param name="pId">ID armazenamento binário tabela arquivobinario.</param>
        /// <returns>Conteúdo do arquivo e informações de armazenamento.</returns>
        public Model.Arquivo.ArquivoBinario GetArquivoBinario(long pId)
        {
            // Returns null only when getArquivoBinario finds no row. A missing storage
            // configuration or a failed read throws instead, and SincronizarArmazenamento turns
            // these two outcomes into different messages on the sync record.
            Download wDownload = new Download();
            Model.Arquivo.ArquivoBinario wArquivoBinario = wDownload.getArquivoBinario(Convert.ToInt64(pId));
            if (wArquivoBinario == null)
            {
                return null;
            }
            // The record's idconfiguracaoarmazenamento decides where the bytes live. The
            // configuration supplies the storage type and, for Drive, the service-account e-mail,
            // certificate and certificate password.
            Model.Arquivo.ConfiguracaoArmazenamento wConfiguracaoArmazenamento = new BLL.Arquivo.ConfiguracaoArmazenamento().buscaPorId(wArquivoBinario.idconfiguracaoarmazenamento);
            if (wConfiguracaoArmazenamento == null)
            {
                throw new Exception(String.Format("Processo Abortado! Configuração de armazenamento de ID {0} não encontrado.", wArquivoBinario.idconfiguracaoarmazenamento.ToString()));
            }
            // For Drive, caminhoarmazenamento holds the value UpLoad returned when
            // GravarArquivoDestino stored the file, and it goes back to Download unchanged. For
            // any type other than Drive or disk, such as database storage, neither branch runs.
            // The record is then returned with whatever content getArquivoBinario loaded.
            if (wConfiguracaoArmazenamento.tipoarmazenamento == (int)TipoArmazenamento.GoogleDrive)
            {
                try
                {
                    // The using block disposes the GoogleDrive client before the catch runs, so a
                    // failed download still releases it.
                    using (GoogleDrive wGoogleDrive = new GoogleDrive(wConfiguracaoArmazenamento.emailcontaservico,
                                                                      wConfiguracaoArmazenamento.senhacertificadodigital,
                                                                      wConfiguracaoArmazenamento.certificadodigital))
                    {
                        wArquivoBinario.conteudoArquivo = wGoogleDrive.Download(wArquivoBinario.caminhoarmazenamento);
                    }
                }
                catch (Exception ex)
                {
                    // The full exception, with stack, goes only to the log. The rethrown exception
                    // carries just the original message after a fixed prefix, so callers lose the
                    // inner exception and stack.
                    LogRetorno wLogRetorno = Logger.Logger.error(this.ToString(), ex);
                    String wMessageErro = ex.Message == null ? "" : ex.Message.ToString();
                    String wInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                    String wStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                    throw new Exception(String.Format("Processo Abortado! Ocorreu um erro ao obter o conteúdo do arquivo: {0}", wMessageErro));
                }
            }
            else if (wConfiguracaoArmazenamento.tipoarmazenamento == (int)TipoArmazenamento.Disco)
            {
                // An empty or absent path is rejected before reading, so the caller gets a
                // distinct 'not found' message. Other IO failures, such as permissions or locks,
                // fall into the catch below.
                if (String.IsNullOrEmpty(wArquivoBinario.caminhoarmazenamento)
                    || !File.Exists(wArquivoBinario.caminhoarmazenamento))
                {
                    throw new Exception("Processo Abortado! Arquivo não encontrado no caminho informado.");
                }
                try
                {
                    wArquivoBinario.conteudoArquivo = File.ReadAllBytes(wArquivoBinario.caminhoarmazenamento);
                }
                catch (Exception ex)
                {
                    LogRetorno wLogRetorno = Logger.Logger.error(this.ToString(), ex);
                    String wMessageErro = ex.Message == null ? "" : ex.Message.ToString();
                    String wInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                    String wStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                    // The failing path is included in the message, for example the full disk path
                    // built by GravarArquivoDestino, so the missing or unreadable file can be
                    // located.
                    throw new Exception(String.Format("Processo Abortado! Ocorreu um erro ao obter o conteúdo do arquivo, caminho armazenamento {0}, erro: {1}.", wArquivoBinario.caminhoarmazenamento, wMessageErro));
                }
            }
            // The same instance returned by getArquivoBinario is returned, now with
            // conteudoArquivo filled for Drive and disk storage.
            return wArquivoBinario;
        }

        /// <summary>
        /// Realizar a validação da configuração e preencher algumas informações que não podem ser informdas pelo Sistema.
        /// </summary>
        /// <param name="pValidarConfiguracaoArmazenamentoRequest">Request contendo ID configuração de armazenamento e Usuário</param>
        /// <returns>Erro, Mensagem e Responsável</returns>
        public ValidarConfiguracaoArmazenamentoResponse ValidarConfiguracaoArmazenamento(ValidarConfiguracaoArmazenamentoRequest pValidarConfiguracaoArmazenamentoRequest)
        {
            // Every outcome is reported through erro and mensagem. The outer catch converts any
            // exception, so this method does not throw to its caller.
            ValidarConfiguracaoArmazenamentoResponse wValidarConfiguracaoArmazenamentoResponse = new ValidarConfiguracaoArmazenamentoResponse();
            // A null request is answered before the switch, which would otherwise dereference it
            // to read tipoarmazenamento.
            if (pValidarConfiguracaoArmazenamentoRequest == null)
            {
                wValidarConfiguracaoArmazenamentoResponse.erro = true;
                wValidarConfiguracaoArmazenamentoResponse.mensagem = "Processo Abortado! Request está nulo.";
                return wValidarConfiguracaoArmazenamentoResponse;
            }
            try
            {
                // The request's tipoarmazenamento selects the check. For Drive, the stored
                // configuration is read from the database by id. For disk, only the path sent in
                // the request is checked.
                switch (pValidarConfiguracaoArmazenamentoRequest.tipoarmazenamento)
                {
                    // Database storage has no external location to reach, so it is reported as
                    // valid at once and nothing is persisted.
                    case (int)TipoArmazenamento.BancoDados:
                        wValidarConfiguracaoArmazenamentoResponse.erro = false;
                        wValidarConfiguracaoArmazenamentoResponse.mensagem = "Armazenamento em bando de dados não requer validação.";
                        break;

                    case (int)TipoArmazenamento.GoogleDrive:
                        BLL.Arquivo.ConfiguracaoArmazenamento wConfiguracaoArmazenamentoBLL = new BLL.Arquivo.ConfiguracaoArmazenamento();
                        // Without an id there is nothing to look up. The break leaves the switch
                        // with erro already set, and the method ends at the final return.
                        if (!pValidarConfiguracaoArmazenamentoRequest.idconfiguracaoarmazenamento.HasValue)
                        {
                            wValidarConfiguracaoArmazenamentoResponse.erro = true;
                            wValidarConfiguracaoArmazenamentoResponse.mensagem = "Processo Abortado! Configuração de armazenamento não informado.";
                            break;
                        }
                        // Errors thrown by this database lookup are outside the inner try below,
                        // so they reach the outer catch and get its longer message format.
                        Model.Arquivo.ConfiguracaoArmazenamento wConfiguracaoArmazenamento = wConfiguracaoArmazenamentoBLL.buscaPorId(pValidarConfiguracaoArmazenamentoRequest.idconfiguracaoarmazenamento.Value);
                        if (wConfiguracaoArmazenamento == null)
                        {
                            wValidarConfiguracaoArmazenamentoResponse.erro = true;
                            wValidarConfiguracaoArmazenamentoResponse.mensagem = String.Format("Processo Abortado! Configuração de armazenamento de ID {0} não encontrado.", pValidarConfiguracaoArmazenamentoRequest.idconfiguracaoarmazenamento.ToString());
                            break;
                        }
                        // The folder name is required because it is searched for, and created if
                        // absent, at the Drive root. This return has the same effect as a break.
                        if (String.IsNullOrEmpty(wConfiguracaoArmazenamento.diretorioprincipal))
                        {
                            wValidarConfiguracaoArmazenamentoResponse.erro = true;
                            wValidarConfiguracaoArmazenamentoResponse.mensagem = "Processo Abortado! Diretório principal não informado.";
                            return wValidarConfiguracaoArmazenamentoResponse;
                        }
                        try
                        {
                            // Stays null if CriarDiretorio returns nothing. The check after the
                            // using block turns that into an error.
                            String wIdDiretorioPrincipal = null;
                            using (GoogleDrive wGoogleDrive = new GoogleDrive(wConfiguracaoArmazenamento.emailcontaservico,
                                                                              wConfiguracaoArmazenamento.senhacertificadodigital,
                                                                              wConfiguracaoArmazenamento.certificadodigital))
                            {
                                // Verifica existência do diretório principal na raiz,
                                // caso exista seleciona para ser utilizado na validação
                                String[] wDiretorioIds = wGoogleDrive.ProcurarArquivoId(wConfiguracaoArmazenamento.diretorioprincipal, null, false);
                                if (wDiretorioIds == null || !wDiretorioIds.Any())
                                {
                                    // Caso não exista grava o diretório principal na raiz
                                    wIdDiretorioPrincipal = wGoogleDrive.CriarDiretorio(wConfiguracaoArmazenamento.diretorioprincipal, null);
                                }
                                else
                                {
                                    // Usa o primeiro da lista encontrada, espera-se que só encontre 1 mesmo.
                                    wIdDiretorioPrincipal = wDiretorioIds.First();
                                }

                            }
                            // Checked after the client is disposed. The id is a plain local
                            // string, so it is still available outside the using block.
                            if (String.IsNullOrEmpty(wIdDiretorioPrincipal))
                            {
                                wValidarConfiguracaoArmazenamentoResponse.erro = true;
                                wValidarConfiguracaoArmazenamentoResponse.mensagem = "Processo Abortado! Ocorreu um erro ao criar o diretório principal no google drive.";
                                return wValidarConfiguracaoArmazenamentoResponse;
                            }
                            //Atualiza configuração validada e envia o ID do diretório principal.
                            wConfiguracaoArmazenamento.configuracaovalidada = (int)Model.Arquivo.ConfiguracaoValidada.Validada;
                            // Storing the folder id lets GravarArquivoDestino reuse it later and
                            // skip the name search, as long as ArquivoExiste still finds that id
                            // in Drive.
                            wConfiguracaoArmazenamento.iddiretorioprincipal = wIdDiretorioPrincipal;
                            // Persisted only after a folder id was obtained, so this path never
                            // marks a configuration as validated without a folder id.
                            wConfiguracaoArmazenamentoBLL.AtualizarConfiguracaoValidada(wConfiguracaoArmazenamento);

                            // Success is set only after the configuration update. If
                            // AtualizarConfiguracaoArmazenamento throws, the inner catch below
                            // reports it as a Drive access error.
                            wValidarConfiguracaoArmazenamentoResponse.erro = false;
                            wValidarConfiguracaoArmazenamentoResponse.mensagem = "Sucesso!";
                        }
                        catch (Exception ex)
                        {
                            // This inner catch gives Drive failures a short message containing
                            // only the exception text. Errors raised before this try are handled
                            // by the outer catch instead.
                            LogRetorno wLogRetorno = Logger.Logger.error(this.ToString(), ex);
                            String wMessageErro = ex.Message == null ? "" : ex.Message.ToString();
                            String wInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                            String wStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                            wValidarConfiguracaoArmazenamentoResponse.erro = true;
                            wValidarConfiguracaoArmazenamentoResponse.mensagem = String.Format("Processo Abortado! Ocorreu erro ao tentar acessar o google driver: {0}.", wMessageErro);
                        }
                        break;

                    case (int)TipoArmazenamento.Disco:
                        // The disk case checks the path sent in the request, not a stored
                        // configuration, and writes no validation flag.
                        if (String.IsNullOrEmpty(pValidarConfiguracaoArmazenamentoRequest.caminhoarmazenamento))
                        {
                            wValidarConfiguracaoArmazenamentoResponse.erro = true;
                            wValidarConfiguracaoArmazenamentoResponse.mensagem = "Processo Abortado! Caminho não informado.";
                        }
                        else if (!Util.Arquivo.existeDiretorio(pValidarConfiguracaoArmazenamentoRequest.caminhoarmazenamento))
                        {
                            wValidarConfiguracaoArmazenamentoResponse.erro = true;
                            wValidarConfiguracaoArmazenamentoResponse.mensagem = "Processo Abortado! Caminho não localizado, este deve estar acessível pelo serviço SolreZo.";
                        }
                        else
                        {
                            wValidarConfiguracaoArmazenamentoResponse.erro = false;
                            wValidarConfiguracaoArmazenamentoResponse.mensagem = "Sucesso!";
                        }
                        break;
                    // Any type code not matched by the cases above is refused, with erro set.
                    default:
                        wValidarConfiguracaoArmazenamentoResponse.erro = true;
                        wValidarConfiguracaoArmazenamentoResponse.mensagem = "Processo Abortado! Tipo de armazenamento não homologado.";
                        break;
                }
            }
            catch (Exception ex)
            {
                // Unlike the inner Drive catch, this message includes the inner exception and
                // stack trace text, so mensagem can be long and span several lines.
                LogRetorno wLogRetorno = Logger.Logger.error(this.ToString(), ex);
                String wMessageErro = ex.Message == null ? "" : ex.Message.ToString();
                String wInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                String wStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                wValidarConfiguracaoArmazenamentoResponse.erro = true;
                wValidarConfiguracaoArmazenamentoResponse.mensagem = String.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}"
                                                                                   , wMessageErro, wInnerException, wStackTrace);
            }
            return wValidarConfiguracaoArmazenamentoResponse;
        }
        /// <summary>
        /// Builds a RestCliente for a POST with a text/plain header and logs in. It then replaces
        /// the body with a literal and sends it as a raw request; the returned string is held only
        /// in a local variable.
        /// </summary>
        private void TesteWS()
        {
            string urlCliente = "https://cloud.p-44.com/api/carriers/v2/tl/shipments/statusUpdates";
            string jsonHeader = "text/plain";
            string jsonDadosPostString = "";
            RestCliente restCliente = new RestCliente(urlCliente, HttpVerb.POST, jsonHeader, jsonDadosPostString);
            restCliente.login("USUARIO_PLACEHOLDER", "SENHA_PLACEHOLDER", false);

            restCliente.postDados = "TESTE";
            string strRetorno = restCliente.MakeRequest(TipoClient.Raw, false);
        }


        /// <summary>
        /// Copiar ou migrar arquivo de uma configuração de armazenamento para outra de forma integral.
        /// </summary>
        /// <param name="pId">ID do registro de armazenamento sincronização.</param>
        /// <returns>Erro, Mensagem e Responsável.</returns>
        public SincronizarArmazenamentoResponse SincronizarArmazenamento(String pId)
        {

            // Success ends with the sync record deleted. Each handled failure instead leaves the
            // record with situacao Erro, mensagemretorno and dtprocessamento set, so it can be
            // inspected.
            SincronizarArmazenamentoResponse wSincronizarArmazenamentoResponse = new SincronizarArmazenamentoResponse();
            try
            {
                // pId arrives as a string and is converted with Convert.ToInt64. A null string
                // becomes 0, and non-numeric text throws into the outer catch.
                Logger.Logger.debug(this.ToString(), "SincronizarArmazenamento, Id: " + (pId == null ? "Não Informado" : pId));
                BLL.Arquivo.ArmazenamentoSincronizacao wArmazenamentoSincronizacaoBLL = new BLL.Arquivo.ArmazenamentoSincronizacao();
                Model.Arquivo.ArmazenamentoSincronizacao wArmazenamentoSincronizacao = wArmazenamentoSincronizacaoBLL.buscaPorId(Convert.ToInt64(pId));
                // A sync record that was not found cannot be marked as failed, so only the
                // response carries this error.
                if (wArmazenamentoSincronizacao == null)
                {
                    wSincronizarArmazenamentoResponse.erro = true;
                    wSincronizarArmazenamentoResponse.mensagem = String.Format("Processo Abortado! Armazenamento sicronização de id {0} não encontrado.", pId);
                    return wSincronizarArmazenamentoResponse;
                }
                // Exactly one of the two file ids must be set. Both set is rejected here; neither
                // set is rejected in the else branch further down.
                if (wArmazenamentoSincronizacao.idarquivobinario != null
                    && wArmazenamentoSincronizacao.idarquivodigital != null)
                {
                    wArmazenamentoSincronizacao.situacao = (int)Model.Arquivo.Situacao.Erro;
                    wArmazenamentoSincronizacao.mensagemretorno = "Processo Abortado! Não deve ser informado o idarquivodigital e idarquivobinario simultaneamente.";
                    wArmazenamentoSincronizacao.dtprocessamento = DateTime.Now;
                    wArmazenamentoSincronizacaoBLL.AtualizarSituacaoRegistro(wArmazenamentoSincronizacao);
                    wSincronizarArmazenamentoResponse.erro = true;
                    wSincronizarArmazenamentoResponse.mensagem = wArmazenamentoSincronizacao.mensagemretorno;
                    return wSincronizarArmazenamentoResponse;
                }
                // A delete request skips copying entirely. It removes the binary file and its row
                // through ExcluirArquivoBinario, using idarquivobinario, and returns from this
                // branch on both outcomes.
                if (wArmazenamentoSincronizacao.excluirarquivo == (int)Model.Arquivo.ExcOrigem.Sim)
                {
                    ExcluirArquivoBinarioResponse wExcluirArquivoBinarioResponse = this.ExcluirArquivoBinario(wArmazenamentoSincronizacao.idarquivobinario.Value.ToString());
                    // Only a failed deletion updates the sync record. On success this branch
                    // returns straight away without updating or excluding the sync record.
                    if (wExcluirArquivoBinarioResponse.erro)
                    {
                        wArmazenamentoSincronizacao.situacao = (int)Model.Arquivo.Situacao.Erro;
                        wArmazenamentoSincronizacao.mensagemretorno = wExcluirArquivoBinarioResponse.mensagem;
                        wArmazenamentoSincronizacao.dtprocessamento = DateTime.Now;
                        wArmazenamentoSincronizacaoBLL.AtualizarSituacaoRegistro(wArmazenamentoSincronizacao);
                        wSincronizarArmazenamentoResponse.erro = true;
                        wSincronizarArmazenamentoResponse.mensagem = wArmazenamentoSincronizacao.mensagemretorno;
                    }
                    else
                    {
                        wSincronizarArmazenamentoResponse.erro = false;
                        wSincronizarArmazenamentoResponse.mensagem = "Sucesso!";
                    }
                    return wSincronizarArmazenamentoResponse;
                }

                // At most one of the two locals below gets filled, matching whichever id the sync
                // record carries.
                BLL.Arquivo.ArquivoBinario wArquivoBinarioBLL = new BLL.Arquivo.ArquivoBinario();
                BLL.ArquivoDigital wArquivoDigitalBLL = new BLL.ArquivoDigital();

                Model.Arquivo.ArquivoBinario wArquivoBinario = null;
                Model.ArquivoDigital wArquivoDigital = null;

                // The digital-file id is tested first. The binary branch runs only when it is
                // absent, which the earlier both-set check already ensures.
                if (wArmazenamentoSincronizacao.idarquivodigital != null)
                {
                    wArquivoDigital = wArquivoDigitalBLL.buscaPorId(wArmazenamentoSincronizacao.idarquivodigital.Value);
                    if (wArquivoDigital == null)
                    {
                        wArmazenamentoSincronizacao.situacao = (int)Model.Arquivo.Situacao.Erro;
                        wArmazenamentoSincronizacao.mensagemretorno = String.Format("Processo Abortado! Arquivo digital de id {0} não encontrado.", wArmazenamentoSincronizacao.idarquivodigital.ToString());
                        wArmazenamentoSincronizacao.dtprocessamento = DateTime.Now;
                        wArmazenamentoSincronizacaoBLL.AtualizarSituacaoRegistro(wArmazenamentoSincronizacao);
                        wSincronizarArmazenamentoResponse.erro = true;
                        wSincronizarArmazenamentoResponse.mensagem = wArmazenamentoSincronizacao.mensagemretorno;
                        return wSincronizarArmazenamentoResponse;
                    }
                }
                else if (wArmazenamentoSincronizacao.idarquivobinario != null)
                {
                    try
                    {
                        // GetArquivoBinario already reads the bytes from the file's current
                        // storage, so conteudoArquivo is ready for the copy below. Its exceptions
                        // are turned into a sync-record error here.
                        wArquivoBinario = GetArquivoBinario(wArmazenamentoSincronizacao.idarquivobinario.Value);
                    }
                    catch (Exception ex)
                    {
                        LogRetorno wLogRetorno = Logger.Logger.error(this.ToString(), ex);
                        String wMessageErro = ex.Message == null ? "" : ex.Message.ToString();
                        String wInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                        String wStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                        wArmazenamentoSincronizacao.situacao = (int)Model.Arquivo.Situacao.Erro;
                        wArmazenamentoSincronizacao.mensagemretorno = String.Format("Processo Abortado! Ocorreu um erro ao obter os dados do arquivo: {0}", wMessageErro);
                        wArmazenamentoSincronizacao.dtprocessamento = DateTime.Now;
                        wArmazenamentoSincronizacaoBLL.AtualizarSituacaoRegistro(wArmazenamentoSincronizacao);
                        wSincronizarArmazenamentoResponse.erro = true;
                        wSincronizarArmazenamentoResponse.mensagem = wArmazenamentoSincronizacao.mensagemretorno;
                        return wSincronizarArmazenamentoResponse;
                    }
                    // Null here means getArquivoBinario found no row, as opposed to the missing
                    // configuration or read failure caught above.
                    if (wArquivoBinario == null)
                    {
                        wArmazenamentoSincronizacao.situacao = (int)Model.Arquivo.Situacao.Erro;
                        wArmazenamentoSincronizacao.mensagemretorno = String.Format("Processo Abortado! Arquivo binário de id {0} não encontrado.", wArmazenamentoSincronizacao.idarquivobinario.ToString());
                        wArmazenamentoSincronizacao.dtprocessamento = DateTime.Now;
                        wArmazenamentoSincronizacaoBLL.AtualizarSituacaoRegistro(wArmazenamentoSincronizacao);
                        wSincronizarArmazenamentoResponse.erro = true;
                        wSincronizarArmazenamentoResponse.mensagem = wArmazenamentoSincronizacao.mensagemretorno;
                        return wSincronizarArmazenamentoResponse;
                    }
                }
                else
                {
                    wArmazenamentoSincronizacao.situacao = (int)Model.Arquivo.Situacao.Erro;
                    wArmazenamentoSincronizacao.mensagemretorno = "Processo Abortado! Deve ser informado o idarquivodigital ou idarquivobinario.";
                    wArmazenamentoSincronizacao.dtprocessamento = DateTime.Now;
                    wArmazenamentoSincronizacaoBLL.AtualizarSituacaoRegistro(wArmazenamentoSincronizacao);
                    wSincronizarArmazenamentoResponse.erro = true;
                    wSincronizarArmazenamentoResponse.mensagem = wArmazenamentoSincronizacao.mensagemretorno;
                    return wSincronizarArmazenamentoResponse;
                }

                // Moving a binary file onto its own configuration is refused. A digital file may
                // target any configuration because it becomes a new binary row rather than moving
                // an existing one. Example: origin 5 and destination 5 with idarquivobinario set
                // stop here, while the same pair with idarquivodigital set continues.
                if (wArmazenamentoSincronizacao.idconfiguracaoarmazenamentoorigem == wArmazenamentoSincronizacao.idconfiguracaoarmazenamentodestino
                    && wArmazenamentoSincronizacao.idarquivodigital == null)
                {
                    wArmazenamentoSincronizacao.situacao = (int)Model.Arquivo.Situacao.Erro;
                    wArmazenamentoSincronizacao.mensagemretorno = "Processo Abortado! Configuração de origem e destino devem ser diferentes.";
                    wArmazenamentoSincronizacao.dtprocessamento = DateTime.Now;
                    wArmazenamentoSincronizacaoBLL.AtualizarSituacaoRegistro(wArmazenamentoSincronizacao);
                    wSincronizarArmazenamentoResponse.erro = true;
                    wSincronizarArmazenamentoResponse.mensagem = wArmazenamentoSincronizacao.mensagemretorno;
                    return wSincronizarArmazenamentoResponse;
                }

                BLL.Arquivo.ConfiguracaoArmazenamento wConfiguracaoArmazenamentoBLL = new BLL.Arquivo.ConfiguracaoArmazenamento();
                // The origin configuration is needed for the type check below and for deleting the
                // old copy after the move.
                Model.Arquivo.ConfiguracaoArmazenamento wConfiguracaoArmazenamentoOrigem = wConfiguracaoArmazenamentoBLL.buscaPorId(wArmazenamentoSincronizacao.idconfiguracaoarmazenamentoorigem);
                if (wConfiguracaoArmazenamentoOrigem == null)
                {
                    wArmazenamentoSincronizacao.situacao = (int)Model.Arquivo.Situacao.Erro;
                    wArmazenamentoSincronizacao.mensagemretorno = String.Format("Processo Abortado! Configuração de armazenamento origem de id {0} não encontrado.", wArmazenamentoSincronizacao.idconfiguracaoarmazenamentoorigem.ToString());
                    wArmazenamentoSincronizacao.dtprocessamento = DateTime.Now;
                    wArmazenamentoSincronizacaoBLL.AtualizarSituacaoRegistro(wArmazenamentoSincronizacao);
                    wSincronizarArmazenamentoResponse.erro = true;
                    wSincronizarArmazenamentoResponse.mensagem = wArmazenamentoSincronizacao.mensagemretorno;
                    return wSincronizarArmazenamentoResponse;
                }
                // ExcluirArquivoOrigem later pairs the origin configuration with the binary's own
                // path, so the two must describe the same storage. Digital files skip this check
                // because wArquivoBinario is null for them.
                if (wArquivoBinario != null
                    && wArquivoBinario.idconfiguracaoarmazenamento != wConfiguracaoArmazenamentoOrigem.id)
                {
                    wArmazenamentoSincronizacao.situacao = (int)Model.Arquivo.Situacao.Erro;
                    wArmazenamentoSincronizacao.mensagemretorno = "Processo Abortado! Configuração de armazenamento do arquivo binário diverge da configuração origem de sincronização.";
                    wArmazenamentoSincronizacao.dtprocessamento = DateTime.Now;
                    wArmazenamentoSincronizacaoBLL.AtualizarSituacaoRegistro(wArmazenamentoSincronizacao);
                    wSincronizarArmazenamentoResponse.erro = true;
                    wSincronizarArmazenamentoResponse.mensagem = wArmazenamentoSincronizacao.mensagemretorno;
                    return wSincronizarArmazenamentoResponse;
                }

                // The destination configuration decides where GravarArquivoDestino writes and
                // which type and configuration id the record receives.
                Model.Arquivo.ConfiguracaoArmazenamento wConfiguracaoArmazenamentoDestino = wConfiguracaoArmazenamentoBLL.buscaPorId(wArmazenamentoSincronizacao.idconfiguracaoarmazenamentodestino);
                if (wConfiguracaoArmazenamentoDestino == null)
                {
                    wArmazenamentoSincronizacao.situacao = (int)Model.Arquivo.Situacao.Erro;
                    wArmazenamentoSincronizacao.mensagemretorno = String.Format("Processo Abortado! Configuração de armazenamento destino de id {0} não encontrado.", wArmazenamentoSincronizacao.idconfiguracaoarmazenamentodestino.ToString());
                    wArmazenamentoSincronizacao.dtprocessamento = DateTime.Now;
                    wArmazenamentoSincronizacaoBLL.AtualizarSituacaoRegistro(wArmazenamentoSincronizacao);
                    wSincronizarArmazenamentoResponse.erro = true;
                    wSincronizarArmazenamentoResponse.mensagem = wArmazenamentoSincronizacao.mensagemretorno;
                    return wSincronizarArmazenamentoResponse;
                }

                // These are the three types that GravarArquivoDestino and ExcluirArquivoOrigem
                // have branches for. Checking both ends here means neither method meets an
                // unlisted type during the sync.
                List<int> wTiposArmazenamentoHomologado = new List<int>() { (int)TipoArmazenamento.BancoDados
                                                                          , (int)TipoArmazenamento.GoogleDrive
                                                                          , (int)TipoArmazenamento.Disco
                                                                          };
                if (!wTiposArmazenamentoHomologado.Contains(wConfiguracaoArmazenamentoOrigem.tipoarmazenamento))
                {
                    wArmazenamentoSincronizacao.situacao = (int)Model.Arquivo.Situacao.Erro;
                    wArmazenamentoSincronizacao.mensagemretorno = "Processo Abortado! Tipo de armazenamento origem não homologado.";
                    wArmazenamentoSincronizacao.dtprocessamento = DateTime.Now;
                    wArmazenamentoSincronizacaoBLL.AtualizarSituacaoRegistro(wArmazenamentoSincronizacao);
                    wSincronizarArmazenamentoResponse.erro = true;
                    wSincronizarArmazenamentoResponse.mensagem = wArmazenamentoSincronizacao.mensagemretorno;
                    return wSincronizarArmazenamentoResponse;
                }

                if (!wTiposArmazenamentoHomologado.Contains(wConfiguracaoArmazenamentoDestino.tipoarmazenamento))
                {
                    wArmazenamentoSincronizacao.situacao = (int)Model.Arquivo.Situacao.Erro;
                    wArmazenamentoSincronizacao.mensagemretorno = "Processo Abortado! Tipo de armazenamento destino não homologado.";
                    wArmazenamentoSincronizacao.dtprocessamento = DateTime.Now;
                    wArmazenamentoSincronizacaoBLL.AtualizarSituacaoRegistro(wArmazenamentoSincronizacao);
                    wSincronizarArmazenamentoResponse.erro = true;
                    wSincronizarArmazenamentoResponse.mensagem = wArmazenamentoSincronizacao.mensagemretorno;
                    return wSincronizarArmazenamentoResponse;
                }

                // The fresh instance is replaced in both branches below. For a binary file, the
                // loaded record is reused and changed in place, so its id, and therefore its
                // stored file name, stays the same.
                Model.Arquivo.ArquivoBinario wArquivoBinarioArmazenamentoDestino = new Model.Arquivo.ArquivoBinario();
                String wCaminhoArmazenagemArquivoOrigem = null;
                if (wArquivoBinario != null)
                {
                    wArquivoBinarioArmazenamentoDestino = wArquivoBinario;
                    // The old location is saved now because the destination fields below overwrite
                    // caminhoarmazenamento, and ExcluirArquivoOrigem needs the old value after the
                    // copy.
                    wCaminhoArmazenagemArquivoOrigem = wArquivoBinario.caminhoarmazenamento;
                }
                else if (wArquivoDigital != null)
                {
                    // If the lookup inside PreencherDadosArquivoDigital fails, tipoDocumento and
                    // processo come back null, and this test catches that. A tipoDocumento of 0
                    // with an empty processo is treated the same way.
                    wArquivoBinarioArmazenamentoDestino = PreencherDadosArquivoDigital(wArquivoDigital);
                    if ((wArquivoBinarioArmazenamentoDestino.tipoDocumento == null || wArquivoBinarioArmazenamentoDestino.tipoDocumento == 0)
                        && String.IsNullOrEmpty(wArquivoBinarioArmazenamentoDestino.processo))
                    {
                        wArmazenamentoSincronizacao.situacao = (int)Model.Arquivo.Situacao.Erro;
                        wArmazenamentoSincronizacao.mensagemretorno = "Processo Abortado! Não foi possível obter os dados do arquivo digital.";
                        wArmazenamentoSincronizacao.dtprocessamento = DateTime.Now;
                        wArmazenamentoSincronizacaoBLL.AtualizarSituacaoRegistro(wArmazenamentoSincronizacao);
                        wSincronizarArmazenamentoResponse.erro = true;
                        wSincronizarArmazenamentoResponse.mensagem = wArmazenamentoSincronizacao.mensagemretorno;
                        return wSincronizarArmazenamentoResponse;
                    }
                    // A new sequence value becomes the id of the row to insert and also the stored
                    // file name. For example, id 1234 with extension pdf is stored as 1234.pdf.
                    wArquivoBinarioArmazenamentoDestino.id = wArquivoBinarioBLL.sequence();
                }
                // The destination type and configuration go on the record before the write.
                // GravarArquivoDestino takes its location from the configuration argument, but the
                // later update or insert saves these fields.
                wArquivoBinarioArmazenamentoDestino.tipoArquivo_id = wArmazenamentoSincronizacao.idtipoarquivobinario;
                wArquivoBinarioArmazenamentoDestino.tipoarmazenamento = wConfiguracaoArmazenamentoDestino.tipoarmazenamento;
                wArquivoBinarioArmazenamentoDestino.idconfiguracaoarmazenamento = wArmazenamentoSincronizacao.idconfiguracaoarmazenamentodestino;
                // Content comes either from GetArquivoBinario or from the digital row's arquivo
                // field. Without it there is nothing to write, so the sync stops before touching
                // any storage.
                if (wArquivoBinarioArmazenamentoDestino.conteudoArquivo == null)
                {
                    wArmazenamentoSincronizacao.situacao = (int)Model.Arquivo.Situacao.Erro;
                    wArmazenamentoSincronizacao.mensagemretorno = "Processo Abortado! Não foi possível obter o conteúdo do arquivo de origem.";
                    wArmazenamentoSincronizacao.dtprocessamento = DateTime.Now;
                    wArmazenamentoSincronizacaoBLL.AtualizarSituacaoRegistro(wArmazenamentoSincronizacao);
                    wSincronizarArmazenamentoResponse.erro = true;
                    wSincronizarArmazenamentoResponse.mensagem = wArmazenamentoSincronizacao.mensagemretorno;
                    return wSincronizarArmazenamentoResponse;
                }
                GravarArquivoResponse wGravarArquivoResponse = GravarArquivoDestino(wArquivoBinarioArmazenamentoDestino, wConfiguracaoArmazenamentoDestino);
                // A write error is copied verbatim onto the sync record. Nothing has been changed
                // in the database at this point.
                if (wGravarArquivoResponse.erro)
                {
                    wArmazenamentoSincronizacao.situacao = (int)Model.Arquivo.Situacao.Erro;
                    wArmazenamentoSincronizacao.mensagemretorno = wGravarArquivoResponse.mensagem;
                    wArmazenamentoSincronizacao.dtprocessamento = DateTime.Now;
                    wArmazenamentoSincronizacaoBLL.AtualizarSituacaoRegistro(wArmazenamentoSincronizacao);
                    wSincronizarArmazenamentoResponse.erro = true;
                    wSincronizarArmazenamentoResponse.mensagem = wArmazenamentoSincronizacao.mensagemretorno;
                    return wSincronizarArmazenamentoResponse;
                }

                // The write result replaces the location fields. Database storage keeps the bytes
                // with a null path, while Drive and disk store a file id or path and clear the
                // bytes, so the content is kept in only one place.
                wArquivoBinarioArmazenamentoDestino.tipoarmazenamento = wGravarArquivoResponse.tipoarmazenamento;
                wArquivoBinarioArmazenamentoDestino.idconfiguracaoarmazenamento = wGravarArquivoResponse.idconfiguracaoarmazenamento;
                wArquivoBinarioArmazenamentoDestino.conteudoArquivo = wGravarArquivoResponse.conteudoArquivo;
                wArquivoBinarioArmazenamentoDestino.caminhoarmazenamento = wGravarArquivoResponse.caminhoarmazenamento;
                // For an existing binary file, the row is repointed before the old copy is
                // removed. This way the row never refers to a file that has already been deleted.
                if (wArmazenamentoSincronizacao.idarquivobinario != null)
                {
                    wArquivoBinarioBLL.AtualizarConfiguracaoArmazenamento(wArquivoBinarioArmazenamentoDestino);
                    ExcluirArquivoOrigem(wCaminhoArmazenagemArquivoOrigem, wConfiguracaoArmazenamentoOrigem);
                }
                else
                {
                    // For a digital file, a new binary row is inserted and its id is written back
                    // to the digital file, which links the two.
                    Model.Arquivo.ArquivoBinario wArquivoBinarioSalvo = wArquivoBinarioBLL.inserir(wArquivoBinarioArmazenamentoDestino);
                    wArquivoDigital.idarquivobinario = wArquivoBinarioSalvo.id;
                    wArquivoDigitalBLL.AtualizarSituacaoSincronizacaoArquivoBinario(wArquivoDigital);
                }

                // Reached only when every step succeeded. Removing the row is what marks this sync
                // as done.
                wArmazenamentoSincronizacaoBLL.ExcluirRegistro(wArmazenamentoSincronizacao);
                wSincronizarArmazenamentoResponse.erro = false;
                wSincronizarArmazenamentoResponse.mensagem = "Sucesso!";
            }
            catch (Exception ex)
            {
                // Exceptions from unguarded calls, such as the BLL lookups and updates, reach
                // here. They are returned and logged but not written to the sync record.
                LogRetorno wLogRetorno = Logger.Logger.error(this.ToString(), ex);
                String wMessageErro = ex.Message == null ? "" : ex.Message.ToString();
                String wInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                String wStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                wSincronizarArmazenamentoResponse.erro = true;
                wSincronizarArmazenamentoResponse.mensagem = String.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}"
                                                                                       , wMessageErro, wInnerException, wStackTrace);
            }
            return wSincronizarArmazenamentoResponse;
        }


        /// <summary>
        /// Realiza a gravação do arquivo baseado nas informações de ArquivoBinario e ConfiguracaoArmazeamento destino.
        /// </summary>
        /// <param name="pArquivoBinario">Informações do arquivo.</param>
        /// <param name="pConfiguracaoArmazenamentoDestino">Informações da configuração destino de armazenamento.</param>
        /// <returns>Situação, Mensagem e Path de armazenamento</returns>
        private GravarArquivoResponse GravarArquivoDestino(Model.Arquivo.ArquivoBinario pArquivoBinario, Model.Arquivo.ConfiguracaoArmazenamento pConfiguracaoArmazenamentoDestino)
        {
            // The response carries erro plus the location fields that the caller copies onto the
            // record.
            GravarArquivoResponse wGravarArquivoResponse = new GravarArquivoResponse();
            try
            {
                // The destination configuration's id and type are placed on the response before
                // any branch runs, so they are present even when a later step fails.
                wGravarArquivoResponse.idconfiguracaoarmazenamento = pConfiguracaoArmazenamentoDestino.id;
                wGravarArquivoResponse.tipoarmazenamento = pConfiguracaoArmazenamentoDestino.tipoarmazenamento;
                // The stored name is the id and the extension, so id 1234 with extension pdf gives
                // 1234.pdf. The original file name is not used, which means the id must be set
                // before this call.
                String wNomeArquivoArmazenado = pArquivoBinario.id + "." + pArquivoBinario.extensao;
                // Database storage writes nothing external. The bytes are handed back for the
                // caller to save on the record, and the path is null.
                if (pConfiguracaoArmazenamentoDestino.tipoarmazenamento == (int)TipoArmazenamento.BancoDados)
                {
                    wGravarArquivoResponse.conteudoArquivo = pArquivoBinario.conteudoArquivo;
                    wGravarArquivoResponse.caminhoarmazenamento = null;
                }
                else if (pConfiguracaoArmazenamentoDestino.tipoarmazenamento == (int)TipoArmazenamento.GoogleDrive)
                {
                    // One GoogleDrive client, built from the destination's credentials, serves the
                    // folder lookup, the folder creation and the upload, and is disposed at the
                    // end of the block.
                    using (GoogleDrive wGoogleDrive = new GoogleDrive(pConfiguracaoArmazenamentoDestino.emailcontaservico,
                                                                      pConfiguracaoArmazenamentoDestino.senhacertificadodigital,
                                                                      pConfiguracaoArmazenamentoDestino.certificadodigital))
                    {

                        String wIdDiretorioPrincipal = null;
                        // Se existir diretório principal id
                        if (!String.IsNullOrEmpty(pConfiguracaoArmazenamentoDestino.iddiretorioprincipal)
                            && wGoogleDrive.ArquivoExiste(pConfiguracaoArmazenamentoDestino.iddiretorioprincipal))
                        {
                            //ignora validação diretório principal pois o id pode ser do copartilhado também
                            wIdDiretorioPrincipal = pConfiguracaoArmazenamentoDestino.iddiretorioprincipal;
                        }
                        else
                        {
                            // Verifica existência do diretório principal na raiz,
                            // caso exista seleciona para ser utilizado na validação
                            String[] wDiretorioIds = wGoogleDrive.ProcurarArquivoId(pConfiguracaoArmazenamentoDestino.diretorioprincipal, null, false);
                            if (wDiretorioIds == null || !wDiretorioIds.Any())
                            {
                                // Caso não exista grava o diretório principal na raiz
                                wIdDiretorioPrincipal = wGoogleDrive.CriarDiretorio(pConfiguracaoArmazenamentoDestino.diretorioprincipal, null);
                            }
                            else
                            {
                                // Usa o primeiro da lista encontrada, espera-se que só encontre 1 mesmo.
                                wIdDiretorioPrincipal = wDiretorioIds.First();
                            }
                        }
                        // A main-folder id is required before the month folder can be searched for
                        // or created inside it.
                        if (String.IsNullOrEmpty(wIdDiretorioPrincipal))
                        {
                            wGravarArquivoResponse.erro = true;
                            wGravarArquivoResponse.mensagem = "Processo Abortado! Ocorreu um erro ao criar o diretório principal no google drive.";
                            return wGravarArquivoResponse;
                        }
                        //Formatação do diretório secundário em mês e ano
                        String wIdDiretorioSecundario = pArquivoBinario.dtinc.ToString("MMyyyy");
                        //Busca pastas no google drive com nome do id do diretorio secundario
                        String wIdDiretorioSecundarioRetorno = null;
                        // The search is limited to the main folder's id, so same-named month
                        // folders elsewhere in Drive are not picked up. For example, a dtinc in
                        // month 3 gives a folder named 03 followed by the four-digit year.
                        String[] wDiretorioSecundarioIds = wGoogleDrive.ProcurarArquivoId(wIdDiretorioSecundario, wIdDiretorioPrincipal, false);
                        if (wDiretorioSecundarioIds == null || !wDiretorioSecundarioIds.Any())
                        {
                            //Caso não exista pasta com nome do id do diretorio secundario, cria dentro do diretorio principal e guarda id
                            wIdDiretorioSecundarioRetorno = wGoogleDrive.CriarDiretorio(wIdDiretorioSecundario, wIdDiretorioPrincipal);
                        }
                        else
                        {
                            //Caso exista pasta com nome do id do diretorio secundario, pega id do retorno da busca
                            wIdDiretorioSecundarioRetorno = wDiretorioSecundarioIds.First();
                        }

                        if (String.IsNullOrEmpty(wIdDiretorioSecundarioRetorno))
                        {
                            wGravarArquivoResponse.erro = true;
                            wGravarArquivoResponse.mensagem = "Processo Abortado! Ocorreu um erro ao criar o diretório secundário no google drive.";
                            return wGravarArquivoResponse;
                        }
                        // The value UpLoad returns becomes caminhoarmazenamento. GetArquivoBinario
                        // later passes it to Download and ExcluirArquivoOrigem passes it to
                        // Deletar, so it must be an identifier those calls accept.
                        wGravarArquivoResponse.caminhoarmazenamento = wGoogleDrive.UpLoad(wNomeArquivoArmazenado, pArquivoBinario.extensao, pArquivoBinario.conteudoArquivo, wIdDiretorioSecundarioRetorno);
                        if (String.IsNullOrEmpty(wGravarArquivoResponse.caminhoarmazenamento))
                        {
                            wGravarArquivoResponse.erro = true;
                            wGravarArquivoResponse.mensagem = "Processo Abortado! Ocorreu um erro ao gravar o arquivo no google drive.";
                            return wGravarArquivoResponse;
                        }
                    }
                    // The bytes are cleared once they live in Drive, so the record keeps only the
                    // reference.
                    wGravarArquivoResponse.conteudoArquivo = null;
                }
                else if (pConfiguracaoArmazenamentoDestino.tipoarmazenamento == (int)TipoArmazenamento.Disco)
                {
                    // The main folder is created before the month folder inside it. With
                    // caminhoarmazenamento D:\arq and diretorioprincipal docs, id 1234 with pdf
                    // ends up at D:\arq\docs\ followed by the MMyyyy folder and 1234.pdf.
                    Util.Arquivo.createFolder(Path.Combine(pConfiguracaoArmazenamentoDestino.caminhoarmazenamento, pConfiguracaoArmazenamentoDestino.diretorioprincipal));
                    Util.Arquivo.createFolder(Path.Combine(pConfiguracaoArmazenamentoDestino.caminhoarmazenamento, pConfiguracaoArmazenamentoDestino.diretorioprincipal, pArquivoBinario.dtinc.ToString("MMyyyy")));
                    wGravarArquivoResponse.caminhoarmazenamento = Path.Combine(
                                                                    pConfiguracaoArmazenamentoDestino.caminhoarmazenamento,
                                                                    pConfiguracaoArmazenamentoDestino.diretorioprincipal,
                                                                    pArquivoBinario.dtinc.ToString("MMyyyy"),
                                                                    wNomeArquivoArmazenado);
                    // Any file already at that path is removed before writing, so repeating a sync
                    // for the same id replaces the file.
                    Util.Arquivo.excluirArquivo(wGravarArquivoResponse.caminhoarmazenamento);
                    // gravarArquivo reports failure by returning false rather than throwing, so
                    // the result is checked here.
                    if (!Util.Arquivo.gravarArquivo(wGravarArquivoResponse.caminhoarmazenamento, pArquivoBinario.conteudoArquivo))
                    {
                        wGravarArquivoResponse.erro = true;
                        wGravarArquivoResponse.mensagem = "Processo Abortado! Ocorreu um erro ao gravar o arquivo em disco.";
                        return wGravarArquivoResponse;
                    }
                    // As with Drive, clearing the bytes leaves the record holding only the disk
                    // path.
                    wGravarArquivoResponse.conteudoArquivo = null;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including Drive or file-system ones, ends here and becomes an
                // erro response. The caller copies mensagem onto the sync record.
                LogRetorno wLogRetorno = Logger.Logger.error(this.ToString(), ex);
                String wMessageErro = ex.Message == null ? "" : ex.Message.ToString();
                String wInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                String wStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                wGravarArquivoResponse.erro = true;
                wGravarArquivoResponse.mensagem = String.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}"
                                                                                       , wMessageErro, wInnerException, wStackTrace);
                return wGravarArquivoResponse;
            }
            // Success is set after the branches. A type matching no branch would also reach here
            // with no content or path, which the caller rules out by checking types first.
            wGravarArquivoResponse.erro = false;
            wGravarArquivoResponse.mensagem = "Sucesso!";
            return wGravarArquivoResponse;
        }

        /// <summary>
        /// Realiza a exclusão do arquivo origem depois da migração de armazenamento ter sido concluída.
        /// </summary>
        /// <param name="pCaminhoArmazenagemArquivoOrigem">Caminho da origem utilizado apenas se configuração origem for google ou disco.</param>
        /// <param name="pConfiguracaoArmazenamentoOrigem">Informações da configuração de armazenamento origem.</param>
        /// <returns>Situação, Mensagem e Path de armazenamento</returns>
        private GravarArquivoResponse ExcluirArquivoOrigem(String pCaminhoArmazenagemArquivoOrigem, Model.Arquivo.ConfiguracaoArmazenamento pConfiguracaoArmazenamentoOrigem)
        {
            // Reuses GravarArquivoResponse only for erro and mensagem; no location fields are set
            // here.
            GravarArquivoResponse wGravarArquivoResponse = new GravarArquivoResponse();
            try
            {
                // Database storage has no external copy, so no branch runs and the result is
                // success.
                if (pConfiguracaoArmazenamentoOrigem.tipoarmazenamento == (int)TipoArmazenamento.GoogleDrive)
                {
                    using (GoogleDrive wGoogleDrive = new GoogleDrive(pConfiguracaoArmazenamentoOrigem.emailcontaservico,
                                                                      pConfiguracaoArmazenamentoOrigem.senhacertificadodigital,
                                                                      pConfiguracaoArmazenamentoOrigem.certificadodigital))
                    {
                        // Deletar receives the value UpLoad returned when the file was stored. For
                        // disk storage, the value is the full file path.
                        wGoogleDrive.Deletar(pCaminhoArmazenagemArquivoOrigem);
                    }
                }
                else if (pConfiguracaoArmazenamentoOrigem.tipoarmazenamento == (int)TipoArmazenamento.Disco)
                {
                    Util.Arquivo.excluirArquivo(pCaminhoArmazenagemArquivoOrigem);
                }
                // Success is also reported for types with no branch here, such as database
                // storage.
                wGravarArquivoResponse.erro = false;
                wGravarArquivoResponse.mensagem = "Sucesso!";
            }
            catch (Exception ex)
            {
                LogRetorno wLogRetorno = Logger.Logger.error(this.ToString(), ex);
                String wMessageErro = ex.Message == null ? "" : ex.Message.ToString();
                String wInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                String wStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                wGravarArquivoResponse.erro = true;
                wGravarArquivoResponse.mensagem = String.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}"
                                                                                       , wMessageErro, wInnerException, wStackTrace);
            }
            return wGravarArquivoResponse;
        }

        //Pega dados da parte do documento da tabela Arquivo digital para preencher dados do arquivo binario
        private Model.Arquivo.ArquivoBinario PreencherDadosArquivoDigital(Model.ArquivoDigital pArquivoDigital)
        {
            // Document identification fields come from ArquivoDigitalRetornar, looked up by the
            // digital file's sequencia. Content, name and observation come from the digital row
            // itself.
            Model.Arquivo.ArquivoBinario wArquivoBinarioRetorno = new Model.Arquivo.ArquivoBinario();
            try
            {
                ArquivoDigitalRetornar wArquivoDigitalRetornar = new BLL.ArquivoDigital().ArquivoDigitalRetornar(pArquivoDigital.sequencia);
                wArquivoBinarioRetorno.processo = wArquivoDigitalRetornar.processo;
                wArquivoBinarioRetorno.tipoDocumento = wArquivoDigitalRetornar.tipodocumento;
                wArquivoBinarioRetorno.grupo = wArquivoDigitalRetornar.grupo;
                wArquivoBinarioRetorno.empresa = wArquivoDigitalRetornar.empresa;
                wArquivoBinarioRetorno.filial = wArquivoDigitalRetornar.filial;
                wArquivoBinarioRetorno.unidade = wArquivoDigitalRetornar.unidade;
                wArquivoBinarioRetorno.diferenciadorNumero = wArquivoDigitalRetornar.diferenciadornumero;
                wArquivoBinarioRetorno.serie = wArquivoDigitalRetornar.serie;
                // numerosequencia is cast to int, and null stays null.
                wArquivoBinarioRetorno.numeroSequencia = wArquivoDigitalRetornar.numerosequencia == null ? (int?)null : (int)wArquivoDigitalRetornar.numerosequencia;
                wArquivoBinarioRetorno.cnpjCpfCodigoEmissor = wArquivoDigitalRetornar.cnpjcpfcodigoemissor;
                wArquivoBinarioRetorno.dtEmissao = wArquivoDigitalRetornar.dtemissao;
                wArquivoBinarioRetorno.observacao = pArquivoDigital.observacao;
                wArquivoBinarioRetorno.conteudoArquivo = pArquivoDigital.arquivo;
                // The stored name is split into a base name and an extension. For example,
                // nota.xml gives nomeArquivo nota and extensao xml, and the extension later forms
                // the stored file name.
                wArquivoBinarioRetorno.nomeArquivo = Path.GetFileNameWithoutExtension(pArquivoDigital.nomeArquivo);
                wArquivoBinarioRetorno.extensao = Path.GetExtension(pArquivoDigital.nomeArquivo).Replace(".", String.Empty);
                // tamanho is the byte count. It stays unset when there is no content, which the
                // caller rejects anyway.
                if (wArquivoBinarioRetorno.conteudoArquivo != null)
                {
                    wArquivoBinarioRetorno.tamanho = wArquivoBinarioRetorno.conteudoArquivo.Length;
                }
                wArquivoBinarioRetorno.tipoinclusao = (int)TipoInclusao.Arquivo;
                // dtinc is set to the current time, and it picks the month folder
                // GravarArquivoDestino uses for this new record.
                wArquivoBinarioRetorno.dtinc = DateTime.Now;
            }
            catch (Exception ex)
            {
                // On any failure, processo and tipoDocumento are cleared as a signal. The caller
                // tests exactly these two fields to abort the sync, so other fields may be left
                // partly filled.
                LogRetorno wLogRetorno = Logger.Logger.error(this.ToString(), ex);
                wArquivoBinarioRetorno.processo = null;
                wArquivoBinarioRetorno.tipoDocumento = null;
            }
            return wArquivoBinarioRetorno;
        }

        /// <summary>
        /// Excluir arquivo binário.
        /// </summary>
        /// <param name="pId">ID armazenamento binário tabela arquivobinario.</param>
        /// <returns>Erro, Mensagem.</returns>
        public ExcluirArquivoBinarioResponse ExcluirArquivoBinario(String pId)
        {
            // Every outcome is returned as erro and mensagem. Exceptions, including the
            // missing-configuration one thrown below, are caught and never propagate.
            ExcluirArquivoBinarioResponse wExcluirArquivoBinarioResponse = new ExcluirArquivoBinarioResponse();
            try
            {
                // pId is converted with Convert.ToInt64. Non-numeric text throws and is reported
                // through the catch.
                Logger.Logger.debug(this.ToString(), "ExcluirArquivoBinario, Id: " + (pId == null ? "Não Informado" : pId));
                Download wDownload = new Download();
                Model.Arquivo.ArquivoBinario wArquivoBinario = wDownload.getArquivoBinario(Convert.ToInt64(pId));
                if (wArquivoBinario == null)
                {
                    wExcluirArquivoBinarioResponse.erro = true;
                    wExcluirArquivoBinarioResponse.mensagem = String.Format("Processo Abortado! Arquivo binário de id {0} não encontrado.", pId);
                    return wExcluirArquivoBinarioResponse;
                }
                // This throw is caught below and returned as an erro response carrying the
                // message, inner exception and stack text.
                Model.Arquivo.ConfiguracaoArmazenamento wConfiguracaoArmazenamento = new BLL.Arquivo.ConfiguracaoArmazenamento().buscaPorId(wArquivoBinario.idconfiguracaoarmazenamento);
                if (wConfiguracaoArmazenamento == null)
                {
                    throw new Exception(String.Format("Processo Abortado! Configuração de armazenamento de ID {0} não encontrado.", wArquivoBinario.idconfiguracaoarmazenamento.ToString()));
                }
                // The stored copy is deleted before the row. If the Drive or disk deletion fails,
                // the row is kept and still points at the file, so the call can be retried.
                GravarArquivoResponse wExcluirArquivoOrigem = ExcluirArquivoOrigem(wArquivoBinario.caminhoarmazenamento, wConfiguracaoArmazenamento);
                if (wExcluirArquivoOrigem.erro)
                {
                    wExcluirArquivoBinarioResponse.erro = true;
                    wExcluirArquivoBinarioResponse.mensagem = wExcluirArquivoOrigem.mensagem;
                    return wExcluirArquivoBinarioResponse;
                }
                // Reached only after the storage copy was removed, or, for database storage, when
                // there was no external copy to remove.
                wDownload.ExcluirArquivoBinario(wArquivoBinario.id);

                wExcluirArquivoBinarioResponse.erro = false;
                wExcluirArquivoBinarioResponse.mensagem = "Sucesso!";
            }
            catch (Exception ex)
            {
                LogRetorno wLogRetorno = Logger.Logger.error(this.ToString(), ex);
                String wMessageErro = ex.Message == null ? "" : ex.Message.ToString();
                String wInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                String wStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                wExcluirArquivoBinarioResponse.erro = true;
                wExcluirArquivoBinarioResponse.mensagem = String.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}"
                                                                                       , wMessageErro, wInnerException, wStackTrace);
            }
            return wExcluirArquivoBinarioResponse;
        }
    }
}
