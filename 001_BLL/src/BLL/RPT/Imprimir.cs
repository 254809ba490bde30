/*
 * Builds report files from stored Crystal Reports templates. For each requested report, imprimir
 * fetches the uploaded template bytes and writes them to a temporary folder for the request. It
 * then loads the template, points its data connections at an installed PostgreSQL ODBC driver
 * through SetOdbcConnection, fills its parameters, picks paper size and orientation from the
 * default printer, and exports a PDF or CSV file whose bytes go back in the response. All results
 * gather in one RetornoImpressao with one RetornoImpressaoDocumento per report, and the first
 * failing step marks the whole request Rejeitado and stops. Merge separately joins finished PDFs
 * in a fixed sort order with iTextSharp, and the last two methods read a loaded report's command
 * SQL.
 */
using ZENROTORCustomPrintForm;
using DrateVio.Helpers;
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportAppServer;
using CrystalDecisions.Shared;
using Util;
using Logger;
using Model.RPT;
using Model.Arquivo;
using CrystalDecisions.ReportAppServer.DataDefModel;
using System.Drawing.Printing;
using System.Configuration;
using iTextSharp.text.pdf;
using iTextSharp.text;
namespace BLL.RPT
{
    /// <summary>
    /// Instances hold no state of their own; the only shared value is the static temp root, and
    /// each imprimir call works under its own GUID subfolder so concurrent requests do not write
    /// into the same place.
    /// </summary>
    public class Imprimir
    {
        /// <summary>
        /// Root for temporary files below the application base directory. It is used as the parent
        /// of the request folder only when the caminhogerartemporario setting is empty, but
        /// imprimir creates it on every call either way.
        /// </summary>
        private static readonly string tempRPTFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TempRPT");

        /// <summary>
        /// Applies logon data to a loaded report and to each of its subreports, then returns the
        /// same instance. Nothing is changed unless some installed ODBC driver name contains
        /// PostgreSQL; with no such driver the report comes back as loaded and keeps whatever
        /// connection its template saved.
        /// </summary>
        public static ReportDocument SetOdbcConnection(ReportDocument report, ConexaoBancoDados conexao)
        {
            // Both driver kinds stay allowed unless a setting switches them off.
            bool permiteDriverUnicode = true;
            bool permiteDriverAnsi = true;
            try
            {
                // A setting disables its driver only when its value reads FALSE in any letter
                // case. A missing key makes ToString throw into the empty catch, and because both
                // checks share one try, a missing RPTDriverUNICODE key also skips reading
                // RPTDriverANSI, leaving both allowed.
                if (System.Configuration.ConfigurationManager.AppSettings["RPTDriverUNICODE"].ToString().ToUpper() == "FALSE")
                {
                    permiteDriverUnicode = false;
                }
                if (System.Configuration.ConfigurationManager.AppSettings["RPTDriverANSI"].ToString().ToUpper() == "FALSE")
                {
                    permiteDriverAnsi = false;
                }
            }
            catch { }
            // GetDriverNames yields the list of installed driver names that the checks below
            // search.
            var odbc = new hOdbcDataSource();
            var drivers = odbc.GetDriverNames();
            var driverPG = "";
            // Preference order is exact Unicode name, then exact ANSI name, then exact plain
            // PostgreSQL, then the first name that merely contains PostgreSQL. Example: with
            // drivers "PostgreSQL ANSI" and "PostgreSQL Unicode(x64)" installed and both allowed,
            // there is no exact Unicode match, so the ANSI driver is chosen.
            if (drivers.Exists(x => x == "PostgreSQL Unicode") && permiteDriverUnicode)
            {
                driverPG = "PostgreSQL Unicode";
            }
            else if (drivers.Exists(x => x == "PostgreSQL ANSI") && permiteDriverAnsi)
            {
                driverPG = "PostgreSQL ANSI";
            }
            else if (drivers.Exists(x => x == "PostgreSQL"))
            {
                driverPG = "PostgreSQL";
            }
            else
            {
                // Empty names are skipped, and FirstOrDefault gives null when no name contains
                // PostgreSQL, which ends the method without touching the report.
                driverPG = drivers.Where(x => !String.IsNullOrEmpty(x) && x.Contains("PostgreSQL")).FirstOrDefault();
                if (driverPG == null)
                {
                    return report;
                }
            }
            // Credentials are set on every table of the report first; a null or empty password is
            // passed as an empty string.
            report.SetDatabaseLogon(conexao.usuario, string.IsNullOrEmpty(conexao.senha) ? "" : conexao.senha, conexao.servidor, conexao.banco);
            foreach (IConnectionInfo crConnectionInfo in report.DataSourceConnections)
            {
                // With a port, the server argument becomes a full driver string. Example: driver
                // "PostgreSQL Unicode", server db1 and port 5432 give "Driver={PostgreSQL
                // Unicode};Server=db1;Port=5432;".
                if (!String.IsNullOrEmpty(conexao.porta))
                {
                    crConnectionInfo.SetConnection("Driver={" + driverPG + "};Server=" + conexao.servidor + ";Port=" + conexao.porta + ";", conexao.banco, conexao.usuario, string.IsNullOrEmpty(conexao.senha) ? "" : conexao.senha);
                }
                else
                {
                    // Without a port the server name is passed as it is, so the chosen driver name
                    // is not used on this path.
                    crConnectionInfo.SetConnection(conexao.servidor, conexao.banco, conexao.usuario, string.IsNullOrEmpty(conexao.senha) ? "" : conexao.senha);
                }
            }

            //Aplica para subreports
            foreach (ReportDocument subReport in report.Subreports)
            {
                // Subreports carry their own connection list, so each must be set the same way or
                // it would still query the server saved in the template.
                foreach (IConnectionInfo crConnectionInfo in subReport.DataSourceConnections)
                {
                    if (!String.IsNullOrEmpty(conexao.porta))
                    {
                        crConnectionInfo.SetConnection("Driver={" + driverPG + "};Server=" + conexao.servidor + ";Port=" + conexao.porta + ";", conexao.banco, conexao.usuario, string.IsNullOrEmpty(conexao.senha) ? "" : conexao.senha);
                    }
                    else
                    {
                        crConnectionInfo.SetConnection(conexao.servidor, conexao.banco, conexao.usuario, string.IsNullOrEmpty(conexao.senha) ? "" : conexao.senha);
                    }
                }
            }

            return report;
        }

