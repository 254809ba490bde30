/*
 * Exports a document by building a report URL from a configured address and stored parameters,
 * downloading the generated file, and packaging it into an ArquivoExportacao. gerarArquivo handles
 * scheduled runs and regerarArquivo handles re-generation from a saved status record. Both read
 * parameters inside a DAL transaction, copy the configured query string without keys starting with
 * "_", append the parameter string, and add an exportNow format flag. Failures are not thrown;
 * they come back as erro and erroImportacao on the result. exportWorkbookToPdf separately turns an
 * Excel workbook held in memory into PDF bytes through Excel interop.
 */
using Microsoft.Office.Interop.Excel;
using Model;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Web;

namespace BLL.Service.ElleRexDocumento
{
    /// <summary>
    /// Concrete Exportacao whose two overrides share the same URL assembly and error handling and
    /// differ only in where parameters and the file name come from.
    /// </summary>
    public class Renleren : Exportacao
    {
        /// <summary>
        /// When ishorarioNaoExecutado is true nothing is downloaded and an empty, non-error result
        /// is returned. The URL is still built and stored in LinkArquivo.
        /// </summary>
        public override ArquivoExportacao gerarArquivo(Model.ExportacaoDocumento exportacaoDocumento, Model.ExportacaoDocumentoHorario exportacaoDocumentoHorario, string nomeArquivo, bool ishorarioNaoExecutado, DateTime? datahora)
        {
            ArquivoExportacao arquivoGerado = new ArquivoExportacao();
            var dadosExportacao = new StringBuilder();
            Logger.Logger.debug(this.ToString(), "inicio da Geração do arquivo RENLEREN");
            StringBuilder url = new StringBuilder();
            // Parameters are read through this transaction, which is committed only after the
            // whole result is filled in and rolled back in both catch blocks.
            DAL.ITransacao transacao = new DAL.Transacao().begin();
            try
            {
                new DAL.Repositorio.Arquivo.RelatorioUpload(transacao);
                var parametroExportacao = new DAL.Repositorio.ExportacaoDocumentoHorarioParametro(transacao).parametrosHorarios(exportacaoDocumentoHorario.id);
                // Replaces the empty result created above, so any error set afterwards lands on
                // the object that holds the parameter values.
                arquivoGerado = this.atribuiValorParametros(exportacaoDocumento, exportacaoDocumentoHorario, parametroExportacao, nomeArquivo, 0, datahora);


                var uri = new UriBuilder(exportacaoDocumento.url);
                var qs = HttpUtility.ParseQueryString(uri.Query);
                // Rebuilds scheme, host, port and path only, so the original query can be filtered
                // and written out again key by key.
                var uriB = new UriBuilder(uri.Scheme, uri.Host, uri.Port, uri.Path);
                url.Append(uriB);
                url.Append("?");
                // Null keys, which ParseQueryString gives to query parts without "=", and keys
                // starting with "_" are dropped. The count tells the loop when it has reached the
                // last kept key.
                var queryKeys = qs.AllKeys.Where(x => x != null).Where(x => !x.StartsWith("_")).Count();
                foreach (var key in qs.AllKeys.Where(x => x != null).Where(x => !x.StartsWith("_")).ToList())
                {
                    url.Append(key);
                    url.Append("=");
                    // Values are appended as ParseQueryString decoded them and are not encoded
                    // again.
                    url.Append(qs[key]);
                    // A separator is written after every kept key except the last. Example: for
                    // "?a=1&_x=2&b=3" the kept keys are a and b, the count is 2, and the output is
                    // "a=1&b=3".
                    if (queryKeys > 1)
                    {
                        url.Append("&");
                        queryKeys--;
                    }
                }
                // Appended directly after the last original key, so the separator, if any, must
                // come from RenlerenValoresParametros.
                url.Append(arquivoGerado.RenlerenValoresParametros());
                url.Append("&");
                // The configured file type is upper-cased, so "pdf" becomes "exportNow=PDF".
                url.Append("exportNow=" + exportacaoDocumento.urlTipoArquivoGerado.ToUpper());

                Logger.Logger.debug(this.ToString(), "URL RENLEREN", url.ToString());

                if (!ishorarioNaoExecutado)
                {
                    var arquivo = Util.WebPage.get(url.ToString());
                    // Keeps the requested base name but takes the extension of the downloaded
                    // file. Example: "relatorio.txt" with a download named "x.pdf" becomes
                    // "relatorio.pdf".
                    nomeArquivo = Path.GetFileNameWithoutExtension(nomeArquivo) + Path.GetExtension(arquivo.nomeArquivo);
                    arquivoGerado.arquivo = arquivo.conteudoArquivo;
                }
                else
                {
                    // Marks the run as an empty export with no error and clears the lot fields, so
                    // callers do not treat the skipped run as a failure.
                    arquivoGerado.arquivo = null;
                    arquivoGerado.grupoLoteExportacaoEDI = null;
                    arquivoGerado.empresaLoteExportacaoEDI = null;
                    arquivoGerado.idLoteExportacaoEDI = null;
                    arquivoGerado.erroImportacao = "";
                    arquivoGerado.arquivoVazio = true;
                    arquivoGerado.erro = false;
                }
                arquivoGerado.LinkArquivo = url.ToString();
                arquivoGerado.nomeArquivo = nomeArquivo;
                transacao.commit();
            }
            catch (WebException e)
            {
                transacao.rollback();
                // ConnectFailure and TrustFailure get specific messages that include the full URL.
                // Any other web error gets a generic message, and its exception is logged without
                // that text.
                if (e.Status == WebExceptionStatus.ConnectFailure)
                {
                    arquivoGerado.erro = true;
                    arquivoGerado.erroImportacao = "Não foi possivel se conectar no Web Service " + url;
                    arquivoGerado.nomeArquivo = nomeArquivo;
                    Logger.Logger.error(this.ToString(), arquivoGerado.erroImportacao, e.ToString());
                }
                else if (e.Status == WebExceptionStatus.TrustFailure)
                {
                    arquivoGerado.erro = true;
                    arquivoGerado.erroImportacao = "URL configurada está incorreta ou não foi habilitado o envio via usuário anônimo para a consulta " + url;
                    arquivoGerado.nomeArquivo = nomeArquivo;
                    Logger.Logger.error(this.ToString(), arquivoGerado.erroImportacao, e.ToString());
                }
                else
                {
                    arquivoGerado.erro = true;
                    arquivoGerado.erroImportacao = "Erro ao acessar a URL " + url;
                    arquivoGerado.nomeArquivo = nomeArquivo;
                    Logger.Logger.error(this.ToString(), e);
                }
            }
            catch (Exception e)
            {
                // Covers any non-web failure, including errors while reading parameters. The
                // exception is logged before the rollback so the log survives even if the rollback
                // throws.
                Logger.Logger.error(this.ToString(), e);
                transacao.rollback();

                arquivoGerado.erro = true;
                arquivoGerado.erroImportacao = "Ocorreu um erro ao exportar o arquivo " + e.Message;
                arquivoGerado.nomeArquivo = nomeArquivo;
            }
            return arquivoGerado;
        }
        /// <summary>
        /// Re-runs an export using the parameters saved for an earlier result. It always downloads
        /// because there is no skip flag, and the file name comes from the saved status record
        /// instead of a caller argument.
        /// </summary>
        public override ArquivoExportacao regerarArquivo(Model.ExportacaoDocumento exportacaoDocumento, Model.ExportacaoDocumentoDestinoHorarioStatus exportacaoDocumentoDestinoHorarioStatus)
        {
            ArquivoExportacao arquivoGerado = new ArquivoExportacao();
            var dadosExportacao = new StringBuilder();
            Logger.Logger.debug(this.ToString(), "inicio da Geração do arquivo RENLEREN");
            StringBuilder url = new StringBuilder();
            DAL.ITransacao transacao = new DAL.Transacao().begin();
            try
            {
                new DAL.Repositorio.Arquivo.RelatorioUpload(transacao);
                // Parameters are looked up by the status record's id, not by a schedule id.
                var parametroExportacao = new DAL.Repositorio.ExportacaoDocumentoDestinoHorarioStatus(transacao).buscaParametrosRegeracao(exportacaoDocumentoDestinoHorarioStatus.id);
                arquivoGerado = this.atribuiValorParametrosRegeracao(parametroExportacao);


                var uri = new UriBuilder(exportacaoDocumento.url);
                var qs = HttpUtility.ParseQueryString(uri.Query);
                var uriB = new UriBuilder(uri.Scheme, uri.Host, uri.Port, uri.Path);
                url.Append(uriB);
                url.Append("?");
                var queryKeys = qs.AllKeys.Where(x => x != null).Where(x => !x.StartsWith("_")).Count();
                foreach (var key in qs.AllKeys.Where(x => x != null).Where(x => !x.StartsWith("_")).ToList())
                {
                    url.Append(key);
                    url.Append("=");
                    url.Append(qs[key]);
                    if (queryKeys > 1)
                    {
                        url.Append("&");
                        queryKeys--;
                    }
                }
                url.Append(arquivoGerado.RenlerenValoresParametros());
                url.Append("&");
                url.Append("exportNow=" + exportacaoDocumento.urlTipoArquivoGerado.ToUpper());

                Logger.Logger.debug(this.ToString(), "URL RENLEREN", url.ToString());

                var arquivo = Util.WebPage.get(url.ToString());
                arquivoGerado.arquivo = arquivo.conteudoArquivo;
                arquivoGerado.LinkArquivo = url.ToString();
                // Same naming rule as gerarArquivo: the saved base name plus the extension of the
                // downloaded file.
                arquivoGerado.nomeArquivo = Path.GetFileNameWithoutExtension(exportacaoDocumentoDestinoHorarioStatus.nomeArquivo) + Path.GetExtension(arquivo.nomeArquivo);
                transacao.commit();
            }
            catch (WebException e)
            {
                transacao.rollback();
                if (e.Status == WebExceptionStatus.ConnectFailure)
                {
                    arquivoGerado.erro = true;
                    arquivoGerado.erroImportacao = "Não foi possivel se conectar no Web Service " + url;
                    // On error the saved name is returned unchanged, with its original extension.
                    arquivoGerado.nomeArquivo = exportacaoDocumentoDestinoHorarioStatus.nomeArquivo;
                    Logger.Logger.error(this.ToString(), arquivoGerado.erroImportacao, e.ToString());
                }
                else if (e.Status == WebExceptionStatus.TrustFailure)
                {
                    arquivoGerado.erro = true;
                    arquivoGerado.erroImportacao = "URL configurada está incorreta ou não foi habilitado o envio via usuário anônimo para a consulta " + url;
                    arquivoGerado.nomeArquivo = exportacaoDocumentoDestinoHorarioStatus.nomeArquivo;
                    Logger.Logger.error(this.ToString(), arquivoGerado.erroImportacao, e.ToString());
                }
                else
                {
                    arquivoGerado.erro = true;
                    arquivoGerado.erroImportacao = "Erro ao acessar a URL " + url;
                    arquivoGerado.nomeArquivo = exportacaoDocumentoDestinoHorarioStatus.nomeArquivo;
                    Logger.Logger.error(this.ToString(), e);
                }
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
                transacao.rollback();

                arquivoGerado.erro = true;
                arquivoGerado.erroImportacao = "Ocorreu um erro ao exportar o arquivo " + e.Message;
                arquivoGerado.nomeArquivo = exportacaoDocumentoDestinoHorarioStatus.nomeArquivo;
            }
            return arquivoGerado;
        }

