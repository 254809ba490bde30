/*
 * Declares the WCF REST contract for freight-contract, installment, toll-route, toll-tag and RNTRC
 * operations. Every operation is a GET whose URI template segments map by name onto string
 * parameters. Every template begins with grupo and empresa, and the installment, route and RNTRC
 * calls add filial and unidade. Most operations return a single RetornoWSDrateVio and three return
 * a list of them. The route and RNTRC calls return RetornoWSRoterizacao, and the tag calls return
 * RetornoWSTag. No response format is set, so it comes from the endpoint's web behavior.
 */
using ObroMex.PEFWS;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace SolreZo
{
    [ServiceContract]
    public interface IPEF
    {
        /// <summary>
        /// Contract-level calls identify a contract by grupo, empresa and sequenciaPEF. The
        /// sequence stays a string because URI template path variables bind only to string
        /// parameters.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "EnviarContratoFrete/{grupo}/{empresa}/{sequenciaPEF}")]
        RetornoWSDrateVio EnviarContratoFrete(string grupo, string empresa, string sequenciaPEF);

        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "EnviarPagamentoAvulso/{grupo}/{empresa}/{sequenciaPEF}")]
        RetornoWSDrateVio EnviarPagamentoAvulso(string grupo, string empresa, string sequenciaPEF);

        /// <summary>
        /// The third segment is the issuing user rather than a sequence, and the call returns a
        /// list of RetornoWSDrateVio instead of a single one.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "EnviarContratosFretePendentes/{grupo}/{empresa}/{usuarioEmissor}")]
         List<RetornoWSDrateVio> EnviarContratosFretePendentes(string grupo, string empresa, string usuarioEmissor);

        /// <summary>
        /// motivoCancelamento is free text carried in the path, so the caller must URL-encode it.
        /// An unencoded slash splits it into extra segments, and the request no longer matches.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "CancelarContratoFrete/{grupo}/{empresa}/{sequenciaPEF}/{motivoCancelamento}")]
        RetornoWSDrateVio CancelarContratoFrete(string grupo, string empresa, string sequenciaPEF, string motivoCancelamento);

        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "ConsultarContratoFrete/{grupo}/{empresa}/{sequenciaPEF}")]
        RetornoWSDrateVio ConsultarContratoFrete(string grupo, string empresa, string sequenciaPEF);

        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "AtualizarContratoFrete/{grupo}/{empresa}/{sequenciaPEF}")]
        RetornoWSDrateVio AtualizarContratoFrete(string grupo, string empresa, string sequenciaPEF);

        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "EncerrarContratoFrete/{grupo}/{empresa}/{sequenciaPEF}")]
        RetornoWSDrateVio EncerrarContratoFrete(string grupo, string empresa, string sequenciaPEF);

        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "RetificarContratoFrete/{grupo}/{empresa}/{sequenciaPEF}")]
        RetornoWSDrateVio RetificarContratoFrete(string grupo, string empresa, string sequenciaPEF);

        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "AlterarValoresContratoFrete/{grupo}/{empresa}/{sequenciaPEF}")]
        RetornoWSDrateVio AlterarValoresContratoFrete(string grupo, string empresa, string sequenciaPEF);

        /// <summary>
        /// pDocumentoViagem is a fourth key segment. All four segments must be present for the
        /// template to match.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "ContratoFretePDF/{grupo}/{empresa}/{sequenciaPEF}/{pDocumentoViagem}")]
        RetornoWSDrateVio ContratoFretePDF(string grupo, string empresa, string sequenciaPEF, string pDocumentoViagem);

        /// <summary>
        /// Installment calls use a five-part key: grupo, empresa, filial, unidade and sequencia.
        /// Here situacaoParcela adds the new status as a sixth segment.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "AlterarSituacaoParcela/{grupo}/{empresa}/{filial}/{unidade}/{sequencia}/{situacaoParcela}")]
        RetornoWSDrateVio AlterarSituacaoParcela(string grupo, string empresa, string filial, string unidade, string sequencia, string situacaoParcela);

        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "PagarParcela/{grupo}/{empresa}/{filial}/{unidade}/{sequencia}")]
        RetornoWSDrateVio PagarParcela(string grupo, string empresa, string filial, string unidade, string sequencia);

        /// <summary>
        /// usuarioMark takes the place of the sequence. The call is keyed by a user rather than by
        /// one installment and returns a list.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "PagarParcelasMarcadas/{grupo}/{empresa}/{filial}/{unidade}/{usuarioMark}")]
        List<RetornoWSDrateVio> PagarParcelasMarcadas(string grupo, string empresa, string filial, string unidade, string usuarioMark);

        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "ConsultarSituacaoParcela/{grupo}/{empresa}/{filial}/{unidade}/{sequencia}")]
        RetornoWSDrateVio ConsultarSituacaoParcela(string grupo, string empresa, string filial, string unidade, string sequencia);

        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "AtualizarSituacaoParcela/{grupo}/{empresa}/{filial}/{unidade}/{sequencia}")]
        RetornoWSDrateVio AtualizarSituacaoParcela(string grupo, string empresa, string filial, string unidade, string sequencia);

        /// <summary>
        /// The template stops at unidade with no sequence, and the call returns a list of results.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "AtualizarSituacaoParacelasEmProcessamento/{grupo}/{empresa}/{filial}/{unidade}")]
        List<RetornoWSDrateVio> AtualizarSituacaoParacelasEmProcessamento(string grupo, string empresa, string filial, string unidade);

        #region IPEFRoterizacao
        /// <summary>
        /// Busca o valor do vale pedágio da rota
        /// </summary>
        /// <param name="idaVolta">S - Sim | N - Não</param>
        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "BuscarValorValePedagio/{grupo}/{empresa}/{filial}/{unidade}/{categoriaVeiculo}/{trajeto}/{idaVolta}/{caminho}/{administradora}")]
        RetornoWSRoterizacao BuscarValorValePedagio(string grupo, string empresa, string filial, string unidade, string categoriaVeiculo, string trajeto, string idaVolta, string caminho, string administradora);

        /// <summary>
        /// Inclui Roterizacao
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "IncluirRota/{grupo}/{empresa}/{filial}/{unidade}/{trajeto}/{administradora}")]
        RetornoWSRoterizacao IncluirRota(string grupo, string empresa, string filial, string unidade, string trajeto, string administradora);
        #endregion

        #region IPEFTag
        /// <summary>
        /// The tag lookup omits filial and unidade, unlike the adhesion call below. Both calls end
        /// with administradora.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "ConsultarTagPedagio/{grupo}/{empresa}/{numeroTAG}/{placa}/{codigoCadastroFavorecido}/{administradora}")]
        RetornoWSTag ConsultarTagPedagio(string grupo, string empresa, string numeroTAG, string placa, string codigoCadastroFavorecido, string administradora);

        /// <summary>
        /// This nine-segment template binds by variable name, not by position. Renaming a template
        /// variable or a parameter on its own leaves the two unmatched, and the service then fails
        /// when it starts.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "IncluirAdesaoTagPedagio/{grupo}/{empresa}/{filial}/{unidade}/{codigoCadastroFavorecido}/{placa}/{categoriaVeiculo}/{numeroTAG}/{administradora}")]
        RetornoWSTag IncluirAdesaoTagPedagio(string grupo, string empresa, string filial, string unidade, string codigoCadastroFavorecido, string placa, string categoriaVeiculo, string numeroTAG, string administradora);
        #endregion

        #region ANTT

        /// <summary>
        /// Returns RetornoWSRoterizacao, like the route calls, rather than a tag or contract
        /// result.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "ConsultarRNTRC/{grupo}/{empresa}/{filial}/{unidade}/{codigoCadastro}/{administradora}")]
        RetornoWSRoterizacao ConsultarRNTRC(string grupo, string empresa, string filial, string unidade, string codigoCadastro, string administradora);

        #endregion
    }
}
