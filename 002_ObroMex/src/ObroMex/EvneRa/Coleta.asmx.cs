/*
 * Sends one stored collection-integration record to the external collection web service and
 * records the outcome on that record. EnviarDadosColeta runs five guarded stages in order: it
 * loads the service parameters and the integration data, validates them, builds the JSON request,
 * sends it to the configured URL, and then hands the response to ProcessarRetornoWS. Each stage
 * catches its own exceptions, logs them and returns a retornoWS with erro set and a message
 * holding the exception details plus the URL parameter, so no exception leaves the method.
 * ProcessarRetornoWS maps the response to a result and a Situacao value and saves the record in
 * every case.
 */
using Logger;
using Model;
using Model.FuncaoSchema.Manutencao;
using Model.Manutencao;
using System;
using System.Web.Script.Serialization;

namespace ObroMex.EvneRa
{
    public class Coleta
    {
        /// <summary>
        /// Returns erro false only when ProcessarRetornoWS reports success. Every earlier failure
        /// returns at once, and a record already at Situacao 2 is stopped from being sent again.
        /// </summary>
        public Model.EvneRa.retornoWS EnviarDadosColeta(long pIdIntegracaoColeta)
        {
            Model.EvneRa.retornoWS retorno = new Model.EvneRa.retornoWS();
            GerenciamentoServico_Parametro parmHabilitar = null;
            GerenciamentoServico_Parametro parmUrl = null;
            Model.Manutencao.IntegracaoEvneRa_coleta integracaoEvneRa_coleta =  null;
            FncIntegracaoEvneRaColetaSelect retornoFncIntegracaoEvneRaColetaSelect =  null;
            Model.EvneRa.JsonEnvioColeta JsonEnvioColeta = null;
            Model.EvneRa.Coleta.RetornoWSEnvioColeta retornoWSEnvioColeta = null;
            try
            {
                // All loads run before any validation, so even an ID of 0 is looked up here before
                // the next stage rejects it.
                BLL.Manutencao.GerenciamentoServico_Parametro BLLGerenciamentoServico_Parametro = new BLL.Manutencao.GerenciamentoServico_Parametro();
                parmHabilitar = BLLGerenciamentoServico_Parametro.buscaParametro(5, "HabilitarIntegracaoEvneRa");
                parmUrl = BLLGerenciamentoServico_Parametro.buscaParametro(5, "URLWSEvneRaColeta");
              
                BLL.Manutencao.IntegracaoEvneRa_Coleta BLLIntegracaoEvneRa_Coleta = new BLL.Manutencao.IntegracaoEvneRa_Coleta();
                integracaoEvneRa_coleta = BLLIntegracaoEvneRa_Coleta.buscaIntegracao(pIdIntegracaoColeta);
                retornoFncIntegracaoEvneRaColetaSelect =  BLLIntegracaoEvneRa_Coleta.BuscaDadosColeta(pIdIntegracaoColeta);
            }
            catch(Exception erro)
            {

                Logger.Logger.error(this.ToString(), erro);
                var message = erro.Message == null ? "" : erro.Message.ToString();
                var innerException = erro.InnerException == null ? "" : erro.InnerException.ToString();
                var stackTrace = erro.StackTrace == null ? "" : erro.StackTrace.ToString();
                // parmUrl may still be null if the failure came before or during its load, hence
                // the guard. The URL text becomes the last value placed in the message.
                var valorPametroURL = parmUrl == null ? "" : parmUrl.valorparametro;

                retorno.erro = true;
                retorno.mensagem = string.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", message, innerException, stackTrace, valorPametroURL);
                return retorno;
            }
            try
            {
                //Validar
                if (pIdIntegracaoColeta == 0)
                {
                    throw new Exception("ID da tabela de integração não informado.");
                }                
                // bool.Parse accepts only true or false, in any letter case and with surrounding
                // whitespace. A null parmHabilitar or any other text throws here, and the catch
                // below reports it the same way as the explicit checks.
                if(!bool.Parse(parmHabilitar.valorparametro))
                {
                    throw new Exception("Parâmetro de Integração EvneRa está desabilitado nas configurações do serviço PelvivioIDEService.");
                }
                if (parmUrl == null || String.IsNullOrEmpty(parmUrl.valorparametro))
                {
                    throw new Exception("URL de integração com EvneRa não está preenchido nas configurações do serviço PelvivioIDEService.");
                }
                if (integracaoEvneRa_coleta == null)
                {
                    throw new Exception(String.Format("Integração não localizada com o ID {0}.", pIdIntegracaoColeta));
                }
                // Situacao 2 is the value ProcessarRetornoWS writes on success, so this check
                // blocks resending. Records at any other Situacao pass, including 3, which is
                // written after a failure.
                if (integracaoEvneRa_coleta.Situacao == 2)
                {
                    throw new Exception(String.Format("Integração ID {0} já está com status de Enviada.", pIdIntegracaoColeta));
                }
                if (retornoFncIntegracaoEvneRaColetaSelect == null)
                {
                    throw new Exception("Ocorreu um erro ao montar os dados da coleta.");
                }
                // The data builder reports its own failures through Erro and Mensagem instead of
                // throwing. They are turned into an exception here so they share the common error
                // path.
                if(retornoFncIntegracaoEvneRaColetaSelect.Erro)
                {
                    throw new Exception("Erro na geração dos dados da coleta: " + retornoFncIntegracaoEvneRaColetaSelect.Mensagem + ".");
                }

            }
            catch (Exception serror)
            {
                Logger.Logger.error(this.ToString(), serror);
                var message = serror.Message == null ? "" : serror.Message.ToString();
                var innerException = serror.InnerException == null ? "" : serror.InnerException.ToString();
                var stackTrace = serror.StackTrace == null ? "" : serror.StackTrace.ToString();
                var valorPametroURL = parmUrl == null || parmUrl.valorparametro == null ? "" : parmUrl.valorparametro;

                retorno.erro = true;
                retorno.mensagem = string.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", message, innerException, stackTrace, valorPametroURL);
                return retorno;
            }
            try
            {
                // From here on, parmUrl is known to be non-null with a non-empty value. That is
                // why the catch blocks below read parmUrl.valorparametro without a null guard.
                JsonEnvioColeta = new ObroMex.GerarDados.EvneRa().GerarJsonEnvio(retornoFncIntegracaoEvneRaColetaSelect);
            }
            catch (Exception pError)
            {
                Logger.Logger.error(this.ToString(), pError);
                var message = pError.Message == null ? "" : pError.Message.ToString();
                var innerException = pError.InnerException == null ? "" : pError.InnerException.ToString();
                var stackTrace = pError.StackTrace == null ? "" : pError.StackTrace.ToString();

                retorno.erro = true;
                retorno.mensagem = string.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", message, innerException, stackTrace, parmUrl.valorparametro);
                return retorno;
            }
            try
            {
                // Sends the built JSON to the URL held in parmUrl. Failures that come back inside
                // the returned object, rather than being thrown, are handled by
                // ProcessarRetornoWS.
                retornoWSEnvioColeta = new TransmitirWS().TransmitirColeta(JsonEnvioColeta, parmUrl);
            }
            catch (Exception serror)
            {
                Logger.Logger.error(this.ToString(), serror);
                var message = serror.Message == null ? "" : serror.Message.ToString();
                var innerException = serror.InnerException == null ? "" : serror.InnerException.ToString();
                var stackTrace = serror.StackTrace == null ? "" : serror.StackTrace.ToString();

                retorno.erro = true;
                retorno.mensagem = string.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", message, innerException, stackTrace, parmUrl.valorparametro);
                return retorno;
            }
            try
            {
                // Exceptions raised while interpreting the response, such as a failed
                // deserialization, land in the catch below, and in that case the record is not
                // saved.
                return ProcessarRetornoWS(integracaoEvneRa_coleta, retornoWSEnvioColeta);
            }
            catch (Exception serror)
            {
                Logger.Logger.error(this.ToString(), serror);
                var message = serror.Message == null ? "" : serror.Message.ToString();
                var innerException = serror.InnerException == null ? "" : serror.InnerException.ToString();
                var stackTrace = serror.StackTrace == null ? "" : serror.StackTrace.ToString();

                retorno.erro = true;
                retorno.mensagem = string.Format("Erro SolreZo, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", message, innerException, stackTrace, parmUrl.valorparametro);
                return retorno;
            }
        }