        /// <summary>
        /// Despite its name, workbookPath carries the workbook bytes. On success they are replaced
        /// with PDF bytes. The return value is false when the input is null, Excel cannot open the
        /// file, or the export throws.
        /// </summary>
        public bool exportWorkbookToPdf(ref byte[] workbookPath, string nomeArquivo)
        {
            // A GUID is inserted before the extension so simultaneous calls do not overwrite each
            // other's temporary files.
            var nome = Path.GetFileNameWithoutExtension(nomeArquivo) + Guid.NewGuid() + Path.GetExtension(nomeArquivo);
            if (workbookPath == null)
                return false;

            // Writes the bytes to disk because Excel interop can only open files, not in-memory
            // data.
            Util.Arquivo.gravarArquivo(AppDomain.CurrentDomain.BaseDirectory + "/entrada" + nome, workbookPath);

            var excelApp = new Microsoft.Office.Interop.Excel.Application();
            // Turning off screen updates and alerts keeps Excel from showing dialogs that would
            // block an unattended process.
            excelApp.ScreenUpdating = false;
            excelApp.DisplayAlerts = false;

            if(!Directory.Exists(Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory + "/entrada")))
                Directory.CreateDirectory(Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory + "/entrada"));

            // Missing.Value fills every optional Open parameter, so Excel's defaults apply.
            Workbook excelWorkbook = excelApp.Workbooks.Open(AppDomain.CurrentDomain.BaseDirectory + "/entrada" + nome, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);