        /// <summary>
        /// Produces one exported file per entry in solicitacaoImpressao.rpts, in list order, and
        /// reports the outcome. A null request is answered as Rejeitado without touching the disk.
        /// Any failure inside a report's processing logs the error, stores a detailed message and
        /// returns at once, so later entries are not processed while earlier ones keep their
        /// results in the response.
        /// </summary>
        public RetornoImpressao imprimir(SolicitacaoImpressao solicitacaoImpressao)
        {
            var retornoImpressao = new RetornoImpressao();
            // The three repositories live for the whole call and are disposed on every return
            // path, including the early returns inside the loop.
            using (var RelatorioUploadRepositorio = new DAL.Repositorio.Arquivo.RelatorioUpload())
            using (var relatorioRepositorio = new DAL.Repositorio.Arquivo.Relatorio())
            using (var tipoPapelImpressora = new DAL.Repositorio.Arquivo.TipoPapelImpressora())
            {
                string nomeArquivo;
                string ehPDF;
                string pasta;
                string pasta2;
                string pasta3;
                // The request starts as Processado, and only the failure paths below change it.
                retornoImpressao.situacaoProcessamentoDocumentos = SituacaoProcessamento.Processado;
                if (solicitacaoImpressao == null)
                {
                    retornoImpressao.mensagemResposta = "Solicitação para impressão incorreta";
                    retornoImpressao.situacaoProcessamentoDocumentos = SituacaoProcessamento.Rejeitado;
                }
                else
                {
                    try
                    {
                        // The request folder layout is root/GUID with an Impressao folder for
                        // exported files and Impressao/RPT for template copies.
                        Util.Arquivo.createFolder(tempRPTFolder);
                        // A new GUID per call keeps simultaneous requests in separate folders; the
                        // variable is later reused for the output file name.
                        nomeArquivo = Guid.NewGuid().ToString();
                        
                        // Convert.ToString turns a missing setting into an empty string, so a
                        // missing key and an empty value both fall back to tempRPTFolder.
                        if (string.IsNullOrEmpty(Convert.ToString(System.Configuration.ConfigurationManager.AppSettings["caminhogerartemporario"])))
                        {
                            ehPDF = Path.Combine(tempRPTFolder, nomeArquivo);
                        }
                        else
                        {
                            ehPDF = Path.Combine(Convert.ToString(System.Configuration.ConfigurationManager.AppSettings["caminhogerartemporario"]), nomeArquivo);
                        }

                        pasta3 = Path.Combine(ehPDF, "Impressao");
                        pasta2 = Path.Combine(pasta3, "RPT");
                        Util.Arquivo.createFolder(pasta3);
                        Util.Arquivo.createFolder(pasta2);
                    }
                    catch (Exception err)
                    {
                        // A folder failure returns before any document entry is added, so the
                        // response then holds no document results.
                        Logger.Logger.error(base.ToString(), err);
                        Logger.Logger.error(base.ToString(), "Erro ao criar a pasta temporaria", "");
                        retornoImpressao.mensagemResposta = "Erro ao criar a pasta temporaria";
                        string message = err.Message == null ? "" : err.Message.ToString();
                        string innerException = err.InnerException == null ? "" : err.InnerException.ToString();
                        string stackTrace = err.StackTrace == null ? "" : err.StackTrace.ToString();
                        retornoImpressao.situacaoProcessamentoDocumentos = SituacaoProcessamento.Rejeitado;
                        retornoImpressao.mensagemResposta = string.Format("Erro ao criar a pasta temporaria - Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};", message, innerException, stackTrace);
                        return retornoImpressao;
                    }

                    // The rpts list must not be null; this loop sits outside the try blocks, so a
                    // null list is not turned into a Rejeitado response.
                    foreach (var rpt in solicitacaoImpressao.rpts)
                    {

                        ReportDocument report = null;
                        RelatorioUpload relatorioUpload = null;
                        var retornoImpressaoDocumento = new RetornoImpressaoDocumento();
                        retornoImpressaoDocumento.situacaoProcessamentoDocumento = SituacaoProcessamentoDocumento.Processado;
                        TipoPapelImpressora relatorioTipoPapelImpressora = null;
                        // The entry is added before any work, so a report that fails mid-way still
                        // appears in the response with whatever state it had reached.
                        retornoImpressao.retornoImpressaoDocumento.Add(retornoImpressaoDocumento);
                        // Stays null unless a custom paper form has to be registered on the
                        // printer; only then is the previous default paper restored after export.
                        System.Drawing.Printing.PaperSize existingPaper = null;
                        try
                        {
                            Logger.Logger.debug(base.ToString(), "Buscando relatório", string.Concat("Código = ", rpt.idRelatorioUpload));
                            // A nonzero idRelatorioUpload selects that exact upload; zero means
                            // take the latest uploaded version of idRelatorio.
                            if (!rpt.idRelatorioUpload.Equals(0)) {
                                relatorioUpload = RelatorioUploadRepositorio.get(rpt.idRelatorioUpload);
                            }
                            else
                            {
                                relatorioUpload = RelatorioUploadRepositorio.buscaUltimaVersao(rpt.idRelatorio) ;
                            }
                            
                            // A missing template ends the whole request; only the request-level
                            // fields are set here, so this document's own state stays Processado.
                            if (relatorioUpload == null)
                            {
                                if (!rpt.idRelatorioUpload.Equals(0))
                                {
                                    retornoImpressao.mensagemResposta = string.Format("Relatório de IDUpload {0} não encontrado.", rpt.idRelatorioUpload);
                                }
                                else
                                {
                                    retornoImpressao.mensagemResposta = string.Format("Relatório de ID {0} não encontrado.", rpt.idRelatorio);
                                }
                                retornoImpressao.situacaoProcessamentoDocumentos = SituacaoProcessamento.Rejeitado;
                                return retornoImpressao;
                            }

                            var relatorio = relatorioRepositorio.get(relatorioUpload.idRelatorio_id);
                            // A paper type is looked up only when the report has one linked;
                            // otherwise relatorioTipoPapelImpressora stays null and the printer
                            // default is used later.
                            if (relatorio.tipoPapelImpressora_id != null)
                            {
                                relatorioTipoPapelImpressora = tipoPapelImpressora.get(relatorio.tipoPapelImpressora_id);
                            }

                            retornoImpressaoDocumento.nomeArquivoRPT = relatorio.nomeRelatorio;
                            
                            try
                            {
                                report = new ReportDocument();
                            }
                            catch (Exception err)
                            {
                                // Every failing step below follows this same pattern: log, mark
                                // both the document and the request Rejeitado, build a message
                                // with exception details, and return, after which the finally
                                // still closes the report and removes the temp folder.
                                Logger.Logger.error(base.ToString(), err);
                                Logger.Logger.error(base.ToString(), "Erro ao carregar objeto crystal report", "");
                                retornoImpressaoDocumento.mensagemResposta = "Erro ao carregar objeto crystal report";
                                retornoImpressaoDocumento.situacaoProcessamentoDocumento = SituacaoProcessamentoDocumento.Rejeitado;
                                string message = err.Message == null ? "" : err.Message.ToString();
                                string innerException = err.InnerException == null ? "" : err.InnerException.ToString();
                                string stackTrace = err.StackTrace == null ? "" : err.StackTrace.ToString();
                                retornoImpressao.situacaoProcessamentoDocumentos = SituacaoProcessamento.Rejeitado;
                                retornoImpressao.mensagemResposta = string.Format("Erro ao carregar objeto crystal report - Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};", message, innerException, stackTrace);
                                return retornoImpressao;
                            }
                            try
                            {
                                // Output name is the requested base name plus an underscore, the
                                // current seconds and milliseconds, and the requested extension.
                                // Example: "nota.pdf" at 12:34:05.123 gives "nota_05123.pdf"; an
                                // empty nomeArquivoPDF gives just "_05123".
                                nomeArquivo = string.Concat(Path.GetFileNameWithoutExtension(rpt.nomeArquivoPDF), string.Format("_{0}{1}", DateTime.Now.ToString("ssfff"), Path.GetExtension(rpt.nomeArquivoPDF)));
                                // The caller is told the requested name when one was given, and
                                // the generated name otherwise, even though the file on disk
                                // always uses the generated name.
                                if (string.IsNullOrEmpty(rpt.nomeArquivoPDF))
                                {
                                    retornoImpressaoDocumento.nomeArquivoGerado = nomeArquivo;
                                }
                                else
                                {
                                    retornoImpressaoDocumento.nomeArquivoGerado = rpt.nomeArquivoPDF;
                                }
                                // pasta3 now holds the full path of the export file; any leftover
                                // file with that name is removed first.
                                pasta3 = Path.Combine(ehPDF, "Impressao", nomeArquivo);
                                Util.Arquivo.TryDeleteFile(pasta3);
                                // Template copy name is the upper-cased base name plus seconds and
                                // milliseconds plus the original extension. Example: "vendas.rpt"
                                // at 05.123 seconds gives "VENDAS05123.rpt".
                                pasta = Path.GetFileNameWithoutExtension(relatorio.nomeRelatorio.ToUpper()) + DateTime.Now.ToString("ssfff") + Path.GetExtension(relatorio.nomeRelatorio);
                                pasta2 = Path.Combine(ehPDF, "Impressao", "RPT", pasta);
                                // The finally block deletes the whole request folder after every
                                // report, so the RPT folder has to exist again before the next
                                // report's template is written.
                                Util.Arquivo.createFolder(Path.GetDirectoryName(pasta2));
                                Util.Arquivo.gravarArquivo(pasta2, relatorioUpload.conteudoArquivo);
                            }
                            catch (Exception err2)
                            {
                                Logger.Logger.error(base.ToString(), err2);
                                Logger.Logger.error(base.ToString(), "Erro ao definir caminho arquivo temporario", "");
                                retornoImpressaoDocumento.mensagemResposta = "Erro ao definir caminho arquivo temporario";
                                retornoImpressaoDocumento.situacaoProcessamentoDocumento = SituacaoProcessamentoDocumento.Rejeitado;
                                string message = err2.Message == null ? "" : err2.Message.ToString();
                                string innerException = err2.InnerException == null ? "" : err2.InnerException.ToString();
                                string stackTrace = err2.StackTrace == null ? "" : err2.StackTrace.ToString();
                                retornoImpressao.situacaoProcessamentoDocumentos = SituacaoProcessamento.Rejeitado;
                                retornoImpressao.mensagemResposta = string.Format("Erro ao definir caminho arquivo temporario - Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};", message, innerException, stackTrace);
                                return retornoImpressao;
                            }
                            try
                            {
                                // The template is loaded from its disk copy, as the Crystal engine
                                // loads reports from a file path here.
                                report.Load(pasta2);                                
                            }
                            catch (System.Exception err)
                            {
                                var connection = "";
                                try
                                {
                                    // Builds a description of the first data connection for the
                                    // log, masking any password with asterisks; the empty catch
                                    // covers reports without connections or a report that never
                                    // loaded.
                                    connection = string.Format("(ServerName: {0}, UserID: {1}, PassWord: {2}, DataBaseName: {3})",
                                        report.DataSourceConnections[0].ServerName == null ? " " : report.DataSourceConnections[0].ServerName,
                                        report.DataSourceConnections[0].UserID == null ? " " : report.DataSourceConnections[0].UserID,
                                        report.DataSourceConnections[0].Password == null ? " " : "*****",
                                        report.DataSourceConnections[0].DatabaseName == null ? " " : report.DataSourceConnections[0].DatabaseName);
                                }
                                catch { }
                                Logger.Logger.error(base.ToString(), err);
                                Logger.Logger.error(base.ToString(), "Erro ao carregar o RPT", connection);
                                retornoImpressaoDocumento.mensagemResposta = "Erro ao carregar o RPT";
                                retornoImpressaoDocumento.situacaoProcessamentoDocumento = SituacaoProcessamentoDocumento.Rejeitado;
                                string message = err.Message == null ? "" : err.Message.ToString();
                                string innerException = err.InnerException == null ? "" : err.InnerException.ToString();
                                string stackTrace = err.StackTrace == null ? "" : err.StackTrace.ToString();
                                retornoImpressao.situacaoProcessamentoDocumentos = SituacaoProcessamento.Rejeitado;
                                retornoImpressao.mensagemResposta = string.Format("Erro ao carregar o RPT - Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};", message, innerException, stackTrace);
                                return retornoImpressao;
                            }
                            try
                            {
                                // The connection given in the request is used only when servidor,
                                // banco and usuario are all filled; otherwise every field is
                                // replaced from the Context connection string.
                                bool gerarConexao = true;
                                if (rpt.conexaoBancoDados != null)
                                {
                                    if (String.IsNullOrEmpty(rpt.conexaoBancoDados.servidor) || String.IsNullOrEmpty(rpt.conexaoBancoDados.banco) || String.IsNullOrEmpty(rpt.conexaoBancoDados.usuario))
                                    {
                                        gerarConexao = false;
                                    }
                                }
                                else
                                {
                                    gerarConexao = false;
                                }
                                if (!gerarConexao)
                                {
                                    // The request's own ConexaoBancoDados object is created or
                                    // overwritten here, so the caller's object ends up holding the
                                    // values actually used.
                                    if (rpt.conexaoBancoDados == null)
                                    {
                                        rpt.conexaoBancoDados = new ConexaoBancoDados();
                                    }
                                    Util.Connection connection = Util.ConnectionString.BuscaDados(System.Configuration.ConfigurationManager.ConnectionStrings["Context"].ToString());
                                    rpt.conexaoBancoDados.servidor = connection.Host;
                                    rpt.conexaoBancoDados.porta = connection.Port.ToString();
                                    rpt.conexaoBancoDados.banco = connection.Database;
                                    rpt.conexaoBancoDados.usuario = connection.Username;
                                    rpt.conexaoBancoDados.senha = connection.Password;
                                }
                                // Driver selection and logon happen here; if no PostgreSQL driver
                                // is installed this returns quietly and the report keeps its
                                // template connection.
                                SetOdbcConnection(report, rpt.conexaoBancoDados);
                            }
                            catch (Exception err)
                            {
                                var connection = "";
                                try
                                {
                                    connection = string.Format("(ServerName: {0}, UserID: {1}, PassWord: {2}, DataBaseName: {3})",
                                        report.DataSourceConnections[0].ServerName == null ? " " : report.DataSourceConnections[0].ServerName,
                                        report.DataSourceConnections[0].UserID == null ? " " : report.DataSourceConnections[0].UserID,
                                        report.DataSourceConnections[0].Password == null ? " " : "*****",
                                        report.DataSourceConnections[0].DatabaseName == null ? " " : report.DataSourceConnections[0].DatabaseName);
                                }
                                catch { }
                                Logger.Logger.error(base.ToString(), err);
                                Logger.Logger.error(base.ToString(), "Erro ao configurar a conexão ODBC", connection);
                                retornoImpressaoDocumento.mensagemResposta = "Erro ao configurar a conexão ODBC";
                                retornoImpressaoDocumento.situacaoProcessamentoDocumento = SituacaoProcessamentoDocumento.Rejeitado;
                                string message = err.Message == null ? "" : err.Message.ToString();
                                string innerException = err.InnerException == null ? "" : err.InnerException.ToString();
                                string stackTrace = err.StackTrace == null ? "" : err.StackTrace.ToString();
                                retornoImpressao.situacaoProcessamentoDocumentos = SituacaoProcessamento.Rejeitado;
                                retornoImpressao.mensagemResposta = string.Format("Erro ao configurar a conexão ODBC - Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};", message, innerException, stackTrace);
                                return retornoImpressao;
                            }
                            // Holds the last parameter tried, so an error message names the
                            // parameter being set when it failed.
                            var parametro = "";
                            try
                            {
                                // Parameters are set by name first. If any of them throws, the
                                // fallback below reapplies all of them by position starting at 0,
                                // which only works when rpt.parametros is in the report's own
                                // parameter order. Example: list [dataInicio, filial] sets index 0
                                // to the dataInicio value and index 1 to the filial value. A null
                                // nome or valor throws in both passes and ends in the error path.
                                foreach (var param in rpt.parametros)
                                {
                                    parametro = string.Format("(Nome: {0}, Valor: {1})", param.nome.ToString(), param.valor.ToString());
                                    report.SetParameterValue(param.nome, param.valor);
                                }
                            }
                            catch
                            {
                                try
                                {
                                    var indexParam = 0;
                                    foreach (var param in rpt.parametros)
                                    {
                                        parametro = string.Format("(Nome: {0}, Valor: {1})", param.nome.ToString(), param.valor.ToString());
                                        report.SetParameterValue(indexParam, param.valor);
                                        indexParam++;
                                    }
                                }
                                catch (Exception err)
                                {
                                    var connection = "";
                                    try
                                    {
                                        connection = string.Format("(ServerName: {0}, UserID: {1}, PassWord: {2}, DataBaseName: {3})",
                                            report.DataSourceConnections[0].ServerName == null ? " " : report.DataSourceConnections[0].ServerName,
                                            report.DataSourceConnections[0].UserID == null ? " " : report.DataSourceConnections[0].UserID,
                                            report.DataSourceConnections[0].Password == null ? " " : "*****",
                                            report.DataSourceConnections[0].DatabaseName == null ? " " : report.DataSourceConnections[0].DatabaseName);
                                    }
                                    catch { }
                                    Logger.Logger.error(base.ToString(), err);
                                    Logger.Logger.error(base.ToString(), "Erro ao configurar os parâmetros no RPT " + parametro, connection);
                                    retornoImpressaoDocumento.mensagemResposta = "Erro ao configurar os parâmetros no RPT " + parametro;
                                    retornoImpressaoDocumento.situacaoProcessamentoDocumento = SituacaoProcessamentoDocumento.Rejeitado;
                                    string message = err.Message == null ? "" : err.Message.ToString();
                                    string innerException = err.InnerException == null ? "" : err.InnerException.ToString();
                                    string stackTrace = err.StackTrace == null ? "" : err.StackTrace.ToString();
                                    retornoImpressao.situacaoProcessamentoDocumentos = SituacaoProcessamento.Rejeitado;
                                    retornoImpressao.mensagemResposta = string.Format("Erro ao configurar os parâmetros no RPT {0} - Message: {1};\r\n InnerException: {2};\r\n StackTrace: {3};", parametro, message, innerException, stackTrace);
                                    return retornoImpressao;
                                }
                            }
                            // A PrintDocument with no printer name set describes the system
                            // default printer; it supplies the paper list, default paper and
                            // printer name used below.
                            using (PrintDocument printDoc = new PrintDocument())
                            {
                                try
                                {
                                    
                                    bool gerado = false;
                                    // Custom paper handling runs only when the linked paper type
                                    // has customizado equal to 1.
                                    if (relatorioTipoPapelImpressora != null && relatorioTipoPapelImpressora.customizado == 1)
                                    {
                                        int indexPaper = 0;
                                        // Searches the default printer's paper list for a paper
                                        // whose name equals the paper type's nome exactly.
                                        for (indexPaper = 0; indexPaper < printDoc.PrinterSettings.PaperSizes.Count; indexPaper++)
                                        {
                                            int kind = 0;
                                            try
                                            {
                                                if (printDoc.PrinterSettings.PaperSizes[indexPaper].PaperName == relatorioTipoPapelImpressora.nome)
                                                {
                                                    // The paper's non-public kind field is read by
                                                    // reflection and cast to the Crystal PaperSize
                                                    // enumeration; an exception on one entry is ignored
                                                    // so the search moves to the next.
                                                    kind = Convert.ToInt32(printDoc.PrinterSettings.PaperSizes[indexPaper].GetType().GetField("kind", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(printDoc.PrinterSettings.PaperSizes[indexPaper]));
                                                    report.PrintOptions.PaperSize = (CrystalDecisions.Shared.PaperSize)kind;
                                                    gerado = true;
                                                    break;
                                                }
                                            }
                                            catch { }
                                        }
                                        // When no paper matched, the current default paper is
                                        // remembered and a form with the paper type's width and
                                        // height is registered on this printer, then the list is
                                        // searched again.
                                        if (!gerado)
                                        {
                                            existingPaper = printDoc.PrinterSettings.DefaultPageSettings.PaperSize;
                                            addCustomPaperSize(printDoc.PrinterSettings.PrinterName, relatorioTipoPapelImpressora.nome, (float)relatorioTipoPapelImpressora.largura, (float)relatorioTipoPapelImpressora.altura, false);
                                            for (indexPaper = 0; indexPaper < printDoc.PrinterSettings.PaperSizes.Count; indexPaper++)
                                            {
                                                int kind = 0;
                                                try
                                                {
                                                    if (printDoc.PrinterSettings.PaperSizes[indexPaper].PaperName == relatorioTipoPapelImpressora.nome)
                                                    {
                                                        kind = Convert.ToInt32(printDoc.PrinterSettings.PaperSizes[indexPaper].GetType().GetField("kind", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(printDoc.PrinterSettings.PaperSizes[indexPaper]));
                                                        report.PrintOptions.PaperSize = (CrystalDecisions.Shared.PaperSize)kind;
                                                        gerado = true;
                                                        break;
                                                    }
                                                }
                                                catch { }
                                            }
                                        }
                                    }
                                    // Without a custom match the report takes the printer default
                                    // paper's RawKind; if that fails the report keeps the paper
                                    // size saved in its template.
                                    if (!gerado)
                                    {
                                        //Usa default impressora
                                        try
                                        {
                                            report.PrintOptions.PaperSize = (CrystalDecisions.Shared.PaperSize)printDoc.PrinterSettings.DefaultPageSettings.PaperSize.RawKind;
                                        }
                                        catch (Exception)
                                        {

                                        }
                                    }
                                    // Only a positive orientacao is cast to PaperOrientation;
                                    // null, zero or a negative value selects the default
                                    // orientation.
                                    if ((relatorio.orientacao != null && relatorio.orientacao.GetValueOrDefault() > 0))
                                    {
                                        report.PrintOptions.PaperOrientation = (PaperOrientation)relatorio.orientacao.Value;
                                    }
                                    else
                                    {
                                        report.PrintOptions.PaperOrientation = PaperOrientation.DefaultPaperOrientation;
                                    }
                                    try
                                    {
                                        // Binds the report to the default printer's name, so the
                                        // paper settings above refer to that printer.
                                        report.PrintOptions.PrinterName = printDoc.PrinterSettings.PrinterName;
                                    }
                                    catch (Exception)
                                    {

                                    }
                                }
                                catch (Exception err)
                                {
                                    var connection = "";
                                    try
                                    {
                                        connection = string.Format("(ServerName: {0}, UserID: {1}, PassWord: {2}, DataBaseName: {3})",
                                            report.DataSourceConnections[0].ServerName == null ? " " : report.DataSourceConnections[0].ServerName,
                                            report.DataSourceConnections[0].UserID == null ? " " : report.DataSourceConnections[0].UserID,
                                            report.DataSourceConnections[0].Password == null ? " " : "*****",
                                            report.DataSourceConnections[0].DatabaseName == null ? " " : report.DataSourceConnections[0].DatabaseName);
                                    }
                                    catch { }
                                    Logger.Logger.error(base.ToString(), err);
                                    // Paper and orientation errors never reject the document; the
                                    // report is reset to default orientation and default paper,
                                    // and export goes ahead.
                                    Logger.Logger.error(base.ToString(), "Erro ao trocar a orientação do papel ou tipo papel não definido", connection);
                                    try
                                    {
                                        report.PrintOptions.PaperOrientation = PaperOrientation.DefaultPaperOrientation;
                                        report.PrintOptions.PaperSize = (CrystalDecisions.Shared.PaperSize)printDoc.PrinterSettings.DefaultPageSettings.PaperSize.RawKind;
                                    }
                                    catch (Exception erro)
                                    {
                                        Logger.Logger.error(base.ToString(), erro);
                                        // Reaching here means even the default paper could not be
                                        // read, which the log text ties to no Windows default
                                        // printer being set.
                                        Logger.Logger.error(base.ToString(), "Uma Impressora default deve ser definida nas impressoras do windows", connection);
                                        if (printDoc != null && printDoc.PrinterSettings != null)
                                        {
                                            Logger.Logger.debug(base.ToString(), printDoc.PrinterSettings.PrintFileName, printDoc.PrinterSettings.PaperSizes.ToString());
                                        }
                                    }
                                }
                            }
                            try
                            {
                                // CSV is produced only for tipoGeracao.CSV; every other type is
                                // exported as PDF.
                                if (rpt.tipoArquivo == tipoGeracao.CSV)
                                {
                                    // With a line break as field separator and no enclosing
                                    // character, each exported field lands on its own line and
                                    // values are not quoted.
                                    string csvDelimiter = "\r\n";
                                    ExportOptions CrExportOptions = new ExportOptions();
                                    CrExportOptions.ExportDestinationType = ExportDestinationType.DiskFile;
                                    CrExportOptions.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
                                    CharacterSeparatedValuesFormatOptions CrFormatTypeOptions = new CharacterSeparatedValuesFormatOptions();
                                    CrFormatTypeOptions.Delimiter = "";
                                    CrFormatTypeOptions.SeparatorText = csvDelimiter;
                                    CrFormatTypeOptions.ExportMode = CsvExportMode.Standard;
                                    // Report and group sections are exported in isolated mode.
                                    CrFormatTypeOptions.ReportSectionsOption = CsvExportSectionsOption.ExportIsolated;
                                    CrFormatTypeOptions.GroupSectionsOption = CsvExportSectionsOption.ExportIsolated;
                                    CrExportOptions.ExportFormatOptions = CrFormatTypeOptions;
                                    DiskFileDestinationOptions CrExportDestinationOptions = new DiskFileDestinationOptions();
                                    // Path.Combine with a single element returns that element, so
                                    // the export goes to the pasta3 file path.
                                    CrExportDestinationOptions.DiskFileName = Path.Combine(new string[]
                                    {
                                        pasta3
                                    });
                                    CrExportOptions.ExportDestinationOptions = CrExportDestinationOptions;
                                    report.Export(CrExportOptions);
                                }
                                else
                                {
                                    report.ExportToDisk(ExportFormatType.PortableDocFormat, Path.Combine(new string[]
                                    {
                                        pasta3
                                    }));
                                }
                                try
                                {
                                    // The row count comes from the report's rows after export; the
                                    // catch repeats the same read, so a second failure falls into
                                    // the export error path below.
                                    retornoImpressaoDocumento.quantidadeRegistro = report.Rows.Count;
                                }
                                catch (Exception)
                                {
                                    retornoImpressaoDocumento.quantidadeRegistro = report.Rows.Count;
                                }
                            }
                            catch (Exception err)
                            {
                                var connection = "";
                                try
                                {
                                    connection = string.Format("(ServerName: {0}, UserID: {1}, PassWord: {2}, DataBaseName: {3})",
                                        report.DataSourceConnections[0].ServerName == null ? " " : report.DataSourceConnections[0].ServerName,
                                        report.DataSourceConnections[0].UserID == null ? " " : report.DataSourceConnections[0].UserID,
                                        report.DataSourceConnections[0].Password == null ? " " : "*****",
                                        report.DataSourceConnections[0].DatabaseName == null ? " " : report.DataSourceConnections[0].DatabaseName);
                                }
                                catch { }
                                Logger.Logger.error(base.ToString(), err);
                                Logger.Logger.error(base.ToString(), "Erro ao exportar Arquivo", connection);
                                retornoImpressaoDocumento.mensagemResposta = "Erro ao exportar Arquivo";
                                retornoImpressaoDocumento.situacaoProcessamentoDocumento = SituacaoProcessamentoDocumento.Rejeitado;
                                string message = err.Message == null ? "" : err.Message.ToString();
                                string innerException = err.InnerException == null ? "" : err.InnerException.ToString();
                                string stackTrace = err.StackTrace == null ? "" : err.StackTrace.ToString();
                                retornoImpressao.situacaoProcessamentoDocumentos = SituacaoProcessamento.Rejeitado;
                                retornoImpressao.mensagemResposta = string.Format("Erro ao exportar Arquivo - Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};", message, innerException, stackTrace);
                                return retornoImpressao;
                            }
                            try
                            {
                                GroupPath groupPath = new GroupPath();
                                string query = string.Empty;
                                // Fetches the SQL that the report ran for its root group, which
                                // goes back to the caller in the query field.
                                report.ReportClientDocument.RowsetController.GetSQLStatement(groupPath, out query);
                                if (existingPaper != null)
                                {
                                    // Registers the remembered paper again as the default
                                    // printer's default, undoing the custom form made default for
                                    // this report.
                                    addCustomPaperSize(existingPaper.PaperName, existingPaper.Width, existingPaper.Height, true);
                                }
                                // The exported file is read back whole; the request folder is
                                // removed afterwards, so these bytes are the only copy kept.
                                byte[] fileBytes = File.ReadAllBytes(pasta3);
                                // Raw bytes are returned when retornarArquivo is null or true; the
                                // Base64 text in arquivoGeradoHTML is filled in every case.
                                if (solicitacaoImpressao.retornarArquivo == null || solicitacaoImpressao.retornarArquivo.Value)
                                {
                                    retornoImpressaoDocumento.arquivoGerado = fileBytes;
                                }
                                retornoImpressaoDocumento.arquivoGeradoHTML = Convert.ToBase64String(fileBytes);
                                retornoImpressaoDocumento.query = query;
                                // The success message is set only while the request is still
                                // Processado.
                                if (retornoImpressao.situacaoProcessamentoDocumentos == SituacaoProcessamento.Processado)
                                {
                                    retornoImpressao.mensagemResposta = "Arquivo(s) gerado(s) com sucesso";
                                }
                            }
                            catch (Exception err)
                            {
                                var connection = "";
                                try
                                {
                                    connection = string.Format("(ServerName: {0}, UserID: {1}, PassWord: {2}, DataBaseName: {3})",
                                        report.DataSourceConnections[0].ServerName == null ? " " : report.DataSourceConnections[0].ServerName,
                                        report.DataSourceConnections[0].UserID == null ? " " : report.DataSourceConnections[0].UserID,
                                        report.DataSourceConnections[0].Password == null ? " " : "*****",
                                        report.DataSourceConnections[0].DatabaseName == null ? " " : report.DataSourceConnections[0].DatabaseName);
                                }
                                catch { }
                                Logger.Logger.error(base.ToString(), err);
                                Logger.Logger.error(base.ToString(), "Erro ao ler arquivo exportado", connection);
                                retornoImpressaoDocumento.mensagemResposta = "Erro ao ler arquivo exportado";
                                retornoImpressaoDocumento.situacaoProcessamentoDocumento = SituacaoProcessamentoDocumento.Rejeitado;
                                string message = err.Message == null ? "" : err.Message.ToString();
                                string innerException = err.InnerException == null ? "" : err.InnerException.ToString();
                                string stackTrace = err.StackTrace == null ? "" : err.StackTrace.ToString();
                                retornoImpressao.situacaoProcessamentoDocumentos = SituacaoProcessamento.Rejeitado;
                                retornoImpressao.mensagemResposta = string.Format("Erro ao ler arquivo exportado - Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};", message, innerException, stackTrace);
                                return retornoImpressao;
                            }
                        }
                        catch (Exception err)
                        {
                            // Catches anything not handled by the inner blocks, such as a null
                            // report record from the repository, and rejects the request the same
                            // way.
                            Logger.Logger.error(base.ToString(), err);
                            retornoImpressaoDocumento.mensagemResposta = err.Message.ToString();
                            retornoImpressaoDocumento.situacaoProcessamentoDocumento = SituacaoProcessamentoDocumento.Rejeitado;
                            string message = err.Message == null ? "" : err.Message.ToString();
                            string innerException = err.InnerException == null ? "" : err.InnerException.ToString();
                            string stackTrace = err.StackTrace == null ? "" : err.StackTrace.ToString();
                            retornoImpressao.situacaoProcessamentoDocumentos = SituacaoProcessamento.Rejeitado;
                            retornoImpressao.mensagemResposta = string.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};", message, innerException, stackTrace);
                            return retornoImpressao;
                        }
                        finally
                        {
                            // Runs for every report, on success and on every early return, closing
                            // and disposing the Crystal document.
                            try
                            {
                                if (report != null)
                                {
                                    report.Close();
                                    report.Dispose();
                                }

                            }
                            catch { }
                            try
                            {
                                // Deletes the whole request folder, including exports and template
                                // copies; a failed delete is ignored.
                                Util.Arquivo.excluirDiretorio(ehPDF);
                            }
                            catch (Exception)
                            {

                            }
                        }
                    }
                }
            }
            return retornoImpressao;
        }
        /// <summary>
        /// Registers a paper form of the given size on the default printer; valorDefault true asks
        /// for it to become that printer's default paper.
        /// </summary>
        private void addCustomPaperSize(string paperName, float width, float height, bool valorDefault)
        {
            ZENROTORCustomPrintForm.ZENROTORCustomPrintForm.AddCustomPaperSizeToDefaultPrinter(paperName, width, height, valorDefault);
        }
        /// <summary>
        /// Registers a paper form on the named printer, with valorDefault passed through unchanged.
        /// </summary>
        private void addCustomPaperSize(string printerName, string paperName, float width, float height, bool valorDefault)
        {
            ZENROTORCustomPrintForm.ZENROTORCustomPrintForm.AddCustomPaperSize(printerName, paperName, width, height, valorDefault);
        }

        /// <summary>
        /// Writes one PDF at caminhoNovoArquivoPDF from the source PDFs in memory, creating or
        /// overwriting that file.
        /// </summary>
        public void Merge(string caminhoNovoArquivoPDF, List<ArquivoBinario> arquivosOrigem)
        {
            using (var stream = new FileStream(caminhoNovoArquivoPDF, FileMode.Create))
            {
                var document = new iTextSharp.text.Document();
                // PdfCopy imports pages as they are, without re-rendering their contents.
                var pdf = new PdfCopy(document, stream);
                document.Open();

                // Sources are ordered by grupo, empresa, filial, unidade, diferenciadorNumero,
                // serie and numeroSequencia, so the input list order does not matter.
                foreach (var npdf in arquivosOrigem.OrderBy(x => x.grupo).ThenBy(x => x.empresa).ThenBy(x => x.filial).ThenBy(x => x.unidade).ThenBy(x => x.diferenciadorNumero).ThenBy(x => x.serie).ThenBy(x => x.numeroSequencia))
                {
                    var pdfReader = new PdfReader(npdf.conteudoArquivo);
                    // iTextSharp numbers pages from 1, so the loop runs from 1 to NumberOfPages
                    // inclusive and copies every page.
                    for (int pagina = 1; pagina <= pdfReader.NumberOfPages; pagina++) pdf.AddPage(pdf.GetImportedPage(pdfReader, pagina));
                    pdfReader.Close();
                    pdfReader.Dispose();
                }
                if (document != null)
                {
                    // Closing the document finishes the PDF into the stream before the using block
                    // closes the file.
                    document.Close();
                    document.Dispose();
                }
            }
        }

        /// <summary>
        /// For each connection of the client document it reads the Database DLL attribute; when the
        /// first table is a Command table it builds a text holding that command's SQL through
        /// dynamic access.
        /// </summary>
        private void teste(ReportDocument pReport)
        {
            int commandTableIndex = pReport.ReportClientDocument.DatabaseController.GetConnectionInfos(null).Count;
            for (int index = 0; index < commandTableIndex; index++)
            {
                pReport.ReportClientDocument.DatabaseController.GetConnectionInfos(null)[index].Attributes["Database DLL"].ToString();
                if (pReport.ReportClientDocument.Database.Tables[0].Name == "Command")
                {
                    ISCRTable cmdTbl = pReport.ReportClientDocument.DatabaseController.Database.Tables[0];
                    string commandText = "Report is using Command Object: \n" + ((dynamic)cmdTbl).CommandText.ToString();
                }
            }
        }

        /// <summary>
        /// Logs the SQL of every command table of a loaded report, only when the logger is in debug
        /// mode; any error is logged and not rethrown.
        /// </summary>
        private void GravarLogDebugReportGetCommandText(ReportDocument pReport, string pNomeRelatorio, long pIdRelatorio, List<Model.RPT.Parametro> pParametros)
        {
            if (Logger.Logger.isDebug)
            {
                try
                {
                    if (pReport.IsLoaded)
                    {
                        // Only command tables carry their own SQL text, so other table kinds are
                        // filtered out.
                        var commandTableQueries = pReport.ReportClientDocument.DatabaseController.Database.Tables
                    .OfType<CommandTable>()
                       .Select(cmdTbl => cmdTbl.CommandText)
                       .ToList();

                        foreach (string cmdTblQuery in commandTableQueries)
                        {
                            // Crystal writes parameter references as {?name}; this turns them into
                            // {name} before logging. Example: "where id = {?id}" becomes "where id
                            // = {id}".
                            var query = cmdTblQuery.Replace("{?", "{");
                            Logger.Logger.debug(this.ToString(), "QUERY Relatório: " + query, "ImprimirRelatorio", null, null, null, null, null, null, null, pIdRelatorio, pNomeRelatorio, null);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(base.ToString(), ex);
                }
            }
        }
    }
}
