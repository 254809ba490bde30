/*
 * Wraps a DrateVioVirtual2 proxy whose address comes from the URLEDIWS parameter, and forwards
 * each operation to it with the caller's arguments. The constructor builds and configures the
 * single proxy field; every public method then makes one proxy call and disposes that proxy in a
 * finally block. Failures are logged through Logger.Logger.error and never rethrown. Some methods
 * return a pre-built result carrying a failure flag and a text with the exception message, inner
 * exception, stack trace and proxy URL; the rest return null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;

namespace ObroMex.EDIWS.DrateVioVirtual
{
    /// <summary>
    /// Descrição resumida de DrateVioVirtual
    /// </summary>
    public class DrateVioVirtual
    {
        /// <summary>
        /// Single proxy shared by every method of this instance; created and configured in the
        /// constructor and disposed at the end of each method call.
        /// </summary>
        ObroMex.DrateVioVirtual2.DrateVioVirtual2 drateVioVirtual2;

        public DrateVioVirtual()
        {
            drateVioVirtual2 = new ObroMex.DrateVioVirtual2.DrateVioVirtual2();
            // The address is the URLEDIWS parameter with "/DrateVioVirtual2.asmx" appended, so a
            // parameter value of X gives X/DrateVioVirtual2.asmx; a value ending in a slash yields
            // a doubled slash.
            drateVioVirtual2.Url = Logger.Logger.buscaParametro("URLEDIWS") + "/DrateVioVirtual2.asmx";
            // 600000 milliseconds; every proxy call made through this instance is subject to it.
            drateVioVirtual2.Timeout = 600000; //10 Minutos
        }

        //Auxiliar
        public ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples CancelamentoDocumentoEletronico(string chaveAcessoWS, int tipoDocumento, int grupo, int empresa, int filial, int unidade, string cnpjCpfCodigo, int diferenciadorNumero, int serie, int numeroSequencia, int codigoUsuario, string justificativa)
        {
            // Created before the call so the catch block has an object to fill; on failure it is
            // still this fresh instance, because the assignment below never completed.
            ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples retorno = new ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples();
            try
            {
                // All twelve arguments go to the proxy unchanged and in the same order.
                retorno = this.drateVioVirtual2.CancelamentoDocumentoEletronico(chaveAcessoWS, tipoDocumento, grupo, empresa, filial, unidade, cnpjCpfCodigo, diferenciadorNumero, serie, numeroSequencia, codigoUsuario, justificativa);

                // The result is returned as received from the proxy, without inspecting
                // CodigoRetorno.
                return retorno;
            }
            catch (Exception ex)
            {
                // Logging comes first so the exception is recorded even though the caller receives
                // only a result object.
                Logger.Logger.error(this.ToString(), ex);
                // Each part falls back to an empty string when null; InnerException.ToString also
                // includes the inner stack trace.
                string message = ex.Message == null ? "" : ex.Message.ToString();
                string innerex = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string stack = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                // The URL is read here, before the finally block disposes the proxy.
                string url = (drateVioVirtual2.Url == null ? "" : drateVioVirtual2.Url);
                retorno.CodigoRetorno = false;
                // CodigoRetorno false is the failure signal; the text joins the message, inner
                // exception, stack trace and, in the fourth slot, the proxy URL, with line breaks
                // between parts.
                retorno.DescricaoRetorno = String.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", message, innerex, stack, url);
                return retorno;
            }
            finally
            {
                // Runs on success and after the catch has built its result, so the proxy is
                // disposed whatever the outcome.
                drateVioVirtual2.Dispose();
            }
        }

        //ConsultarDocumentoEletronico
        public string ConsultarDocumentoEletronico(string chaveAcessoWS, string chaveAcessoDocumento)
        {
            try
            {
                // ToString is applied to the proxy result; if the proxy returns null, the
                // NullReferenceException is caught below and the method returns null.
                return this.drateVioVirtual2.ConsultarDocumentoEletronico(chaveAcessoWS, chaveAcessoDocumento).ToString();
            }
            catch (Exception ex)
            {
                // Only logs; control then passes the finally block and reaches return null.
                Logger.Logger.error(this.ToString(), ex);
            }
            finally
            {
                drateVioVirtual2.Dispose();
            }
            // Reached only when the call threw, so null means failure to the caller.
            return null;
        }

        //ConsultarDocumentoEletronicoTerceiro
        public string ConsultarDocumentoEletronicoTerceiro(string chaveAcessoWS, int grupo, int empresa, int filial, int unidade, string chaveAcessoDocumento)
        {
            try
            {
                // Forwards the organisational ids and the document key; the string result follows
                // the same null-on-failure rule as ConsultarDocumentoEletronico.
                return this.drateVioVirtual2.ConsultarDocumentoEletronicoTerceiro(chaveAcessoWS, grupo, empresa, filial, unidade, chaveAcessoDocumento).ToString();
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }
            finally
            {
                drateVioVirtual2.Dispose();
            }
            return null;
        }

        //ConsultarNFeDestinatario
        public ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples ConsultarNFeDestinatario(int grupo, int empresa, int filial, int unidade)
        {
            try
            {
                // The proxy result is returned as is; unlike ConsultarStatusServico, a failure
                // here yields null rather than a result object with CodigoRetorno false.
                return this.drateVioVirtual2.ConsultarNFeDestinatario(grupo, empresa, filial, unidade);
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }
            finally
            {
                drateVioVirtual2.Dispose();
            }
            return null;
        }

        //ConsultarStatusServico
        public ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples ConsultarStatusServico(string chaveAcessoWS, int tipoDocumento, int grupo, int empresa, int filial, int unidade)
        {
            // Same error pattern as CancelamentoDocumentoEletronico: a pre-built result receives
            // CodigoRetorno false and the composed error text.
            ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples retorno = new ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples();
            try
            {
                retorno = this.drateVioVirtual2.ConsultarStatusServico(chaveAcessoWS, tipoDocumento, grupo, empresa, filial, unidade);

                // On success the proxy's own result is returned, and the finally block still
                // disposes the proxy before control reaches the caller.
                return retorno;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                string message = ex.Message == null ? "" : ex.Message.ToString();
                string innerex = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string stack = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string url = (drateVioVirtual2.Url == null ? "" : drateVioVirtual2.Url);
                retorno.CodigoRetorno = false;
                retorno.DescricaoRetorno = String.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", message, innerex, stack, url);
                return retorno;
            }
            finally
            {
                drateVioVirtual2.Dispose();
            }
        }

        //ConsultarStatusServicoVirtualContigencia
        public ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples ConsultarStatusServicoVirtualContigencia(string chaveAcessoWS, int tipoDocumento, int grupo, int empresa, int filial, int unidade, string servicoVirtualContingencia)
        {
            // Follows the CancelamentoDocumentoEletronico error pattern;
            // servicoVirtualContingencia is passed through as text with no checks here.
            ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples retorno = new ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples();
            try
            {
                retorno = this.drateVioVirtual2.ConsultarStatusServicoVirtualContigencia(chaveAcessoWS, tipoDocumento, grupo, empresa, filial, unidade, servicoVirtualContingencia);

                return retorno;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                string message = ex.Message == null ? "" : ex.Message.ToString();
                string innerex = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string stack = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string url = (drateVioVirtual2.Url == null ? "" : drateVioVirtual2.Url);
                retorno.CodigoRetorno = false;
                retorno.DescricaoRetorno = String.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", message, innerex, stack, url);
                return retorno;
            }
            finally
            {
                drateVioVirtual2.Dispose();
            }
        }

        //DownloadNFeDestinatario
        public ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples DownloadNFeDestinatario(int grupo, int empresa, int filial, int usuarioMark)
        {
            try
            {
                // usuarioMark is forwarded as given; failures are logged and turn into a null
                // return.
                return this.drateVioVirtual2.DownloadNFeDestinatario(grupo, empresa, filial, usuarioMark);
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }
            finally
            {
                drateVioVirtual2.Dispose();
            }
            return null;
        }

        //DownloadNFeDestinatarioSeq
        public ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples DownloadNFeDestinatarioSeq(int grupo, int empresa, int filial, int sequencia)
        {
            try
            {
                // Differs from DownloadNFeDestinatario only in passing sequencia in place of
                // usuarioMark; it also returns null on failure.
                return this.drateVioVirtual2.DownloadNFeDestinatarioSeq(grupo, empresa, filial, sequencia);
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }
            finally
            {
                drateVioVirtual2.Dispose();
            }
            return null;
        }

        //DownloadNFeDistribuicaoDFe
        public ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples DownloadNFeDistribuicaoDFe(int grupo, int empresa, int filial, string chaveAcesso)
        {
            // Pre-built so a failure returns an object with CodigoRetorno false instead of null,
            // unlike the two DownloadNFeDestinatario methods above.
            ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples retorno = new ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples();
            try
            {
                retorno = this.drateVioVirtual2.DownloadNFeDistribuicaoDFe(grupo, empresa, filial, chaveAcesso);

                return retorno;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                string message = ex.Message == null ? "" : ex.Message.ToString();
                string innerex = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string stack = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string url = (drateVioVirtual2.Url == null ? "" : drateVioVirtual2.Url);
                retorno.CodigoRetorno = false;
                retorno.DescricaoRetorno = String.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", message, innerex, stack, url);
                return retorno;
            }
            finally
            {
                drateVioVirtual2.Dispose();
            }
        }

        //EnviarEventoCCe
        public ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2 EnviarEventoCCe(int grupo, int empresa, string uf, long numeroLote)
        {
            try
            {
                // Returns the richer RetornoDrateVioVirtual2 type, but on failure yields null
                // rather than a filled result.
                return this.drateVioVirtual2.EnviarEventoCCe(grupo, empresa, uf, numeroLote);
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }
            finally
            {
                drateVioVirtual2.Dispose();
            }
            return null;
        }

        //EnviarLoteDocumentoEletronicoLote
        public ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2 EnviarLoteDocumentoEletronicoLote(string chaveAcessoWS, int grupo, int empresa, string UF, int tipoDocumento, long numeroLote)
        {
            // Pre-built so the catch can report failure through this type's SituacaoProcessamento
            // and Mensagem fields.
            ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2 retorno = new ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2();
            try
            {
                retorno = this.drateVioVirtual2.EnviarLoteDocumentoEletronicoLote(chaveAcessoWS, grupo, empresa, UF, tipoDocumento, numeroLote);

                return retorno;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                string message = ex.Message == null ? "" : ex.Message.ToString();
                string innerex = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string stack = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string url = (drateVioVirtual2.Url == null ? "" : drateVioVirtual2.Url);
                // Failure is marked through SituacaoProcessamento, set to Item2 here, with the
                // composed error text in Mensagem.
                retorno.SituacaoProcessamento = ObroMex.DrateVioVirtual2.SituacaoProcessamento.Item2;
                retorno.Mensagem = String.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", message, innerex, stack, url);
                // Returned to the caller instead of rethrowing, so the exception never leaves this
                // method.
                return retorno;
            }
            finally
            {
                drateVioVirtual2.Dispose();
            }
        }

        //ExportXml
        public string ExportXml(string chaveAcessoWS, int tipoDocumento, string chaveAcessoDocumento)
        {
            try
            {
                // The XML text comes straight from the proxy; null signals that the call threw.
                return this.drateVioVirtual2.ExportXml(chaveAcessoWS, tipoDocumento, chaveAcessoDocumento);
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }
            finally
            {
                drateVioVirtual2.Dispose();
            }
            return null;
        }

        //ExportXmlCancelamento
        public string ExportXmlCancelamento(string chaveAcessoWS, int tipoDocumento, string chaveAcessoDocumento)
        {
            try
            {
                // Forwards the same three arguments as ExportXml to the proxy's
                // ExportXmlCancelamento; null on failure.
                return this.drateVioVirtual2.ExportXmlCancelamento(chaveAcessoWS, tipoDocumento, chaveAcessoDocumento);
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }
            finally
            {
                drateVioVirtual2.Dispose();
            }
            return null;
        }

        //ExportXmlDynamic
        public string ExportXmlDynamic(int finalidade, int tipoDocumento, int grupo, int empresa, int filial, int unidade, string cnpjCpfCodigo, string dtEmissao, int diferenciadorNumero, int serie, int numeroSequencia)
        {
            try
            {
                // All eleven values are forwarded unchanged; dtEmissao stays a string and is
                // neither parsed nor validated here.
                return this.drateVioVirtual2.ExportXmlDynamic(finalidade, tipoDocumento, grupo, empresa, filial, unidade, cnpjCpfCodigo, dtEmissao, diferenciadorNumero, serie, numeroSequencia);
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }
            finally
            {
                drateVioVirtual2.Dispose();
            }
            return null;
        }

        //InutilizarDocumento
        public ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples InutilizarDocumento(string chaveAcessoWS, int tipoDocumento, string chaveAcesso, string justificativa)
        {
            // Follows the CancelamentoDocumentoEletronico pattern: on failure the caller gets
            // CodigoRetorno false and the composed error text.
            ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples retorno = new ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples();
            try
            {
                retorno = this.drateVioVirtual2.InutilizarDocumento(chaveAcessoWS, tipoDocumento, chaveAcesso, justificativa);

                return retorno;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                string message = ex.Message == null ? "" : ex.Message.ToString();
                string innerex = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string stack = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string url = (drateVioVirtual2.Url == null ? "" : drateVioVirtual2.Url);
                retorno.CodigoRetorno = false;
                retorno.DescricaoRetorno = String.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", message, innerex, stack, url);
                return retorno;
            }
            finally
            {
                drateVioVirtual2.Dispose();
            }
        }

        //InutilizarFaixa
        public ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples InutilizarFaixa(string chaveAcessoWS, int tipoDocumento, int grupo, int empresa, int filial, int unidade, int serie, int codigoUsuario, int ano, int numeroInicial, int numeroFinal, string justificativa)
        {
            ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples retorno = new ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples();
            try
            {
                // numeroInicial, numeroFinal, ano and serie go to the proxy as given; this wrapper
                // does not check that the range is ordered or non-empty.
                retorno = this.drateVioVirtual2.InutilizarFaixa(chaveAcessoWS, tipoDocumento, grupo, empresa, filial, unidade, serie, codigoUsuario, ano, numeroInicial, numeroFinal, justificativa);

                return retorno;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                string message = ex.Message == null ? "" : ex.Message.ToString();
                string innerex = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string stack = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string url = (drateVioVirtual2.Url == null ? "" : drateVioVirtual2.Url);
                retorno.CodigoRetorno = false;
                retorno.DescricaoRetorno = String.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", message, innerex, stack, url);
                return retorno;
            }
            finally
            {
                drateVioVirtual2.Dispose();
            }
        }

        //InutilizarLote
        public List<ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples> InutilizarLote(string chaveAcessoWS, int tipoDocumento, int grupo, int empresa, string UF, long numeroLote, string justificativa)
        {
            try
            {
                // The proxy result is copied into a new List with ToList; a null result makes
                // ToList throw ArgumentNullException, which the catch turns into a logged null
                // return.
                return this.drateVioVirtual2.InutilizarLote(chaveAcessoWS, tipoDocumento, grupo, empresa, UF, numeroLote, justificativa).ToList();
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }
            finally
            {
                drateVioVirtual2.Dispose();
            }
            // Null here means the whole lot call failed; no partial list is ever returned.
            return null;
        }

        //RetornoRecepcaoDocumentoEletronicoLote
        public ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2 RetornoRecepcaoDocumentoEletronicoLote(string chaveAcessoWS, int tipoDocumento, int grupo, int empresa, int filial, int unidade, long numeroRecibo)
        {
            // Pre-built so the catch can fill SituacaoProcessamento and Mensagem, as in
            // EnviarLoteDocumentoEletronicoLote.
            ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2 retorno = new ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2();
            try
            {
                retorno = this.drateVioVirtual2.RetornoRecepcaoDocumentoEletronicoLote(chaveAcessoWS, tipoDocumento, grupo, empresa, filial, unidade, numeroRecibo);

                return retorno;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                string message = ex.Message == null ? "" : ex.Message.ToString();
                string innerex = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string stack = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string url = (drateVioVirtual2.Url == null ? "" : drateVioVirtual2.Url);
                // The failure value here is Item3, not the Item2 used by
                // EnviarLoteDocumentoEletronicoLote, so one failure check does not cover both
                // methods.
                retorno.SituacaoProcessamento = ObroMex.DrateVioVirtual2.SituacaoProcessamento.Item3;
                retorno.Mensagem = String.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", message, innerex, stack, url);
                // Like every catch in this class, it returns instead of rethrowing, so callers see
                // only the result object.
                return retorno;
            }
            finally
            {
                drateVioVirtual2.Dispose();
            }
        }

        //SincronizarDocumentoEletronico
        public ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples SincronizarDocumentoEletronico(string chaveAcessoWS, string chaveAcessoDocumento)
        {
            // Follows the CancelamentoDocumentoEletronico error pattern, with only the two access
            // keys as input.
            ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples retorno = new ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples();
            try
            {
                retorno = this.drateVioVirtual2.SincronizarDocumentoEletronico(chaveAcessoWS, chaveAcessoDocumento);

                return retorno;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                string message = ex.Message == null ? "" : ex.Message.ToString();
                string innerex = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string stack = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string url = (drateVioVirtual2.Url == null ? "" : drateVioVirtual2.Url);
                retorno.CodigoRetorno = false;
                retorno.DescricaoRetorno = String.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", message, innerex, stack, url);
                return retorno;
            }
            finally
            {
                drateVioVirtual2.Dispose();
            }
        }

        //SincronizarEventos
        public ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples SincronizarEventos(string chaveAcessoWS, string chaveAcessoDocumento)
        {
            // Same inputs and error pattern as SincronizarDocumentoEletronico, but calls the
            // proxy's SincronizarEventos.
            ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples retorno = new ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples();
            try
            {
                retorno = this.drateVioVirtual2.SincronizarEventos(chaveAcessoWS, chaveAcessoDocumento);

                return retorno;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                string message = ex.Message == null ? "" : ex.Message.ToString();
                string innerex = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string stack = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                string url = (drateVioVirtual2.Url == null ? "" : drateVioVirtual2.Url);
                retorno.CodigoRetorno = false;
                retorno.DescricaoRetorno = String.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", message, innerex, stack, url);
                return retorno;
            }
            finally
            {
                drateVioVirtual2.Dispose();
            }
        }

        //Versao
        public string Versao()
        {
            try
            {
                // Returns the proxy's text unchanged; if the remote call fails, the method returns
                // null after logging.
                return this.drateVioVirtual2.Versao();
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }
            finally
            {
                drateVioVirtual2.Dispose();
            }
            return null;
        }
    }
}
