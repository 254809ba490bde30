/*
 * Exposes a document query. The request's nullable unit, branch and document-type ids become ints,
 * 0 when absent, and are passed with the date range and access key to the ObroMex document lookup.
 * The lookup's result is returned. Any exception instead yields the preset reply with erro set and
 * the exception message.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using Logger;

namespace SolreZo
{
    public class ApiDocumento : IApiDocumento
    {
        public ObroMex.ApiDocumento.retornoWsDocumento ConsultaDocumentos(ObroMex.ApiDocumento.BuscarDocumentos requestData)
        {
            ObroMex.ApiDocumento.retornoWsDocumento retorno = new ObroMex.ApiDocumento.retornoWsDocumento();
            retorno.erro = false;

            try
            {
                ObroMex.ApiDocumento.Documentos pegaDoc = new ObroMex.ApiDocumento.Documentos();

                // idUsuario is filled from unidade. The lookup receives filial first and then this
                // value.
                int idUsuario = requestData.unidade != null ? requestData.unidade.Value : 0;
                int idfilial = requestData.filial != null ? requestData.filial.Value : 0;
                int idTipoDocumento = requestData.tipodocumento != null ? requestData.tipodocumento.Value : 0;

                // On success the lookup's own object replaces the preset reply. Only when the call
                // throws does the catch below edit the reply created above.
                retorno = pegaDoc.ConsultaDocumentos(idfilial, idUsuario, requestData.datainicial, requestData.datafinal, idTipoDocumento, requestData.chaveacesso);
            }
            catch (Exception exception)
            {
                retorno.erro = true;
                retorno.mensagem = exception.Message;
            }

            return retorno;
        }
    }
}
