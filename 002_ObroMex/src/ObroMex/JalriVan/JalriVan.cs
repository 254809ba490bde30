/*
 * Runs a generic EDI import for one stored binary file. It loads the import definition and the
 * file by id and writes the file's bytes to a local "Baixados" folder, which is created or emptied
 * first. The file is then parsed with CarregaDadosGenerica and imported with Generica. The result
 * is finalized through ImportacaoEdi.chamaFuncaoImportacao, and a RetornoProcessamentoArquivo
 * reports the outcome. Failures are returned as a situation and a message instead of being thrown.
 */
using BLL;
using BLL.JalriVan;
using Logger;
using Model;
using Model.Arquivo;
using Model.EdiImportacao;
using Model.Enums;
using System;


using System.IO;
using Util;
using Util.CTe;
using Util.NFSe;
using System.Security.Cryptography;

namespace ObroMex.JalriVan
{
    public class JalriVan
    {
        /// <summary>
        /// codigoUsuario is used only by the final import function. The Generica import itself
        /// receives the definition's usuarioInclusao.
        /// </summary>
        public RetornoProcessamentoArquivo ExecutarGenerica(long idImportacaoEdi, long idArquivoBinario, int codigoUsuario)
        {
            RetornoProcessamentoArquivo retornoProcessamentoArquivo = new RetornoProcessamentoArquivo();

            var importacaoEdi = new BLL.ImportacaoEdi().buscaPorId(idImportacaoEdi);

            if (importacaoEdi == null)
            {
                retornoProcessamentoArquivo.erroImportacao = string.Format("Error: Estrutura com id {0} não encontrada.", idImportacaoEdi);
                retornoProcessamentoArquivo.situacaoArquivo = SituacaoArquivo.Invalido;
                return retornoProcessamentoArquivo;
            }

            var arquivoBinario = new BLL.Arquivo.ArquivoBinario().buscaPorId(idArquivoBinario);

            if (arquivoBinario == null)
            {
                retornoProcessamentoArquivo.erroImportacao = string.Format("Error: Arquivo com id {0} não encontrado no banco de dados.", idArquivoBinario);
                retornoProcessamentoArquivo.situacaoArquivo = SituacaoArquivo.Invalido;
                return retornoProcessamentoArquivo;
            }

            // Caminho para aonde o arquivo será gravado.
            DirectoryInfo diretorioArquivoDestino = null;

            diretorioArquivoDestino = new DirectoryInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Baixados"));

            //Cria o diretorio ou limpa o diretorio para comerçar a importar
            if (!diretorioArquivoDestino.Exists)
            {
                Directory.CreateDirectory(diretorioArquivoDestino.FullName);
            }
            else
            {
                // Clearing the folder before writing makes the loop below see just the file
                // written by this call.
                foreach (FileInfo file in diretorioArquivoDestino.GetFiles()) file.Delete();
            }

            var nomeArquivoDestino = arquivoBinario.nomeArquivo;

            // Rebuilds the name from the stored extension with any dot removed. For example,
            // nomeArquivo "nota.txt" with extensao ".xml" gives "nota.xml".
            nomeArquivoDestino = string.Format("{0}.{1}", Path.GetFileNameWithoutExtension(nomeArquivoDestino), arquivoBinario.extensao.Replace(".", ""));

            try
            {
                Util.Arquivo.gravarArquivo(Path.Combine(diretorioArquivoDestino.FullName, $"{nomeArquivoDestino}"), new MemoryStream(arquivoBinario.conteudoArquivo));
            }
            catch (Exception exFileDetalhe)
            {
                Logger.Logger.error(this.ToString(), exFileDetalhe);
                // The inner exception's message is preferred over the outer one, so the caller
                // sees the underlying IO cause.
                retornoProcessamentoArquivo.erroImportacao = "Error: Ao salvar arquivo no caminho: " + diretorioArquivoDestino.FullName + $". Arquivo: {nomeArquivoDestino}. " + (exFileDetalhe.InnerException == null ? (exFileDetalhe.Message == null ? "" : exFileDetalhe.Message.ToString()) : exFileDetalhe.InnerException?.Message.ToString());
                retornoProcessamentoArquivo.situacaoArquivo = SituacaoArquivo.Invalido;
                return retornoProcessamentoArquivo;
            }

            foreach (FileInfo fileDetalhe in diretorioArquivoDestino.GetFiles())
            {
                retornoProcessamentoArquivo.situacaoArquivo = SituacaoArquivo.Ok;

                ArquivoEdi arquivoEdi = null;
                try
                {
                    arquivoEdi = new BLL.JalriVan.CarregaDadosGenerica(fileDetalhe.FullName).CarregaDados((int)importacaoEdi.grupo, (int)importacaoEdi.empresa, null, null, importacaoEdi.codigoEdiTipo, importacaoEdi.id);
                }
                catch (Util.CarregaDadosException e)
                {
                    Logger.Logger.error(this.ToString(), e);
                    retornoProcessamentoArquivo.erroImportacao = e.InnerException == null ? (e.Message == null ? "" : e.Message.ToString()) : e.InnerException?.Message.ToString();
                    retornoProcessamentoArquivo.situacaoArquivo = SituacaoArquivo.Com_Aviso;
                    return retornoProcessamentoArquivo;
                }
                catch (Exception e)
                {
                    Logger.Logger.error(this.ToString(), e);
                    retornoProcessamentoArquivo.erroImportacao = "Error: " + (e.InnerException == null ? (e.Message == null ? "" : e.Message.ToString()) : e.InnerException?.Message.ToString());
                    retornoProcessamentoArquivo.situacaoArquivo = SituacaoArquivo.Invalido;
                    return retornoProcessamentoArquivo;
                }
                finally
                {
                    // The file is deleted whether parsing succeeded or failed, so the folder does
                    // not keep leftovers.
                    fileDetalhe.Delete();
                }

                if (retornoProcessamentoArquivo.situacaoArquivo == SituacaoArquivo.Ok)
                {
                    Logger.Logger.debug(this.ToString(), "Fim da rotina Carrega Dados. Iniciando a importação do arquivo.");

                    // The import result replaces the Ok situation set at the start of the loop.
                    retornoProcessamentoArquivo = new BLL.JalriVan.Generica().importa((int)importacaoEdi.grupo, (int)importacaoEdi.empresa, null, null, null, importacaoEdi.id, importacaoEdi.usuarioInclusao, Model.Enums.EdiImportacao.TipoImportacao.VIAWEBSERVICE, fileDetalhe, arquivoEdi);

                    Logger.Logger.debug(this.ToString(), "Fim da Importação do Arquivo" + fileDetalhe.Name + "Situação da Importação: " + retornoProcessamentoArquivo.situacaoArquivo);

                    //avalia se ocorreu erro na finalizacao, caso sim, nao importa e passa essa mensagem de erro
                    if (retornoProcessamentoArquivo.erroImportacao != null)
                    {
                        // Even when the import reports an error, the finalizing function still
                        // runs. A rollback result replaces the import result; any other outcome
                        // only has its message appended, e.g. "import error" plus a newline plus
                        // "finalize message".
                        RetornoProcessamentoArquivo retorno = new RetornoProcessamentoArquivo();
                        retorno = new BLL.ImportacaoEdi().chamaFuncaoImportacao(importacaoEdi, codigoUsuario);

                        if (retorno.situacaoArquivo != SituacaoArquivo.Erro_Rollback)
                            retornoProcessamentoArquivo.erroImportacao += Environment.NewLine + retorno.erroImportacao;
                        else
                            retornoProcessamentoArquivo = retorno;
                    }
                    else
                    {
                        // Without an import error, the finalizing function's result becomes the
                        // whole return value.
                        retornoProcessamentoArquivo = new BLL.ImportacaoEdi().chamaFuncaoImportacao(importacaoEdi, codigoUsuario);
                    }
                }
            }

            return retornoProcessamentoArquivo;
        }
    }
}
