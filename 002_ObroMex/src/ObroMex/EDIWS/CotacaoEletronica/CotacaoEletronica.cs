/*
 * Gives the rest of the program a thin client for the electronic quotation service, with one proxy
 * configured once in the constructor and shared by all six methods. Each method forwards its
 * grupo, empresa and id arguments unchanged and returns the service's result as is. On an
 * exception it logs the error and returns a fresh result object. That object's situation field is
 * set to Item2, and its message is built from the exception text and the endpoint URL, so callers
 * inspect the returned result instead of catching.
 */
using ObroMex.WS.CotacaoEletronica;
using System;
using System.Web.Services;

namespace ObroMex.EDIWS.CotacaoEletronica
{
    public class CotacaoEletronica
    {
        /// <summary>
        /// This single proxy is reused by every call on this instance; its Url and Timeout are
        /// fixed in the constructor and read back when building error messages.
        /// </summary>
        private ObroMex.WS.CotacaoEletronica.CotacaoEletronica WsCotacaoEletronica;

        public CotacaoEletronica()
        {
            WsCotacaoEletronica = new ObroMex.WS.CotacaoEletronica.CotacaoEletronica();
            // If the URLEDIWS lookup yields null, C# string concatenation treats it as empty and
            // the URL becomes just the page name.
            WsCotacaoEletronica.Url = Logger.Logger.buscaParametro("URLEDIWS") + "/CotacaoEletronica.asmx";
            // A timeout of 600000 milliseconds lets a call run for up to ten minutes before the
            // proxy abandons it.
            WsCotacaoEletronica.Timeout = 600000;
        }
        /// <summary>
        /// Sends the quotation identified by pIDCotacaoEletronica; the result comes straight from
        /// the service, and this method builds its own result only on an exception.
        /// </summary>
        public ObroMex.WS.CotacaoEletronica.RetornoWSCotacaoEletronico EnviarCotacaoEletronica(Int32 pGrupo, Int32 pEmpresa, Int64 pIDCotacaoEletronica)
        {
            ObroMex.WS.CotacaoEletronica.RetornoWSCotacaoEletronico ret = new ObroMex.WS.CotacaoEletronica.RetornoWSCotacaoEletronico();

            try
            {
                ret = WsCotacaoEletronica.EnviarCotacaoEletronica(pGrupo, pEmpresa, pIDCotacaoEletronica);
                return ret;
            }
            catch (Exception ex)
            {
                // this.ToString() is the default object ToString here, the full type name, and
                // serves as the log source.
                Logger.Logger.error(this.ToString(), ex);
                // Each part is null-checked separately, so a missing part becomes an empty
                // segment; e.g. an exception without InnerException yields "InnerException: ;" in
                // the text.
                var Message = ex.Message == null ? "" : ex.Message.ToString();
                var InnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                var StackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                var UrlWS = WsCotacaoEletronica.Url == null ? "" : WsCotacaoEletronica.Url.ToString();

                // ret is still the object created at the top, since the assignment inside try
                // never completed; only SituacaoEnvio and Mensagem are filled, and other fields
                // keep their defaults.
                ret.SituacaoEnvio = ObroMex.WS.CotacaoEletronica.SituacaoEnvio.Item2;
                ret.Mensagem = String.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", Message, InnerException, StackTrace, UrlWS);

                return ret;
            }
        }

        /// <summary>
        /// Queries a quotation by id, with the same pass-through behaviour and Item2 error result
        /// as the send method.
        /// </summary>
        public ObroMex.WS.CotacaoEletronica.RetornoWSCotacaoEletronico ConsultarCotacaoEletronica(Int32 pGrupo, Int32 pEmpresa, Int64 pIDCotacaoEletronica)
        {
            ObroMex.WS.CotacaoEletronica.RetornoWSCotacaoEletronico ret = new ObroMex.WS.CotacaoEletronica.RetornoWSCotacaoEletronico();

            try
            {
                ret = WsCotacaoEletronica.ConsultarCotacaoEletronica(pGrupo, pEmpresa, pIDCotacaoEletronica);
                return ret;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                var Message = ex.Message == null ? "" : ex.Message.ToString();
                var InnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                var StackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                var UrlWS = WsCotacaoEletronica.Url == null ? "" : WsCotacaoEletronica.Url.ToString();

                ret.SituacaoEnvio = ObroMex.WS.CotacaoEletronica.SituacaoEnvio.Item2;
                ret.Mensagem = String.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", Message, InnerException, StackTrace, UrlWS);

                return ret;
            }
        }

