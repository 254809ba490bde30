/*
 * Declares the WCF REST contract for report printing. A GET records parameters for a report and
 * revision taken from the URL path, and two POSTs take a JSON print request and return either a
 * JSON result or a raw stream.
 */
using Model.RPT;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace SolreZo
{
    [ServiceContract]
    public interface IRPT
    {
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json, UriTemplate = "gravaParametros/{idRelatorio}/{idRevisaoRelatorio}")]
        RetornoImpressao gravaParametros(string idRelatorio, string idRevisaoRelatorio);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "imprimir")]
        RetornoImpressao imprimir(SolicitacaoImpressao solicitacaoImpressao);

        /// <summary>
        /// With no ResponseFormat, the returned Stream is written to the body as is, not serialized
        /// to JSON.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, UriTemplate = "download")]
        Stream download(SolicitacaoImpressao solicitacaoImpressao);
    }
}
