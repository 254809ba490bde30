/*
 * Query contract with five GETs that share the pGrupo/pEmpresa prefix, and all return
 * RetornoWSSimConsulta. The NF-e and unemployment-insurance calls add pFilial. ConsultaANTT takes
 * only a CNPJ or CPF after the prefix.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace SolreZo
{
    [ServiceContract]
    public interface ISimConsulta
    {
        /// <summary>
        /// The full NF-e call differs from the summary call below only by the extra pForcarDownload
        /// segment, which arrives as text.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "ConsultaSimNFeCompleta/{pGrupo}/{pEmpresa}/{pFilial}/{pChaveAcesso}/{pForcarDownload}")]
        ObroMex.WS.SimConsulta.RetornoWSSimConsulta ConsultaSimNFeCompleta(string pGrupo, string pEmpresa, string pFilial, string pChaveAcesso, string pForcarDownload);

        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "ConsultaSimNFeResumida/{pGrupo}/{pEmpresa}/{pFilial}/{pChaveAcesso}")]
        ObroMex.WS.SimConsulta.RetornoWSSimConsulta ConsultaSimNFeResumida(string pGrupo, string pEmpresa, string pFilial, string pChaveAcesso);

        /// <summary>
        /// The two unemployment-insurance lookups differ only in whether the last segment carries a
        /// PIS or a CPF.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "ConsultaSimSeguroDesemprego/{pGrupo}/{pEmpresa}/{pFilial}/{pPIS}")]
        ObroMex.WS.SimConsulta.RetornoWSSimConsulta ConsultaSimSeguroDesemprego(string pGrupo, string pEmpresa, string pFilial, string pPIS);

        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "ConsultaSimSeguroDesempregoCPF/{pGrupo}/{pEmpresa}/{pFilial}/{pCPF}")]
        ObroMex.WS.SimConsulta.RetornoWSSimConsulta ConsultaSimSeguroDesempregoCPF(string pGrupo, string pEmpresa, string pFilial, string pCPF);

        /// <summary>
        /// This is the only call in this contract without pFilial, so the template has three
        /// variables.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "ConsultaANTT/{pGrupo}/{pEmpresa}/{pCnpjCpf}")]
        ObroMex.WS.SimConsulta.RetornoWSSimConsulta ConsultaANTT(string pGrupo, string pEmpresa, string pCnpjCpf);
    }
}
