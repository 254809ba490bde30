/*
 * Handles third-party issued documents. Import passes the whole incoming WCF message, as text, to
 * DocumentoTerceiro.Importa. Cancellation and query forward their arguments to a new
 * DocumentoTerceiro. Nothing is caught here, so exceptions reach WCF.
 */
namespace SolreZo
{
    public class DocumentoEmitidoTerceiro : IDocumentoEmitidoTerceiro
    {
        public void ImportaDocumento()
        {
            // The body is not bound to a parameter. The full request message is rendered with
            // Message.ToString and handed over instead.
            string stringBodyRequestFromBody = System.ServiceModel.OperationContext.Current.RequestContext.RequestMessage.ToString();
            new ObroMex.DocumentoEmitidoTerceiro.DocumentoTerceiro().Importa(stringBodyRequestFromBody);
        }

        public void CancelaDocumento(ObroMex.DocumentoEmitidoTerceiro.DadosCancelamento pDadosCancelamento)
        {
            new ObroMex.DocumentoEmitidoTerceiro.DocumentoTerceiro().Cancela(pDadosCancelamento);
        }

        public ObroMex.DocumentoEmitidoTerceiro.retornoWs consultaDocumento(string token, string cnpjFilial, string dataInicial, string dataFinal)
        {
            ObroMex.DocumentoEmitidoTerceiro.retornoWs documentoEmitidoTerceiro = new ObroMex.DocumentoEmitidoTerceiro.retornoWs();

             documentoEmitidoTerceiro = new ObroMex.DocumentoEmitidoTerceiro.DocumentoTerceiro().ConsultaDocumento(token, cnpjFilial, dataInicial, dataFinal);


            return documentoEmitidoTerceiro;
        }
    }
}
