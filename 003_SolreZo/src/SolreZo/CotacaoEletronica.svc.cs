/*
 * Exposes electronic quotation operations: send, consult, approve, close, register or update a
 * portal buyer user, and mark an order delivered. Each parses its string arguments and calls a new
 * ObroMex.EDIWS.CotacaoEletronica.CotacaoEletronica. Group and company parse as int; quotation,
 * proposal and user ids parse as long. Every operation logs any exception, parse failures
 * included, and returns null. A bad argument and a downstream error therefore look the same in the
 * reply.
 */
using ObroMex.WS.CotacaoEletronica;
using Logger;
using System;
using System.ServiceModel.Web;

namespace SolreZo
{
    public class CotacaoEletronica : ICotacaoEletronica
    {
        /// <summary>
        /// For example, "1", "2", "1500" calls EnviarCotacaoEletronica(1, 2, 1500L). An argument
        /// such as "abc" throws FormatException, which is logged, and null is returned.
        /// </summary>
        public RetornoWSCotacaoEletronico EnviarCotacaoEletronica(string pGrupo, string pEmpresa, string pIDCotacaoEletronica)
        {
            RetornoWSCotacaoEletronico result = null;
            try
            {
                result = new ObroMex.EDIWS.CotacaoEletronica.CotacaoEletronica().EnviarCotacaoEletronica(Int32.Parse(pGrupo), Int32.Parse(pEmpresa), long.Parse(pIDCotacaoEletronica));
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        public RetornoWSCotacaoEletronico ConsultarCotacaoEletronica(string pGrupo, string pEmpresa, string pIDCotacaoEletronica)
        {
            RetornoWSCotacaoEletronico result = null;
            try
            {
                result = new ObroMex.EDIWS.CotacaoEletronica.CotacaoEletronica().ConsultarCotacaoEletronica(Int32.Parse(pGrupo), Int32.Parse(pEmpresa), long.Parse(pIDCotacaoEletronica));
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        /// <summary>
        /// Needs both the quotation id and the proposal id, and each must parse as long.
        /// </summary>
        public RetornoWSCotacaoEletronico AprovarCotacaoEletronica(string pGrupo, string pEmpresa, string pIDCotacaoEletronica, string pIDPropostaCotacaoEletronica)
        {
            RetornoWSCotacaoEletronico result = null;
            try
            {
                result = new ObroMex.EDIWS.CotacaoEletronica.CotacaoEletronica().AprovarCotacaoEletronica(Int32.Parse(pGrupo), Int32.Parse(pEmpresa), long.Parse(pIDCotacaoEletronica), long.Parse(pIDPropostaCotacaoEletronica));
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        public RetornoWSCotacaoEletronico FecharCotacaoEletronica(string pGrupo, string pEmpresa, string pIDCotacaoEletronica)
        {
            RetornoWSCotacaoEletronico result = null;
            try
            {
                result = new ObroMex.EDIWS.CotacaoEletronica.CotacaoEletronica().FecharCotacaoEletronica(Int32.Parse(pGrupo), Int32.Parse(pEmpresa), long.Parse(pIDCotacaoEletronica));
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        /// <summary>
        /// Returns RetornoWSUsuarioPortal rather than the quotation reply type used by the other
        /// operations. Its third argument is the buyer user id.
        /// </summary>
        public RetornoWSUsuarioPortal CadastrarAtualizarUsuarioPortal(string pGrupo, string pEmpresa, string pIDUsuarioCompradorPortal)
        {
            RetornoWSUsuarioPortal result = null;
            try
            {
                result = new ObroMex.EDIWS.CotacaoEletronica.CotacaoEletronica().CadastrarAtualizarUsuarioPortal(Int32.Parse(pGrupo), Int32.Parse(pEmpresa), long.Parse(pIDUsuarioCompradorPortal));
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }

        /// <summary>
        /// Identifies the order by proposal id alone, without a quotation id.
        /// </summary>
        public RetornoWSCotacaoEletronico AtualizarPedidoParaEntregue(string pGrupo, string pEmpresa, string pIDPropostaCotacaoEletronica)
        {
            RetornoWSCotacaoEletronico result = null;
            try
            {
                result = new ObroMex.EDIWS.CotacaoEletronica.CotacaoEletronica().AtualizarPedidoParaEntregue(Int32.Parse(pGrupo), Int32.Parse(pEmpresa), long.Parse(pIDPropostaCotacaoEletronica));
            }
            catch (Exception e)
            {
                Logger.Logger.error(this.ToString(), e);
            }

            return result;
        }
    }
}
