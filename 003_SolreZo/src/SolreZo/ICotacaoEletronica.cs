/*
 * Declares a WCF REST contract for electronic quotations. All six operations are GETs, and every
 * argument, including the quotation and proposal identifiers, is a string path segment after
 * pGrupo and pEmpresa, so no operation reads a request body. Five of them return
 * RetornoWSCotacaoEletronico; CadastrarAtualizarUsuarioPortal returns RetornoWSUsuarioPortal.
 */
using ObroMex.WS.CotacaoEletronica;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace SolreZo
{
    [ServiceContract]
    public interface ICotacaoEletronica
    {
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "EnviarCotacaoEletronica/{pGrupo}/{pEmpresa}/{pIDCotacaoEletronica}")]
        RetornoWSCotacaoEletronico EnviarCotacaoEletronica(string pGrupo, string pEmpresa, string pIDCotacaoEletronica);

        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "ConsultarCotacaoEletronica/{pGrupo}/{pEmpresa}/{pIDCotacaoEletronica}")]
        RetornoWSCotacaoEletronico ConsultarCotacaoEletronica(string pGrupo, string pEmpresa, string pIDCotacaoEletronica);

        /// <summary>
        /// This is the only operation that takes two identifiers, with the quotation before the
        /// proposal in the path. Segments are bound by name, so reordering the parameters in the
        /// signature alone would not change which segment each one receives.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "AprovarCotacaoEletronica/{pGrupo}/{pEmpresa}/{pIDCotacaoEletronica}/{pIDPropostaCotacaoEletronica}")]
        RetornoWSCotacaoEletronico AprovarCotacaoEletronica(string pGrupo, string pEmpresa, string pIDCotacaoEletronica, string pIDPropostaCotacaoEletronica);

        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "FecharCotacaoEletronica/{pGrupo}/{pEmpresa}/{pIDCotacaoEletronica}")]
        RetornoWSCotacaoEletronico FecharCotacaoEletronica(string pGrupo, string pEmpresa, string pIDCotacaoEletronica);

        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "CadastrarAtualizarUsuarioPortal/{pGrupo}/{pEmpresa}/{pIDUsuarioCompradorPortal}")]
        RetornoWSUsuarioPortal CadastrarAtualizarUsuarioPortal(string pGrupo, string pEmpresa, string pIDUsuarioCompradorPortal);

        /// <summary>
        /// Unlike the other quotation operations, this one is keyed by pIDPropostaCotacaoEletronica
        /// and not by the quotation identifier.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "AtualizarPedidoParaEntregue/{pGrupo}/{pEmpresa}/{pIDPropostaCotacaoEletronica}")]
        RetornoWSCotacaoEletronico AtualizarPedidoParaEntregue(string pGrupo, string pEmpresa, string pIDPropostaCotacaoEletronica);
    }
}
