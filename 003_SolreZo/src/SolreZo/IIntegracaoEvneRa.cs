/*
 * Exposes two EvneRa endpoints that both return Model.EvneRa.retornoWS. One is a GET keyed by an
 * integration ID, and the other is a JSON POST that takes a vehicle-association object.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace SolreZo
{
    [ServiceContract]
    public interface IIntegracaoEvneRa
    {
        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "EnviarColeta/{idIntegracao}")]
        Model.EvneRa.retornoWS EnviarColeta(string idIntegracao);

        /// <summary>
        /// With Bare body style, the JSON request body is the JsonAssociarVeiculo object itself,
        /// not an object that wraps it under the parameter name.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST",
        RequestFormat = WebMessageFormat.Json,
        ResponseFormat = WebMessageFormat.Json,
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "ReceberAssociacaoColeta")]
        Model.EvneRa.retornoWS ReceberAssociacaoColeta(Model.EvneRa.ColetaAssoriarVeiculo.JsonAssociarVeiculo pJsonAssociarVeiculo);
    }
}
