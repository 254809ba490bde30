/*
 * Forwards three EFD-Reinf operations (lot processing, declaration submission and the
 * closing-return query) to a remote SOAP proxy, and turns any exception into a failed result
 * instead of letting it escape. The constructor builds one proxy per instance, and every method
 * reuses it through the eFDReinf field, so the URL and timeout set there govern all calls. Each
 * method follows the same pattern: it calls the proxy method of the same name with the arguments
 * unchanged and returns that result. On failure it logs the exception and returns a fresh result
 * with sucesso false and the error details in mensagem.
 */
using EFDService;
using Model.Manutencao;
using System;
using System.Web;
using System.Web.Services;

namespace ObroMex.EFD
{
    /// <summary>
    /// Eventos do REINF
    /// </summary>
    public class Reinf
    {
        /// <summary>
        /// Proxy shared by all three methods; it is assigned only in the constructor, so every
        /// instance has one before any method runs.
        /// </summary>
        ObroMex.EFDReinf.EFDReinf eFDReinf;
        public Reinf()
        {
            eFDReinf = new EFDReinf.EFDReinf();
            // The endpoint is the base address configured under the key URLEDIWS with
            // "/EFDReinf.asmx" appended, so a configured value that already ends in a slash yields
            // a doubled slash in the path.
            eFDReinf.Url = Logger.Logger.buscaParametro("URLEDIWS") + "/EFDReinf.asmx";
            // The timeout is in milliseconds: 600000 ms is ten minutes. A call running longer
            // throws, and the catch blocks below turn it into a failed result.
            eFDReinf.Timeout = 600000;
        }

        /// <summary>
        /// Ecentos do EFD Reinf
        /// </summary>
        /// <param name="chaveAcessoWS"></param>
        /// <param name="grupo"></param>
        /// <param name="empresa"></param>
        /// <param name="uf"></param>
        /// <param name="tipoDocumento"></param>
        /// <param name="numeroLote"></param>
        /// <param name="codigoUsuario"></param>
        /// <returns></returns>
        public EFDReinf.RetornoWSDrateVio ProcessaLoteReinf(String chaveAcessoWS, int grupo, int empresa, String uf,
            int tipoDocumento, long numeroLote, long codigoUsuario)
        {
            // Created up front so the catch block has an object to fill; on success it is replaced
            // by the proxy's own result.
            EFDReinf.RetornoWSDrateVio lRetorno = new EFDReinf.RetornoWSDrateVio();
            try
            {
                lRetorno = eFDReinf.ProcessaLoteReinf(chaveAcessoWS, grupo, empresa, uf, tipoDocumento, numeroLote, codigoUsuario);
                return lRetorno;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(ToString(), ex);
                // Each piece of the exception is read null-safely so that building the message
                // cannot itself throw; a missing part becomes an empty string.
                String lMessage = ex.Message == null ? "" : ex.Message.ToString();
                String lInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                String lStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                String lUrl = eFDReinf.Url == null ? "" : eFDReinf.Url;

                // Callers must check sucesso rather than catch exceptions. Failures come back as a
                // normal return value whose mensagem joins the message, inner exception, stack
                // trace and proxy URL.
                lRetorno.sucesso = false;
                lRetorno.mensagem = String.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}",
                        lMessage, lInnerException, lStackTrace, lUrl);
                return lRetorno;
            }

        }

        /// <summary>
        /// Enviar a declaração do REINF
        /// </summary>
        /// <param name="chaveAcessoWS"></param>
        /// <param name="grupo"></param>
        /// <param name="empresa"></param>
        /// <param name="idDeclaracao"></param>
        /// <param name="codigoUsuario"></param>
        /// <returns></returns>
        public EFDReinf.RetornoWSDrateVio ProcessaDeclaracaoReinf(String chaveAcessoWS, int grupo, int empresa,
            Int64 idDeclaracao, long codigoUsuario)
        {
            EFDReinf.RetornoWSDrateVio lRetorno = new EFDReinf.RetornoWSDrateVio();
            try
            {
                // Same wrapping as ProcessaLoteReinf, here identified by the declaration id
                // instead of a lot number and document type.
                lRetorno = eFDReinf.ProcessaDeclaracaoReinf(chaveAcessoWS, grupo, empresa, idDeclaracao, codigoUsuario);
                return lRetorno;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(ToString(), ex);
                String lMessage = ex.Message == null ? "" : ex.Message.ToString();
                String lInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                String lStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                String lUrl = eFDReinf.Url == null ? "" : eFDReinf.Url;

                lRetorno.sucesso = false;
                lRetorno.mensagem = String.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}",
                        lMessage, lInnerException, lStackTrace, lUrl);
                return lRetorno;
            }
        }
        /// <summary>
        /// Consultar o retorno do fechamento do REINF
        /// </summary>
        /// <param name="chaveAcessoWS"></param>
        /// <param name="grupo"></param>
        /// <param name="empresa"></param>
        /// <param name="idDeclaracao"></param>
        /// <param name="codigoUsuario"></param>
        /// <returns></returns>
        public EFDReinf.RetornoWSDrateVio ConsultaRetornoFechamento(String chaveAcessoWS, int grupo, int empresa,
            Int64 idDeclaracao, long codigoUsuario)
        {
            EFDReinf.RetornoWSDrateVio lRetorno = new EFDReinf.RetornoWSDrateVio();
            try
            {
                // Takes the same identifying arguments as ProcessaDeclaracaoReinf and returns the
                // remote result untouched.
                lRetorno = eFDReinf.ConsultaRetornoFechamento(chaveAcessoWS, grupo, empresa, idDeclaracao, codigoUsuario);
                return lRetorno;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(ToString(), ex);
                String lMessage = ex.Message == null ? "" : ex.Message.ToString();
                String lInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                String lStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                String lUrl = eFDReinf.Url == null ? "" : eFDReinf.Url;

                // The failure result is built exactly as in the other two methods, so callers can
                // handle all three the same way.
                lRetorno.sucesso = false;
                lRetorno.mensagem = String.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}",
                        lMessage, lInnerException, lStackTrace, lUrl);
                return lRetorno;
            }
        }
    }
}