        /// <summary>
        /// Both the quotation id and the proposal id are forwarded as given; no local check ties
        /// the proposal to the quotation.
        /// </summary>
        public ObroMex.WS.CotacaoEletronica.RetornoWSCotacaoEletronico AprovarCotacaoEletronica(Int32 pGrupo, Int32 pEmpresa, Int64 pIDCotacaoEletronica, Int64 pIDPropostaCotacaoEletronica)
        {
            ObroMex.WS.CotacaoEletronica.RetornoWSCotacaoEletronico ret = new ObroMex.WS.CotacaoEletronica.RetornoWSCotacaoEletronico();

            try
            {
                ret = WsCotacaoEletronica.AprovarCotacaoEletronica(pGrupo, pEmpresa, pIDCotacaoEletronica, pIDPropostaCotacaoEletronica);
                return ret;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                var Message = ex.Message == null ? "" : ex.Message.ToString();
                var InnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                var StackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                var UrlWS = WsCotacaoEletronica.Url == null ? "" : WsCotacaoEletronica.Url.ToString();

                ret.SituacaoEnvio = ObroMex.WS.CotacaoEletronica.SituacaoEnvio.Item2;
                ret.Mensagem = String.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", Message, InnerException, StackTrace, UrlWS);

                return ret;
            }
        }

        /// <summary>
        /// Closes a quotation by id, following the shared pattern and returning Item2 plus the
        /// formatted message on any exception.
        /// </summary>
        public ObroMex.WS.CotacaoEletronica.RetornoWSCotacaoEletronico FecharCotacaoEletronica(Int32 pGrupo, Int32 pEmpresa, Int64 pIDCotacaoEletronica)
        {
            ObroMex.WS.CotacaoEletronica.RetornoWSCotacaoEletronico ret = new ObroMex.WS.CotacaoEletronica.RetornoWSCotacaoEletronico();

            try
            {
                ret = WsCotacaoEletronica.FecharCotacaoEletronica(pGrupo, pEmpresa, pIDCotacaoEletronica);
                return ret;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                var Message = ex.Message == null ? "" : ex.Message.ToString();
                var InnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                var StackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                var UrlWS = WsCotacaoEletronica.Url == null ? "" : WsCotacaoEletronica.Url.ToString();

                ret.SituacaoEnvio = ObroMex.WS.CotacaoEletronica.SituacaoEnvio.Item2;
                ret.Mensagem = String.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", Message, InnerException, StackTrace, UrlWS);

                return ret;
            }
        }
        /// <summary>
        /// Returns RetornoWSUsuarioPortal, a separate result type from the other methods, but fills
        /// it the same way on failure: SituacaoEnvio is set to Item2 and Mensagem to the details.
        /// The portal buyer user id is forwarded unchanged.
        /// </summary>
        public ObroMex.WS.CotacaoEletronica.RetornoWSUsuarioPortal CadastrarAtualizarUsuarioPortal(Int32 pGrupo, Int32 pEmpresa, Int64 pIDUsuarioCompradorPortal)
        {
            ObroMex.WS.CotacaoEletronica.RetornoWSUsuarioPortal ret = new ObroMex.WS.CotacaoEletronica.RetornoWSUsuarioPortal();

            try
            {
                ret = WsCotacaoEletronica.CadastrarAtualizarUsuarioPortal(pGrupo, pEmpresa, pIDUsuarioCompradorPortal);
                return ret;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                var Message = ex.Message == null ? "" : ex.Message.ToString();
                var InnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                var StackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                var UrlWS = WsCotacaoEletronica.Url == null ? "" : WsCotacaoEletronica.Url.ToString();

                ret.SituacaoEnvio = ObroMex.WS.CotacaoEletronica.SituacaoEnvio.Item2;
                ret.Mensagem = String.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", Message, InnerException, StackTrace, UrlWS);

                return ret;
            }
        }

        /// <summary>
        /// Takes a proposal id rather than a quotation id, the same kind of id that
        /// AprovarCotacaoEletronica receives as its fourth argument.
        /// </summary>
        public ObroMex.WS.CotacaoEletronica.RetornoWSCotacaoEletronico AtualizarPedidoParaEntregue(Int32 pGrupo, Int32 pEmpresa, Int64 pIDPropostaCotacaoEletronica)
        {
            ObroMex.WS.CotacaoEletronica.RetornoWSCotacaoEletronico ret = new ObroMex.WS.CotacaoEletronica.RetornoWSCotacaoEletronico();

            try
            {
                ret = WsCotacaoEletronica.AtualizarPedidoParaEntregue(pGrupo, pEmpresa, pIDPropostaCotacaoEletronica);
                return ret;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                var Message = ex.Message == null ? "" : ex.Message.ToString();
                var InnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                var StackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                var UrlWS = WsCotacaoEletronica.Url == null ? "" : WsCotacaoEletronica.Url.ToString();

                ret.SituacaoEnvio = ObroMex.WS.CotacaoEletronica.SituacaoEnvio.Item2;
                // The message packs Message, InnerException, StackTrace and the proxy URL,
                // separated by semicolons and CRLF; it can run long because the inner exception's
                // ToString includes its own stack trace.
                ret.Mensagem = String.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", Message, InnerException, StackTrace, UrlWS);

                return ret;
            }
        }
    }
}
