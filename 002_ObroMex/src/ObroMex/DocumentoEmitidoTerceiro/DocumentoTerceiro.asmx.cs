/*
 * Entry points for third-party documents, each delegating to a new
 * BLL.DocumentoEmitidoTerceiro.DocumentoTerceiro. Importa and Cancela log failures and rethrow
 * them. ConsultaDocumento never throws; it reports success or failure through a retornoWs.
 */
using ObroMex.DocumentoEmitidoTerceiro;
using BLL.DocumentoEmitidoTerceiro;
using Newtonsoft.Json;
using System;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.Services;

namespace ObroMex.DocumentoEmitidoTerceiro
{
    /// <summary>
    /// Descrição resumida de DocumentoTerceiro
    /// </summary>
    public class DocumentoTerceiro
    {
        //Importa
        public void Importa(string pXml)
        {
            try
            {
                new BLL.DocumentoEmitidoTerceiro.DocumentoTerceiro().Importar(pXml);
            }
            catch (Exception ex)
            {
                // this.ToString() gives the log a source name; with no override here it is the
                // type's full name.
                Logger.Logger.error(this.ToString(), ex);
                // throw; rethrows the original exception with its stack trace intact after
                // logging.
                throw;
            }
        }

        //Cancela
        public void Cancela(DadosCancelamento pDadosCancelamento)
        {
            try
            {
                // A null request, validateFiscalDocument or list throws inside the try and is
                // logged and rethrown. Keys are cancelled one at a time, so a failure stops the
                // loop with earlier keys already cancelled and later ones untouched.
                foreach (ObroMex.DocumentoEmitidoTerceiro.accessKeyInfo accessKeyInfo in pDadosCancelamento.validateFiscalDocument.accessKeyInfo)
                {
                    string chaveAcesso = accessKeyInfo.accessKey;
                    string dataCancelamento = accessKeyInfo.zValDatetime;
                    // Every key is cancelled with user code 0 and the same fixed justification;
                    // only the key and zValDatetime vary per entry.
                    long? codigoUsuario = 0;
                    string justificativaCancelamento = "Documento cancelado via integração Evridex";

                    new BLL.DocumentoEmitidoTerceiro.DocumentoTerceiro().Cancelar(chaveAcesso, dataCancelamento, codigoUsuario, justificativaCancelamento);
                }
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                throw;
            }
        }

        //ConsultaDocumento
        public ObroMex.DocumentoEmitidoTerceiro.retornoWs ConsultaDocumento(string pToken, string pCnpjFilial, string pDataInicial, string pDataFinal)
        {
            retornoWs ret = new retornoWs();
            try
            {
                BLL.DocumentoEmitidoTerceiro.WebServiceEvridex.retornoWsEvridex retorno = new BLL.DocumentoEmitidoTerceiro.DocumentoTerceiro().consultaDocumento(pToken, pCnpjFilial, pDataInicial, pDataFinal);

                // On success the BLL message is replaced by a fixed confirmation text; only error
                // messages are passed through.
                if (retorno.erro)
                {
                    ret.erro = true;
                    ret.mensagem = retorno.mensagem;
                }
                else
                {                    
                    ret.erro = false;
                    ret.mensagem = "Realizado consulta de documento!";
                }

                return ret;
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                ret.erro = true;
                // The full exception text, including its stack trace, goes back to the caller.
                ret.mensagem = ex.ToString();
                return ret;
            }
        }
    }

    public class retornoWs
    {
        public bool erro { get; set; }
        public string mensagem { get; set; }
    }
}