        /// <summary>
        /// Turns the web service response into the caller's result. It copies the outcome message,
        /// both JSON payloads and a change timestamp onto the integration record before saving it.
        /// Situacao becomes 3 for a transport error or a rejection, and 2 for an accepted
        /// collection.
        /// </summary>
        public Model.EvneRa.retornoWS ProcessarRetornoWS(Model.Manutencao.IntegracaoEvneRa_coleta pIntegracaoEvneRaColeta, Model.EvneRa.Coleta.RetornoWSEnvioColeta pRetornoWSEnvioColeta)
        {
            Model.EvneRa.retornoWS _retorno = new Model.EvneRa.retornoWS();
            
            // Erro is checked before Sucesso, so a call that failed outright keeps its own message
            // and its JsonRetorno is never parsed.
            if (pRetornoWSEnvioColeta.Erro)
            {
                _retorno.erro = true;
                _retorno.mensagem = pRetornoWSEnvioColeta.Mensagem;

                pIntegracaoEvneRaColeta.Situacao = 3;
                pIntegracaoEvneRaColeta.MensagemRetorno = _retorno.mensagem;
                pIntegracaoEvneRaColeta.JsonEnvio = pRetornoWSEnvioColeta.JsonEnvio;
                pIntegracaoEvneRaColeta.JsonRetorno = pRetornoWSEnvioColeta.JsonRetorno;
                pIntegracaoEvneRaColeta.DtAlt = DateTime.Now;
            }
            else if (!pRetornoWSEnvioColeta.Sucesso)
            {
                // Only a rejection is parsed, as a JsonRetornoEnvioColeta with an error list. A
                // reply body that does not fit that shape throws here, and the save below is
                // skipped.
                Model.EvneRa.Coleta.JsonRetornoEnvioColeta jsonRetornoEnvioColeta = new JavaScriptSerializer().Deserialize<Model.EvneRa.Coleta.JsonRetornoEnvioColeta>(pRetornoWSEnvioColeta.JsonRetorno);

                _retorno.erro = true;
                _retorno.mensagem = "Rejeitado pela EvneRa.";
                if (jsonRetornoEnvioColeta.erros != null && jsonRetornoEnvioColeta.erros.Count > 0)
                {
                    // Each entry adds one line. For example, entries A1/"x" and B2/"y" give
                    // "Rejeitado pela EvneRa.", then "Lista Erros Adicionais: A1-x" and "Lista
                    // Erros Adicionais: B2-y", each on a new line.
                    jsonRetornoEnvioColeta.erros.ForEach(x => { _retorno.mensagem += Environment.NewLine + "Lista Erros Adicionais: " + x.codigo + "-" + x.descricao; });                    
                }

                pIntegracaoEvneRaColeta.Situacao = 3;
                pIntegracaoEvneRaColeta.MensagemRetorno = _retorno.mensagem;
                pIntegracaoEvneRaColeta.JsonEnvio = pRetornoWSEnvioColeta.JsonEnvio;
                pIntegracaoEvneRaColeta.JsonRetorno = pRetornoWSEnvioColeta.JsonRetorno;
                pIntegracaoEvneRaColeta.DtAlt = DateTime.Now;
            }
            else if (pRetornoWSEnvioColeta.Sucesso)
            {
                // This branch is reached only when Erro is false and Sucesso is true. One of the
                // three branches therefore always fills the record before the save.
                _retorno.erro = false;
                _retorno.mensagem = "Coleta Enviada com Sucesso.";

                pIntegracaoEvneRaColeta.Situacao = 2;
                pIntegracaoEvneRaColeta.MensagemRetorno = _retorno.mensagem;
                pIntegracaoEvneRaColeta.JsonEnvio = pRetornoWSEnvioColeta.JsonEnvio;
                pIntegracaoEvneRaColeta.JsonRetorno = pRetornoWSEnvioColeta.JsonRetorno;
                pIntegracaoEvneRaColeta.DtAlt = DateTime.Now;
            }            
            // Runs for success and failure alike, so the stored record always holds the latest
            // attempt's JSON payloads and message.
            new BLL.Manutencao.IntegracaoEvneRa_Coleta().incluirAtualizarRegistro(pIntegracaoEvneRaColeta);
            return _retorno;
        }
          
    }
}
