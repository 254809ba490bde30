/*
 * Declares the toll-voucher REST contract. Every operation is a GET whose URI template path
 * segments map by name to string parameters. Most calls identify one voucher by the six-part key
 * pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia and pSequencia and return
 * RetornoValePedagio. The two import calls take only group and company, and the tag lookup returns
 * a separate RetornoWSTag type.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace SolreZo
{
    [ServiceContract]
    public interface IValePedagio
    {
        /// <summary>
        /// Transmitir, Liberar, Sincronizar and Cancelar share the same six-segment shape. Only the
        /// literal first segment selects the operation, so a misspelled one matches no template.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "Transmitir/{pGrupo}/{pEmpresa}/{pFilial}/{pUnidade}/{pDiferenciadorSequencia}/{pSequencia}")]
        ObroMex.ValePedagio.RetornoValePedagio Transmitir(string pGrupo, string pEmpresa, string pFilial, string pUnidade, string pDiferenciadorSequencia, string pSequencia);

        /// <summary>
        /// Each segment arrives as a string. pDiferenciadorSequencia and pSequencia keep any
        /// leading zeros and are parsed, if at all, by the implementation.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "Liberar/{pGrupo}/{pEmpresa}/{pFilial}/{pUnidade}/{pDiferenciadorSequencia}/{pSequencia}")]
        ObroMex.ValePedagio.RetornoValePedagio Liberar(string pGrupo, string pEmpresa, string pFilial, string pUnidade, string pDiferenciadorSequencia, string pSequencia);

        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "Sincronizar/{pGrupo}/{pEmpresa}/{pFilial}/{pUnidade}/{pDiferenciadorSequencia}/{pSequencia}")]
        ObroMex.ValePedagio.RetornoValePedagio Sincronizar(string pGrupo, string pEmpresa, string pFilial, string pUnidade, string pDiferenciadorSequencia, string pSequencia);

        /// <summary>
        /// Cancelar uses the same key as Transmitir. The contract itself enforces no order between
        /// these calls.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "Cancelar/{pGrupo}/{pEmpresa}/{pFilial}/{pUnidade}/{pDiferenciadorSequencia}/{pSequencia}")]
        ObroMex.ValePedagio.RetornoValePedagio Cancelar(string pGrupo, string pEmpresa, string pFilial, string pUnidade, string pDiferenciadorSequencia, string pSequencia);

        /// <summary>
        /// The import calls are keyed only by group and company, with no branch, unit or sequence.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "ImportarExtrato/{pGrupo}/{pEmpresa}")]
        ObroMex.ValePedagio.RetornoValePedagio ImportarExtrato(string pGrupo, string pEmpresa);

        /// <summary>
        /// Same two-segment key as ImportarExtrato; only the literal first segment differs.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "ImportarPracaPedagio/{pGrupo}/{pEmpresa}")]
        ObroMex.ValePedagio.RetornoValePedagio ImportarPracaPedagio(string pGrupo, string pEmpresa);

        #region CERTIFICADO VALE PEDÁGIO
        /// <summary>
        /// Consultar Certificado Vale Pedágio
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "ConsultarCartao/{pGrupo}/{pEmpresa}/{pFilial}/{pUnidade}/{pDiferenciadorSequencia}/{pSequencia}")]
        ObroMex.ValePedagio.RetornoValePedagio ConsultarCartao(string pGrupo, string pEmpresa, string pFilial, string pUnidade, string pDiferenciadorSequencia, string pSequencia);

        /// <summary>
        /// Inclui ou Atualiza Certificado Vale Pedágio
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "IncluirAtualizarCartao/{pGrupo}/{pEmpresa}/{pFilial}/{pUnidade}/{pDiferenciadorSequencia}/{pSequencia}")]
        ObroMex.ValePedagio.RetornoValePedagio IncluirAtualizarCartao(string pGrupo, string pEmpresa, string pFilial, string pUnidade, string pDiferenciadorSequencia, string pSequencia);
        #endregion

        /// <summary>
        /// Busca Valor do Vale Pedágio
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "BuscarValorValePedagio/{pGrupo}/{pEmpresa}/{pFilial}/{pUnidade}/{pDiferenciadorSequencia}/{pSequencia}")]
        ObroMex.ValePedagio.RetornoValePedagio BuscarValorValePedagio(string pGrupo, string pEmpresa, string pFilial, string pUnidade, string pDiferenciadorSequencia, string pSequencia);

        
        /// <summary>
        /// The tag lookup drops the voucher key and instead takes a tag number, a plate, a payee
        /// code and an administrator. Its result is fully qualified as
        /// ObroMex.ValePedagio.RetornoWSTag.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "ConsultarTagPedagio/{pGrupo}/{pEmpresa}/{pNumeroTag}/{pPlaca}/{pCodigoCadastroFavorecido}/{pAdministradora}")]
        ObroMex.ValePedagio.RetornoWSTag ConsultarTagPedagio(string pGrupo, string pEmpresa, string pNumeroTag, string pPlaca, string pCodigoCadastroFavorecido, string pAdministradora);

        /// <summary>
        /// Pagar Vale Pedágio
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "PagarPedagio/{pGrupo}/{pEmpresa}/{pFilial}/{pUnidade}/{pDiferenciadorSequencia}/{pSequencia}")]
        ObroMex.ValePedagio.RetornoValePedagio PagarPedagio(string pGrupo, string pEmpresa, string pFilial, string pUnidade, string pDiferenciadorSequencia, string pSequencia);
    }
}
