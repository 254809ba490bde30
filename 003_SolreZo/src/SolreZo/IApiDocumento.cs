/*
 * Declares a web service contract with one operation: a JSON POST to ConsultaDocumentos whose bare
 * body binds to BuscarDocumentos and whose result is written as retornoWsDocumento JSON.
 */
using ObroMex.ApiDocumento;
using System;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace SolreZo
{
    [ServiceContract]
    public interface IApiDocumento
    {
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "ConsultaDocumentos")]
        retornoWsDocumento ConsultaDocumentos(BuscarDocumentos requestData);
    }
}
