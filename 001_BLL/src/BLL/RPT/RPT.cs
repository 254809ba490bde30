/*
 * Loads a stored Crystal Reports file and rebuilds its saved parameter list, and also builds a PDF
 * print request for an error-message report. importarParametro takes an upload's binary content
 * and writes it to a uniquely named temporary .rpt file, because ReportDocument.Load reads from a
 * path. It replaces that upload's stored parameter rows with the main report's parameter
 * definitions, then fills their default values from the report client document. The temporary file
 * is removed in the finally block. gerarPDFRetorno passes five text parameters and connection
 * details taken from the "Context" connection string to Imprimir.imprimir, returning null on any
 * failure or on an incomplete result.
 */
using DrateVio.Helpers;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportAppServer.DataDefModel;
using CrystalDecisions.Shared;
using Model.Arquivo;
using Model.RPT;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Linq;

namespace BLL.RPT
{
    public class RPT
    {
        /// <summary>
        /// Errors never escape this method: they are logged and returned in the response message
        /// with the error situation set. On success only mensagemResposta is filled, with a header
        /// line followed by one line per imported parameter.
        /// </summary>
        public Model.RPT.RetornoImpressao importarParametro(long idRelatorio, long idRelatorioUpload)
        {
            Model.RPT.RetornoImpressao resposta = new Model.RPT.RetornoImpressao();
            ReportDocument relatorio = null;
            string caminho = "";
            string arquivo = "";

            try
            {
                // Temporary files go in a Temp folder under the application base directory, which
                // is created on first use.
                caminho = string.Format("{0}\\Temp", AppDomain.CurrentDomain.BaseDirectory);

                if (!Directory.Exists(caminho))
                {
                    Directory.CreateDirectory(caminho);
                }

                // A GUID file name keeps concurrent imports from overwriting each other's
                // temporary file.
                arquivo = string.Concat(Guid.NewGuid().ToString(), ".rpt");
                string retorno = "Parâmetros do relatório incluidos com sucesso:";

                using (DAL.Repositorio.Arquivo.RelatorioUploadParametro repRelatorioUploadParametro = new DAL.Repositorio.Arquivo.RelatorioUploadParametro())
                {
                    using (DAL.Repositorio.Arquivo.RelatorioUpload repRelatorioUpload = new DAL.Repositorio.Arquivo.RelatorioUpload())
                    {
                        using (DAL.Repositorio.Arquivo.Relatorio repRelatorio = new DAL.Repositorio.Arquivo.Relatorio())
                        {
                            Model.Arquivo.RelatorioUpload relUp = repRelatorioUpload.getWhere(x => x.id == idRelatorioUpload)
                                .FirstOrDefault();

                            // When the given upload id does not exist, the upload with the highest
                            // id for the report is used. If the report has no uploads at all, Max
                            // throws and the catch turns that into an error response.
                            if (relUp == null)
                            {
                                var maxId = repRelatorioUpload.getWhere(x => x.idRelatorio_id == idRelatorio)
                                    .Max(x => x.id);

                                relUp = repRelatorioUpload.getWhere(x => x.id == maxId)
                                    .FirstOrDefault();
                            }

                            Util.Arquivo.gravarArquivo(Path.Combine(caminho, arquivo), relUp.conteudoArquivo);

                            relatorio = new ReportDocument();
                            relatorio.Load(Path.Combine(caminho, arquivo));

                            ParameterFieldDefinitions paramCol = relatorio.DataDefinition.ParameterFields;
                            int seq = 0;

                            // Existing rows for this upload are deleted first, so re-importing the
                            // same upload replaces its parameters rather than adding duplicates.
                            repRelatorioUploadParametro.delete(x => x.idRelatorioUpload_id == relUp.id);

                            List<Model.Arquivo.RelatorioUploadParametro> listaRelatorioUploadParametro = new List<Model.Arquivo.RelatorioUploadParametro>();

                            foreach (ParameterFieldDefinition paramField in paramCol)
                            {
                                // Crystal lists subreport parameters here with their subreport's
                                // name in ReportName. Only main-report parameters, whose
                                // ReportName is empty, are stored, and seq numbers them from 1 in
                                // definition order.
                                if (string.IsNullOrEmpty(paramField.ReportName))
                                {
                                    //pega os parametros nesse laco
                                    seq++;
                                    Model.Arquivo.RelatorioUploadParametro relatorioUploadParametro = new Model.Arquivo.RelatorioUploadParametro();
                                    relatorioUploadParametro.idRelatorioUpload_id = relUp.id;
                                    relatorioUploadParametro.sequencia = seq;
                                    relatorioUploadParametro.nomeParametro = paramField.Name;
                                    // The ParameterValueKind enum is stored as its integer value.
                                    relatorioUploadParametro.tipoParametro = (int)paramField.ParameterValueKind;
                                    relatorioUploadParametro.prompttExt = paramField.PromptText;

                                    string opcoes = "";

                                    // Default values are joined with a pipe separator, for example
                                    // defaults 10, 20 and 30 give "10|20|30". With no defaults the
                                    // string stays empty.
                                    foreach (ParameterDiscreteValue pdv in paramField.DefaultValues)
                                    {
                                        if (!string.IsNullOrEmpty(opcoes))
                                        {
                                            opcoes += "|";
                                        }
                                        opcoes += pdv.Value.ToString();
                                    }

                                    relatorioUploadParametro.opcoes = opcoes;

                                    // The entity returned by inserir is kept so the second pass
                                    // can update those same rows.
                                    listaRelatorioUploadParametro.Add(repRelatorioUploadParametro.inserir(relatorioUploadParametro));
                                    retorno += Environment.NewLine + "Parâmetro " + relatorioUploadParametro.sequencia + ": " + relatorioUploadParametro.nomeParametro;
                                }
                            }

                            // Parameters are matched to the report client document's fields by
                            // exact name. For each discrete initial value, both valorDefault and
                            // valorParametro are overwritten and saved. With several initial
                            // values, the last one processed is what remains stored.
                            foreach (var relatorioUploadParametro in listaRelatorioUploadParametro)
                            {
                                foreach (ISCRParameterField item in relatorio.ReportClientDocument.DataDefController.DataDefinition.ParameterFields)
                                {
                                    if (relatorioUploadParametro.nomeParametro == item.Name)
                                    {
                                        if (item.InitialValues != null)
                                        {
                                            foreach (var dv in item.InitialValues)
                                            {
                                                ParameterFieldDiscreteValue pdv = dv as ParameterFieldDiscreteValue;

                                                if (pdv != null)
                                                {
                                                    relatorioUploadParametro.valorDefault = Convert.ToString(pdv.Value);
                                                    relatorioUploadParametro.valorParametro = Convert.ToString(pdv.Value);
                                                    repRelatorioUploadParametro.update(relatorioUploadParametro);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            resposta.mensagemResposta = retorno;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged before the message text is built, so the log entry is
                // written even if building the message fails.
                Logger.Logger.error(ToString(), ex);
                string a = ex.Message == null ? "" : ex.Message.ToString();
                string b = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string c = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                resposta.situacaoProcessamentoDocumentos = Model.RPT.SituacaoProcessamento.ProcessamentoComErro;
                // The message combines the exception message, the full inner exception text and
                // the stack trace, with empty text for any that are null.
                resposta.mensagemResposta = string.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};",
                                                                a, b, c);
            }
            finally
            {
                // Closing the report and deleting the file each sit in their own try with
                // exceptions swallowed. A failure to close therefore still lets the delete run,
                // and cleanup never replaces the method's result.
                try
                {
                    if (relatorio != null)
                    {
                        relatorio.Close();
                        relatorio.Dispose();
                    }
                }
                catch { }

                try
                {
                    // arquivo is empty only when an exception occurred before the file name was
                    // assigned, in which case there is nothing to delete.
                    if (!string.IsNullOrEmpty(arquivo) && File.Exists(Path.Combine(caminho, arquivo)))
                    {
                        File.Delete(Path.Combine(caminho, arquivo));
                    }
                }
                catch { }
            }

            return resposta;
        }

        /// <summary>
        /// Every path that cannot produce a completed PDF ends in null, so a caller sees success
        /// only as a non-null response.
        /// </summary>
        private Model.RPT.RetornoImpressao gerarPDFRetorno(string pTitulo, string pMensagem, string pDetalhe, string pDataHora, string pRelatorio)
        {
            try
            {
                SolicitacaoImpressao solicitacao = new SolicitacaoImpressao();

                DAL.Repositorio.Arquivo.RelatorioUpload repRelatorioUpload = new DAL.Repositorio.Arquivo.RelatorioUpload();
                DAL.Repositorio.Arquivo.Relatorio repRelatorio = new DAL.Repositorio.Arquivo.Relatorio();

                //pega o arquivo do banco

                var r = repRelatorio.getWhere(x => x.nomeRelatorio == "IxlaNor_MensagemErro.rpt" && x.autor == 1)
                    .FirstOrDefault();

                if (r == null)
                    return null;

                Model.Arquivo.RelatorioUpload relUp = repRelatorioUpload.buscaUltimaVersao(r.id);

                if (relUp == null)
                    return null;

                // An upload without file content cannot be printed, so it is treated the same as a
                // missing upload.
                if (relUp.conteudoArquivo == null)
                    return null;

                var conteudo = relUp.conteudoArquivo;

                //Monta Objeto ConexaoBancoDados
                ConexaoBancoDados conexaoBancoDados = new ConexaoBancoDados();
                hConnectionString hConn = null;

                try
                {
                    // The provider name and connection string of the "Context" entry are parsed by
                    // hConnectionString into server, port, database, user and password. A failure
                    // here is only logged at this point.
                    hConn = new hConnectionString(ConfigurationManager.ConnectionStrings["Context"].ProviderName, ConfigurationManager.ConnectionStrings["Context"].ConnectionString);
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(ToString(), ex);
                }
                conexaoBancoDados.servidor = hConn.Servidor;
                conexaoBancoDados.porta = Convert.ToString(hConn.Porta);
                conexaoBancoDados.banco = hConn.NomeBanco;
                conexaoBancoDados.usuario = hConn.Usuario;
                conexaoBancoDados.senha = hConn.Senha;

                List<Parametro> parametrosRelatorio = new List<Parametro>();

                // The five values are sent as named parameters: titulo, mensagem, detalhe, data
                // and relatorio, in that order.
                Parametro p = new Parametro();
                p.nome = "titulo";
                p.valor = pTitulo;
                parametrosRelatorio.Add(p);

                p = new Parametro();
                p.nome = "mensagem";
                p.valor = pMensagem;
                parametrosRelatorio.Add(p);

                p = new Parametro();
                p.nome = "detalhe";
                p.valor = pDetalhe;
                parametrosRelatorio.Add(p);

                p = new Parametro();
                p.nome = "data";
                p.valor = pDataHora;
                parametrosRelatorio.Add(p);

                p = new Parametro();
                p.nome = "relatorio";
                p.valor = pRelatorio;
                parametrosRelatorio.Add(p);


                Model.RPT.RPT r1 = new Model.RPT.RPT();
                r1.idRelatorio = r.id;
                r1.idRelatorioUpload = relUp.id;
                r1.conexaoBancoDados = conexaoBancoDados;
                // The output PDF always gets this fixed file name.
                r1.nomeArquivoPDF = "MensagemPDF.pdf";
                r1.parametros = parametrosRelatorio;

                solicitacao.rpts.Add(r1);

                Imprimir impress = new Imprimir();

                // A single request holding one report is sent to the printer.
                Model.RPT.RetornoImpressao resposta = impress.imprimir(solicitacao);

                // Only ProcessamentoConcluido counts as success. Any other situation is reduced to
                // null and its message is discarded.
                if (resposta.situacaoProcessamentoDocumentos == SituacaoProcessamento.ProcessamentoConcluido)
                {
                    return resposta;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from lookup, connection parsing or printing are logged and reported
                // to the caller only as null.
                Logger.Logger.error(ToString(), ex);
                return null;
            }
        }


    }
}
