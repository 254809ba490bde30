/*
 * Declares the web contract for stored binaries and a download package. GET endpoints stream a
 * binary, a thumbnail or a binary with caller-chosen header values, and one builds a package for a
 * download request id. Other endpoints validate storage settings, sync a binary or delete it. Path
 * variables in a UriTemplate bind only to strings, so implementers must parse every id, size and
 * flag themselves. Operations that return Stream use a bare body, so the bytes become the HTTP
 * response body directly.
 */
using Model.Arquivo.Armazenamento;
using Model.SACDownload;
using System;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace SolreZo
{
    [ServiceContract]
    public interface IArquivo
    {
        /// <summary>
        /// This is the only operation that takes its identifier from the query string rather than a
        /// path segment, as in /ExportaArquivo?identificadorDownload=abc.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
        BodyStyle = WebMessageBodyStyle.Bare,
        UriTemplate = "/ExportaArquivo?identificadorDownload={identificadorDownload}")]
        Stream ExportaArquivo(string identificadorDownload);

        #region GerarArquivoDownloadSAC
        /// <summary>
        /// All eight segments are required by the template and bind as strings, so a flag such as
        /// pCriarPasta arrives as text and the URL must supply the values in template order.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
            BodyStyle = WebMessageBodyStyle.Bare,
            UriTemplate = "GerarArquivoDownloadSAC/{pIdSolicitacaoDownload}/{pCriarPasta}/{pIncluirXMLEmissao}/{pIncluirXMLCancelamento}/{pIncluirPDFEmissao}/{pIncluirPDFFatura}/{pMesclarPDFEmissao}/{pMesclarIncluirFatura}")]
        RetGerarArquivoDownloadSAC GerarArquivoDownloadSAC(
            string pIdSolicitacaoDownload,
            string pCriarPasta,
            string pIncluirXMLEmissao,
            string pIncluirXMLCancelamento,
            string pIncluirPDFEmissao,
            string pIncluirPDFFatura,
            string pMesclarPDFEmissao,
            string pMesclarIncluirFatura);
        #endregion GerarArquivoDownloadSAC

        #region GetArquivoBinario
        /// <summary>
        /// Width and height arrive as path text; GetArquivoBinarioImagemMiniatura/10/200/150 binds
        /// pId "10", pWidth "200" and pHeight "150".
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
            BodyStyle = WebMessageBodyStyle.Bare,
            UriTemplate = "GetArquivoBinarioImagemMiniatura/{pId}/{pWidth}/{pHeight}")]
        Stream GetArquivoBinarioImagemMiniatura(string pId, string pWidth, string pHeight);

        [OperationContract]
        [WebInvoke(Method = "GET",
            BodyStyle = WebMessageBodyStyle.Bare,
            UriTemplate = "GetArquivoBinario/{pId}")]
        Stream GetArquivoBinario(string pId);

        /// <summary>
        /// Takes two path values besides the binary id: header information and a content type.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
            BodyStyle = WebMessageBodyStyle.Bare,
            UriTemplate = "GetArquivoBinarioHeaderInfo/{pId}/{pHeaderInfo}/{pContentType}")]
        Stream GetArquivoBinarioHeaderInfo(string pId, string pHeaderInfo, string pContentType);
        #endregion GetArquivoBinario

        #region ArmazenamentoArquivoBinario
        /// <summary>
        /// This is the only operation in this contract that has a JSON body. The request object is
        /// read unwrapped from the POST, and the response is written as JSON.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST",
            ResponseFormat = WebMessageFormat.Json,
            RequestFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare,
            UriTemplate = "ValidarConfiguracaoArmazenamento")]
        ValidarConfiguracaoArmazenamentoResponse ValidarConfiguracaoArmazenamento(ValidarConfiguracaoArmazenamentoRequest pValidarConfiguracaoArmazenamentoRequest);

        [OperationContract]
        [WebInvoke(Method = "GET",
            BodyStyle = WebMessageBodyStyle.Bare,
            UriTemplate = "SincronizarArmazenamento/{pId}")]
        SincronizarArmazenamentoResponse SincronizarArmazenamento(string pId);

        /// <summary>
        /// Deletion is exposed through GET, and the id path segment is its only input.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
            BodyStyle = WebMessageBodyStyle.Bare,
            UriTemplate = "ExcluirArquivoBinario/{pId}")]
        ExcluirArquivoBinarioResponse ExcluirArquivoBinario(string pId);
        #endregion ArmazenamentoArquivoBinario
    }
}
