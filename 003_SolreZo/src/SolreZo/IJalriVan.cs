/*
 * Declares a web contract with one GET operation. It receives an EDI import id, a binary file id
 * and a user code as URL path text, and returns a RetornoProcessamentoArquivo.
 */
using Model.EdiImportacao;
using System;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace SolreZo
{
    [ServiceContract]
    public interface IJalriVan
    {
        [OperationContract]
        [WebInvoke(Method = "GET",
            BodyStyle = WebMessageBodyStyle.Bare,
            UriTemplate = "ExecutarGenerica/{idImportacaoEdi}/{idArquivoBinario}/{codigoUsuario}")]
        RetornoProcessamentoArquivo ExecutarGenerica(string idImportacaoEdi, string idArquivoBinario, string codigoUsuario);
    }
}
