/*
 * Declares a WCF REST contract with six operations, all HTTP GETs. Each URI template's path
 * segments bind by name to string parameters, and each operation returns its own ObroMex.WS.Fusion
 * result type. Bare body style sends that result directly, with no wrapper element.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace SolreZo
{
    [ServiceContract]
    public interface IFusion
    {
        /// <summary>
        /// The identifier travels as a single path segment. An unencoded slash in the value adds a
        /// segment, and the request then no longer matches this template.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "EnviarEntrega/{pID}")]
        ObroMex.WS.Fusion.RetornoWSEnviarEntrega EnviarEntrega(string pID);

        /// <summary>
        /// The client, driver and vehicle operations share the pGrupo/pEmpresa prefix. The third
        /// segment is bound as text, so a CNPJ, CPF or code keeps any leading zeros.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "EnviarCliente/{pGrupo}/{pEmpresa}/{pCnpjCpfCodigo}")]
        ObroMex.WS.Fusion.RetornoWSEnviarCliente EnviarCliente(string pGrupo, string pEmpresa, string pCnpjCpfCodigo);
        
        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "EnviarMotorista/{pGrupo}/{pEmpresa}/{pCnpjCpfCodigo}")]
        ObroMex.WS.Fusion.RetornoWSEnviarMotorista EnviarMotorista(string pGrupo, string pEmpresa, string pCnpjCpfCodigo);
       
        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "EnviarVeiculo/{pGrupo}/{pEmpresa}/{pPlaca}")]
        ObroMex.WS.Fusion.RetornoWSEnviarVeiculo EnviarVeiculo(string pGrupo, string pEmpresa, string pPlaca);

        /// <summary>
        /// Keyed only by group and company. ConfirmarUtilizacaoCarga below takes a single load ID
        /// instead of a prefix.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "BuscarCargas/{pGrupo}/{pEmpresa}")]
        ObroMex.WS.Fusion.RetornoWSBuscarCargas BuscarCargas(string pGrupo, string pEmpresa);

        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "ConfirmarUtilizacaoCarga/{pIDCarga}")]
        ObroMex.WS.Fusion.RetornoWSConfirmarUtilizacaoCarga ConfirmarUtilizacaoCarga(string pIDCarga);
    }
}