            // Quits Excel before returning so no Excel process is left running.
            if (excelWorkbook == null)
            {
                excelApp.Quit();
                excelApp = null;
                excelWorkbook = null;
                return false;
            }
                
            var mensagem = true;
            // Only a failure during the export itself sets the result to false; the exception is
            // not passed on.
            try
            {
                excelWorkbook.ExportAsFixedFormat(XlFixedFormatType.xlTypePDF, AppDomain.CurrentDomain.BaseDirectory + "/saida" + nome);
            }
            catch (Exception e)
            {
                mensagem = false;
            }
            finally
            {
                // Running in finally closes the workbook and quits Excel whether or not the export
                // succeeded.
                excelWorkbook.Close();
                excelApp.Quit();
                excelApp = null;
                excelWorkbook = null;
            }

            // If no PDF was produced, the caller's array is left as it was, so callers must check
            // the return value.
            if(File.Exists(AppDomain.CurrentDomain.BaseDirectory + "/saida" + nome))
                workbookPath = Util.Arquivo.generateByteFromStream(Util.Arquivo.buscaArquivo(AppDomain.CurrentDomain.BaseDirectory + "/saida" + nome));

            // Both temporary files are deleted on a best-effort basis, and cleanup errors are
            // ignored so they cannot change the result.
            try
            {
                Util.Arquivo.TryDeleteFile(AppDomain.CurrentDomain.BaseDirectory + "/saida" + nome);
                Util.Arquivo.TryDeleteFile(AppDomain.CurrentDomain.BaseDirectory + "/entrada" + nome);
            }
            catch (Exception e)
            {
            }

            return mensagem;
        }
    }
}
