/*
 * Builds a ZIP of the files of a concluded download request and stores it on the request record.
 * GerarArquivoDownloadSAC loads the request and its documents, keeps the documents with at least
 * one file at status 3, optionally merges the emission PDFs (and invoice PDFs) into one PDF
 * written to a per-call temp folder, then adds the loose XML and PDF files under a folder prefix
 * chosen by pCriarPasta. Names already in the list are skipped, so the first file with a given
 * path wins. The ZIP bytes are saved through
 * BLL.Manutencao.Sac_SolicitacaoDownload.AtualizarRegistro rather than returned; the caller only
 * gets erro and mensagem, and every failure is logged and reported in the same way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Model.Arquivo;
using Model.Enums;
using Model.Manutencao;
using Model.SACDownload;

namespace ObroMex.SACDownload
{
    public class SACDownload
    {
        /// <summary>
        /// Shared parent for the per-call temp folders, under the application's base directory; it
        /// is created on demand and never removed, only its subfolders are.
        /// </summary>
        private static readonly string tempRPTFolder = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TempSAC");

        public RetGerarArquivoDownloadSAC GerarArquivoDownloadSAC(long pIdSolicitacaoDownload, CriarPasta pCriarPasta, int pIncluirXMLEmissao, int pIncluirXMLCancelamento, int pIncluirPDFEmissao, int pIncluirPDFFatura, int pMesclarPDFEmissao, int pMesclarIncluirFatura)
        {
            RetGerarArquivoDownloadSAC retorno = new RetGerarArquivoDownloadSAC();
            try
            {
                // At least one of the four include flags must be 1; the two merge flags alone do
                // not select anything, so a call with only pMesclarPDFEmissao = 1 is rejected.
                if (pIncluirXMLEmissao != 1 && pIncluirXMLCancelamento != 1 && pIncluirPDFEmissao != 1 && pIncluirPDFFatura != 1)
                {
                    retorno.erro = true;
                    retorno.mensagem = string.Format("Processo Abortado! Não informado os tipos de arquivos para gerar o download.", pIdSolicitacaoDownload.ToString());
                    return retorno;
                }
                
                BLL.Manutencao.Sac_SolicitacaoDownload BSac_SolicitacaoDownload = new BLL.Manutencao.Sac_SolicitacaoDownload();
                Model.Manutencao.Sac_SolicitacaoDownload sac_SolicitacaoDownload = BSac_SolicitacaoDownload.buscaPorId(pIdSolicitacaoDownload);
                if (sac_SolicitacaoDownload == null)
                {
                    retorno.erro = true;
                    retorno.mensagem = string.Format("Processo Abortado! Solicitação de download de id {0} não encotrada.", pIdSolicitacaoDownload.ToString());
                    return retorno;
                }
                // The request must be at status 3, which the error message treats as concluded;
                // any other status aborts before documents are read.
                if (sac_SolicitacaoDownload.situacao != 3)
                {
                    retorno.erro = true;
                    retorno.mensagem = string.Format("Processo Abortado! Solicitação de download de id {0} com status diferente de concluído.", pIdSolicitacaoDownload.ToString());
                    return retorno;
                }

                List<Sac_SolicitacaoDownloadDocumento> listaSacSolicitacaoDownloadDocumento = new BLL.Manutencao.Sac_SolicitacaoDownloadDocumento().buscaPorIdSolicitacaoDownload(pIdSolicitacaoDownload);
                if (listaSacSolicitacaoDownloadDocumento == null || listaSacSolicitacaoDownloadDocumento.Count() == 0)
                {
                    retorno.erro = true;
                    retorno.mensagem = string.Format("Processo Abortado! Solicitação de download de id {0} não possui arquivos disponivéis para download.", pIdSolicitacaoDownload.ToString());
                    return retorno;
                }

                // A document is kept if any one of its four files is at status 3, even if that
                // file type was not requested, so this filter alone does not guarantee output; the
                // empty check near the end covers that case.
                List<Sac_SolicitacaoDownloadDocumento> listaSacSolicitacaoDownloadDocumentoDisponivel = listaSacSolicitacaoDownloadDocumento.Where(x => x.situacaoxml == 3 || x.situacaoxmlcancelamento == 3 || x.situacaopdf == 3 || x.situacaofatura == 3).ToList();
                if (listaSacSolicitacaoDownloadDocumentoDisponivel == null || listaSacSolicitacaoDownloadDocumentoDisponivel.Count() == 0)
                {
                    retorno.erro = true;
                    retorno.mensagem = string.Format("Processo Abortado! Solicitação de download de id {0} não possui arquivos disponivéis para download.", pIdSolicitacaoDownload.ToString());
                    return retorno;
                }

                string pastaTemporariaSolicitacao = null;
                try
                {
                    Util.Arquivo.createFolder(tempRPTFolder);
                    // Each call gets its own subfolder, named request id plus a new Guid (e.g.
                    // "42-<guid>"), so concurrent calls for the same request do not share files;
                    // the folder itself is only created when merging.
                    pastaTemporariaSolicitacao = System.IO.Path.Combine(tempRPTFolder, pIdSolicitacaoDownload.ToString() + "-" + Guid.NewGuid());
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);

                    string Message = ex.Message == null ? "" : ex.Message.ToString();
                    string InnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                    string StackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                    retorno.erro = true;
                    retorno.mensagem = string.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}", Message, InnerException, StackTrace);
                    return retorno;
                }



                List<Util.ArquivoParaCompactar> listaArquivosFinal = new List<Util.ArquivoParaCompactar>();
                try
                {
                    // Merging happens only when emission PDFs are both requested and to be merged;
                    // otherwise emission PDFs are added as separate files in the loop below.
                    if (pIncluirPDFEmissao == 1 && pMesclarPDFEmissao == 1)
                    {
                        Util.Arquivo.createFolder(pastaTemporariaSolicitacao);

                        List<ArquivoBinario> listaArquivosMesclar = new List<ArquivoBinario>();

                        // The merged file sits at the ZIP root, outside any pCriarPasta prefix,
                        // e.g. "Solicitacao_42.pdf".
                        var NomeArquivoMesclado = string.Format("Solicitacao_{0}.pdf", pIdSolicitacaoDownload.ToString());
                        var PathArquivoMesclado = System.IO.Path.Combine(pastaTemporariaSolicitacao, NomeArquivoMesclado);

                        foreach (Sac_SolicitacaoDownloadDocumento sacSolicitacaoDownloadDocumento in listaSacSolicitacaoDownloadDocumentoDisponivel)
                        {
                            // Per document, the invoice PDF is placed before the document PDF, so
                            // the merged file alternates invoice and document pages in document
                            // order.
                            if (sacSolicitacaoDownloadDocumento.situacaofatura == 3 && pIncluirPDFFatura == 1 && pMesclarIncluirFatura == 1)
                            {
                                listaArquivosMesclar.Add(new ArquivoBinario() { conteudoArquivo = sacSolicitacaoDownloadDocumento.conteudoarquivopdffatura, grupo = 1, empresa = 1, filial = 1, unidade = 1, diferenciadorNumero = 1, serie = 1, numeroSequencia = 1 });
                            }

                            if (sacSolicitacaoDownloadDocumento.situacaopdf == 3)
                            {
                                listaArquivosMesclar.Add(new ArquivoBinario() { conteudoArquivo = sacSolicitacaoDownloadDocumento.conteudoarquivopdfdocumento, grupo = 1, empresa = 1, filial = 1, unidade = 1, diferenciadorNumero = 1, serie = 1, numeroSequencia = 1 });
                            }
                        }

                        // If no document had a PDF at status 3, nothing is merged and no merged
                        // entry is added.
                        if (listaArquivosMesclar.Count() > 0)
                        {
                            // Merge writes the combined PDF to disk, and the bytes are read back
                            // from that path to go into the ZIP.
                            new BLL.RPT.Imprimir().Merge(PathArquivoMesclado, listaArquivosMesclar);
                            byte[] conteudoArquivo = Util.Arquivo.buscaArquivoByte(PathArquivoMesclado);
                            listaArquivosFinal.Add(new Util.ArquivoParaCompactar(NomeArquivoMesclado, conteudoArquivo));
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);

                    string Message = ex.Message == null ? "" : ex.Message.ToString();
                    string InnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                    string StackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                    retorno.erro = true;
                    retorno.mensagem = string.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}", Message, InnerException, StackTrace);
                    return retorno;
                }

                try
                {
                    
                    string cNomeArquivo = null;
                    foreach (Sac_SolicitacaoDownloadDocumento sacSolicitacaoDownloadDocumento in listaSacSolicitacaoDownloadDocumentoDisponivel)
                    {
                        string cPastaDestino = null;
                        // Chooses the folder prefix per document; for the emitter or payer modes
                        // an empty identifier falls through to the final else, so that document's
                        // files go to the ZIP root.
                        if (pCriarPasta == CriarPasta.CriarPorRemetente && !string.IsNullOrEmpty(sacSolicitacaoDownloadDocumento.cnpjcpfcodigoemissor))
                        {
                            cPastaDestino = sacSolicitacaoDownloadDocumento.cnpjcpfcodigoemissor + @"\";
                        }
                        else if (pCriarPasta == CriarPasta.CriarPorTomador && !string.IsNullOrEmpty(sacSolicitacaoDownloadDocumento.cnpjcpfcodigopagadorfrete))
                        {
                            cPastaDestino = sacSolicitacaoDownloadDocumento.cnpjcpfcodigopagadorfrete + @"\";
                        }
                        else if (pCriarPasta == CriarPasta.CriarPorTituloFatura)
                        {
                            if (sacSolicitacaoDownloadDocumento.numerofatura != null)
                            {
                                // Builds the invoice folder from group, company, invoice branch,
                                // unit, differentiator and number; e.g. 1, 2, 3, 4, 5 and 678 give
                                // "1-2-3-4-5_678\".
                                cPastaDestino = string.Format("{0}-{1}-{2}-{3}-{4}_{5}", sacSolicitacaoDownloadDocumento.grupo
                                        , sacSolicitacaoDownloadDocumento.empresa
                                        , sacSolicitacaoDownloadDocumento.filialfatura
                                        , sacSolicitacaoDownloadDocumento.unidadefatura
                                        , sacSolicitacaoDownloadDocumento.diferenciadornumerofatura
                                        , sacSolicitacaoDownloadDocumento.numerofatura) + @"\";
                            }
                            else
                            {
                                // Documents without an invoice number are collected under one
                                // shared folder in invoice mode.
                                cPastaDestino = @"NAOFATURADO\";
                            }
                        }
                        else
                        {
                            cPastaDestino = "";
                        }

                        if (sacSolicitacaoDownloadDocumento.situacaoxml == 3 && pIncluirXMLEmissao == 1)
                        {
                            cNomeArquivo = cPastaDestino + sacSolicitacaoDownloadDocumento.nomearquivoxml;
                            // FirstOrDefault runs the filter at once, so the lambda sees the
                            // current cNomeArquivo; an existing entry with the same path means
                            // this file is skipped.
                            if (listaArquivosFinal.Where(x => x.nome == cNomeArquivo).FirstOrDefault() == null)
                            {
                                // XML content is held as text and encoded to UTF-8 bytes for the
                                // archive, while the PDF contents below are already byte arrays.
                                listaArquivosFinal.Add(new Util.ArquivoParaCompactar(cNomeArquivo, System.Text.Encoding.UTF8.GetBytes(sacSolicitacaoDownloadDocumento.conteudoarquivoxml)));
                            }
                        }
                        if (sacSolicitacaoDownloadDocumento.situacaoxmlcancelamento == 3 && pIncluirXMLCancelamento == 1)
                        {
                            cNomeArquivo = cPastaDestino + sacSolicitacaoDownloadDocumento.nomearquivoxmlcancelamento;
                            if (listaArquivosFinal.Where(x => x.nome == cNomeArquivo).FirstOrDefault() == null)
                            {
                                listaArquivosFinal.Add(new Util.ArquivoParaCompactar(cNomeArquivo, System.Text.Encoding.UTF8.GetBytes(sacSolicitacaoDownloadDocumento.conteudoarquivoxmlcancelamento)));
                            }
                        }
                        // The emission PDF is added loose only when not merging, since the merged
                        // file already contains it.
                        if (sacSolicitacaoDownloadDocumento.situacaopdf == 3 && pIncluirPDFEmissao == 1 && pMesclarPDFEmissao != 1)
                        {
                            cNomeArquivo = cPastaDestino + sacSolicitacaoDownloadDocumento.nomearquivopdfdocumento;
                            if (listaArquivosFinal.Where(x => x.nome == cNomeArquivo).FirstOrDefault() == null)
                            {
                                listaArquivosFinal.Add(new Util.ArquivoParaCompactar(cNomeArquivo, sacSolicitacaoDownloadDocumento.conteudoarquivopdfdocumento));
                            }

                        }
                        if (sacSolicitacaoDownloadDocumento.situacaofatura == 3 && pIncluirPDFFatura == 1)
                        {
                            // The invoice PDF is added loose unless all three of include emission
                            // PDF, merge and merge-with-invoice are 1, the only case where it
                            // already went into the merged file; e.g. with merge on but
                            // pMesclarIncluirFatura = 0 it is added here.
                            if (pIncluirPDFEmissao != 1 || pMesclarPDFEmissao != 1 || pMesclarIncluirFatura != 1)
                            {
                                cNomeArquivo = cPastaDestino + sacSolicitacaoDownloadDocumento.nomearquivopdffatura;
                                if (listaArquivosFinal.Where(x => x.nome == cNomeArquivo).FirstOrDefault() == null)
                                {
                                    listaArquivosFinal.Add(new Util.ArquivoParaCompactar(cNomeArquivo, sacSolicitacaoDownloadDocumento.conteudoarquivopdffatura));
                                }
                            }
                        }
                    }

                    // Can be reached when the available files are only of types that were not
                    // requested, such as an invoice at status 3 with pIncluirPDFFatura = 0.
                    if (listaArquivosFinal.Count() == 0)
                    {
                        retorno.erro = true;
                        retorno.mensagem = string.Format("Processo Abortado! Solicitação de download de id {0} não foram encontrados arquivos para gerar o download.", pIdSolicitacaoDownload.ToString());
                        return retorno;
                    }

                    byte[] conteudoArquivodownload = Util.ArquivoCompactado.CompressZip(listaArquivosFinal);
                    
                    // The archive is kept on the loaded request object and saved through the same
                    // BLL instance that loaded it.
                    sac_SolicitacaoDownload.conteudoarquivodownload = conteudoArquivodownload;
                    BSac_SolicitacaoDownload.AtualizarRegistro(sac_SolicitacaoDownload);
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);

                    string Message = ex.Message == null ? "" : ex.Message.ToString();
                    string InnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                    string StackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                    retorno.erro = true;
                    retorno.mensagem = string.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}", Message, InnerException, StackTrace);
                    return retorno;
                }
                finally
                {
                    try
                    {
                        // Runs after the success path, the early return above and the catch,
                        // removing the per-call folder; errors are swallowed so a cleanup failure
                        // cannot change the result already set.
                        Util.Arquivo.excluirDiretorio(pastaTemporariaSolicitacao);
                    }
                    catch (Exception) { }
                }

                // Success is reported only after the ZIP has been stored on the request record.
                retorno.erro = false;
                retorno.mensagem = "Sucesso!";
                return retorno;
            }
            catch (Exception ex)
            {
                // Catches failures not handled by the inner blocks, such as loading the request or
                // its documents, and reports them in the same message format as those blocks.
                Logger.Logger.error(this.ToString(), ex);

                string Message = ex.Message == null ? "" : ex.Message.ToString();
                string InnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string StackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                retorno.erro = true;
                retorno.mensagem = string.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}", Message, InnerException, StackTrace);
                return retorno;
            }
        }

    }
}
