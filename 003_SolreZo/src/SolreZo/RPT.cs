/*
 * Gives web callers parameter storage, printing and file download by calling a new
 * ObroMex.IRPT.RPT for each request. Each method catches any exception, logs it with this object's
 * ToString text and returns null, so callers get null rather than a fault. download also sets HTTP
 * headers so that the first generated document reaches the client as an attachment.
 */
using ObroMex.IRPT;
using Logger;
using Model.RPT;
using System;
using System.IO;
using System.Linq;
using System.Net.Mime;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Web;

namespace SolreZo
{
    public class RPT : IRPT
    {
        public RetornoImpressao gravaParametros(string idRelatorio, string idRevisaoRelatorio)
        {
            RetornoImpressao retorno = null;

            try
            {
                retorno = new ObroMex.IRPT.RPT().gravaParametros(idRelatorio, idRevisaoRelatorio);
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }

            return retorno;
        }

        public RetornoImpressao imprimir(SolicitacaoImpressao solicitacaoImpressao) 
        {
            RetornoImpressao retorno = null;

            try
            {
                retorno = new ObroMex.IRPT.RPT().Impressao(solicitacaoImpressao);
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }

            return retorno;
        }

        public Stream download(SolicitacaoImpressao solicitacaoImpressao)
        {
            Stream retorno = null;
            
            try
            {
                // The flag is set on the caller's own request object before the call, because
                // download reads the generated bytes from arquivoGerado in the result.
                solicitacaoImpressao.retornarArquivo = true;
                // Only the first document is used. If there is none, FirstOrDefault yields null,
                // the next line throws, and the catch logs the error and returns null without
                // setting any headers.
                RetornoImpressaoDocumento file = new ObroMex.IRPT.RPT().Impressao(solicitacaoImpressao).retornoImpressaoDocumento.FirstOrDefault();
                retorno = new MemoryStream(file.arquivoGerado);

                string header = "attachment; filename=" + file.nomeArquivoGerado;
                // Headers are set only after the stream exists. A file named report.pdf produces
                // "attachment; filename=report.pdf".
                WebOperationContext.Current.OutgoingResponse.Headers["Content-Disposition"] = header;

                WebOperationContext.Current.OutgoingResponse.ContentType = "application/octet-stream";
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
            }
                
            return retorno;
        }
    }
}
