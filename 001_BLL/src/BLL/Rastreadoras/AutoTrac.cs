/*
 * Runs tracker operations for one tracker configuration, chosen by group, company and tracker id:
 * authorizing a vehicle by plate, withdrawing that authorization, listing the remote accounts, and
 * listing the vehicles of one account. Every public method first loads the configuration row and
 * the web-service URL row and passes them through ValidacoesAutoTrac. The two vehicle methods also
 * map the plate to an account integration code and a vehicle integration code through the account
 * and vehicle mapping tables. The remote work is delegated to AutoTracWS, and its erro flag and
 * mensagem are copied into a RetRastreadora. Failures come back as Sucesso false with a message:
 * checks return early, and exceptions are caught, logged and their message returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BLL.Rastreadoras
{
    public class AutoTrac
    {
        /// <summary>
        /// Authorizes the vehicle with the given plate on the remote API. The checks run in a fixed
        /// order (vehicle, its account code and antenna number, configuration, then
        /// ValidacoesAutoTrac), and the first failure is returned with Sucesso false. The
        /// integration codes are looked up only after that, because both lookups need the
        /// configuration id and the vehicle's codes.
        /// </summary>
        public Model.Rastreadoras.RetRastreadora AutorizarVeiculo(int pGrupo,int pEmpresa,int pIdRastreadora,string pPlaca)
        {
            var retRastreadora = new Model.Rastreadoras.RetRastreadora();
            var retMacrosRastreadora = new Model.FuncaoSchema.Ixlanor.RetGeraDadosMacroRastreadora();

            try
            {
                #region Validações AutoTrac

                var blVeiculo = new BLL.Veiculo();
                // The vehicle is looked up by plate alone; pGrupo and pEmpresa play no part in
                // this lookup.
                var retVeiculo = blVeiculo.select(pPlaca);

                if (retVeiculo == null)
                {
                    retRastreadora.Sucesso = false;
                    retRastreadora.MensagemErro = "Processo Abortado! Veículo não encontrado.";
                    return retRastreadora;
                }

                // The account code and the antenna number are both required because they are the
                // keys of the mapping lookups further down.
                if (string.IsNullOrEmpty(retVeiculo.codigocontarastreadora))
                {
                    retRastreadora.Sucesso = false;
                    retRastreadora.MensagemErro = "Processo Abortado! Código da Conta não informado no veículo.";
                    return retRastreadora;
                }

                if (string.IsNullOrEmpty(retVeiculo.numeroantena))
                {
                    retRastreadora.Sucesso = false;
                    retRastreadora.MensagemErro = "Processo Abortado! Numero da antena não informado no veículo.";
                    return retRastreadora;
                }

                // The configuration is scoped by group, company and tracker id, and its id keys
                // both mapping lookups below.
                var retRastConfig = new BLL.Rastreadora_Configuracao().select(pGrupo, pEmpresa, pIdRastreadora);
                if (retRastConfig == null)
                {
                    retRastreadora.Sucesso = false;
                    retRastreadora.MensagemErro = "Processo Abortado! Configurações da rastreadora não encontradas.";
                    return retRastreadora;
                }

                // This result is not null-checked here. ValidacoesAutoTrac reports a missing row
                // or an empty production URL, so urlproducao is read only after that check passes.
                var retRastreadoraUrlWebService = new BLL.Rastreadora_UrlWebService().
                                                        select(pIdRastreadora);

                // On failure the validation result is returned as it is, so its MensagemErro
                // reaches the caller unchanged.
                var retValidacoes = ValidacoesAutoTrac(retRastConfig,retRastreadoraUrlWebService);
                if(!retValidacoes.Sucesso)
                {
                    return retValidacoes;
                }

                #endregion

                string codigoIntegracaoConta = null;
                string codigoIntegracaoVeiculo = null;

                #region buscar conta e veiculo na ATIC

                // Maps the vehicle's local account code to the code that the remote API uses,
                // within this configuration.
                var retRastreadoraConta = new BLL.Rastreadora_Conta().
                                                select(retRastConfig.id,retVeiculo.codigocontarastreadora);

                if (retRastreadoraConta == null)
                {
                    retRastreadora.Sucesso = false;
                    retRastreadora.MensagemErro = string.Format("Processo Abortado! Placa: {0}, código conta: {1}, nro da antena: {2}, não foi possível identificar o código integração da conta.",
                        retVeiculo.placa,retVeiculo.codigocontarastreadora,retVeiculo.numeroantena);
                    return retRastreadora;
                }

                codigoIntegracaoConta = retRastreadoraConta.codigointegracao;

                // The lookup is keyed by the mapping row's id rather than its integration code,
                // plus the antenna number; the codigointegracao of the result is what the remote
                // call uses for the vehicle.
                var retRastreadoraVeiculo = new BLL.Rastreadora_Veiculo().
                                                select(retRastConfig.id,retRastreadoraConta.id,retVeiculo.numeroantena);

                if (retRastreadoraVeiculo == null)
                {
                    retRastreadora.Sucesso = false;
                    retRastreadora.MensagemErro = string.Format("Processo Abortado! Placa: {0}, código integração conta: {1}, nro da antena: {2}, não foi possível identificar o código integração do veículo.",
                        retVeiculo.placa,codigoIntegracaoConta,retVeiculo.numeroantena);
                    return retRastreadora;
                }
                else
                {
                    codigoIntegracaoVeiculo = retRastreadoraVeiculo.codigointegracao;
                }

                #endregion


                // The integration codes are sent, not the local codes. The vehicle integration
                // code fills the antenna position of the request path, giving POST
                // {url}/v1/accounts/{account code}/authorizedvehicle/{vehicle code}.
                var blWebServiceSascar = new AutoTracWS();
                var retRastreadoraSascar = blWebServiceSascar.
                                                AutorizarVeiculo(codigoIntegracaoConta,codigoIntegracaoVeiculo
                                                                , retVeiculo.cnpjcpfcodigorastreador, retRastreadoraUrlWebService.urlproducao
                                                                , retRastConfig);
    
                // The remote erro flag decides Sucesso; on success MensagemErro still carries the
                // fixed text "Sucesso!!".
                if (retRastreadoraSascar.erro)
                {
                    retRastreadora.Sucesso = false;
                    retRastreadora.MensagemErro = retRastreadoraSascar.mensagem;
                }
                else
                {
                    retRastreadora.Sucesso = true;
                    retRastreadora.MensagemErro = "Sucesso!!";
                }

            }
            catch (Exception ex)
            {
                // Any exception from a lookup or from the remote call ends here: its message is
                // returned and the full exception is logged under this instance's type name.
                retRastreadora.Sucesso = false;
                retRastreadora.MensagemErro = ex.Message.ToString();

                Logger.Logger.error(this.ToString(), ex);
            }

            return retRastreadora;
        }

        /// <summary>
        /// Runs the same checks and lookups as AutorizarVeiculo, in the same order. The remote call
        /// is a DELETE on the same authorizedvehicle path, which withdraws the authorization.
        /// </summary>
        public Model.Rastreadoras.RetRastreadora RemoverAutorizarVeiculo(int pGrupo,int pEmpresa,int pIdRastreadora,
            string pPlaca)
        {
            var retRastreadora = new Model.Rastreadoras.RetRastreadora();

            try
            {
                #region Validações AutoTrac

                var blVeiculo = new BLL.Veiculo();
                var retVeiculo = blVeiculo.select(pPlaca);

                if (retVeiculo == null)
                {
                    retRastreadora.Sucesso = false;
                    retRastreadora.MensagemErro = "Processo Abortado! Veículo não encontrado.";
                    return retRastreadora;
                }

                if (string.IsNullOrEmpty(retVeiculo.codigocontarastreadora))
                {
                    retRastreadora.Sucesso = false;
                    retRastreadora.MensagemErro = "Processo Abortado! Código da Conta não informado no veículo.";
                    return retRastreadora;
                }

                if (string.IsNullOrEmpty(retVeiculo.numeroantena))
                {
                    retRastreadora.Sucesso = false;
                    retRastreadora.MensagemErro = "Processo Abortado! Numero da antena não informado no veículo.";
                    return retRastreadora;
                }

                var retRastConfig = new BLL.Rastreadora_Configuracao().select(pGrupo, pEmpresa, pIdRastreadora);
                if (retRastConfig == null)
                {
                    retRastreadora.Sucesso = false;
                    retRastreadora.MensagemErro = "Processo Abortado! Configurações da rastreadora não encontradas.";
                    return retRastreadora;
                }

                var retRastreadoraUrlWebService = new BLL.Rastreadora_UrlWebService().
                                                        select(pIdRastreadora);

                var retValidacoes = ValidacoesAutoTrac(retRastConfig, retRastreadoraUrlWebService);
                if (!retValidacoes.Sucesso)
                {
                    return retValidacoes;
                }

                #endregion
                

                string codigoIntegracaoConta = null;
                string codigoIntegracaoVeiculo = null;

                #region buscar código da conta e veículo na ATIC

                var retRastreadoraConta = new BLL.Rastreadora_Conta().
                                                select(retRastConfig.id, retVeiculo.codigocontarastreadora);

                if (retRastreadoraConta == null)
                {
                    retRastreadora.Sucesso = false;
                    retRastreadora.MensagemErro = string.Format("Processo Abortado! Placa: {0}, código conta: {1}, nro da antena: {2}, não foi possível identificar o código integração da conta.",
                        retVeiculo.placa, retVeiculo.codigocontarastreadora, retVeiculo.numeroantena);
                    return retRastreadora;
                }

                codigoIntegracaoConta = retRastreadoraConta.codigointegracao;

                var retRastreadoraVeiculo = new BLL.Rastreadora_Veiculo().
                                                select(retRastConfig.id, retRastreadoraConta.id, retVeiculo.numeroantena);

                if (retRastreadoraVeiculo == null)
                {
                    retRastreadora.Sucesso = false;
                    retRastreadora.MensagemErro = string.Format("Processo Abortado! Placa: {0}, código integração conta: {1}, nro da antena: {2}, não foi possível identificar o código integração do veículo.",
                        retVeiculo.placa, codigoIntegracaoConta, retVeiculo.numeroantena);
                    return retRastreadora;
                }
                else
                {
                    codigoIntegracaoVeiculo = retRastreadoraVeiculo.codigointegracao;
                }

                #endregion


                var blWebServiceSascar = new AutoTracWS();
                var retRastreadoraSascar = blWebServiceSascar.
                                                RemoverAutorizarVeiculo(codigoIntegracaoConta, codigoIntegracaoVeiculo
                                                                , retVeiculo.cnpjcpfcodigorastreador, retRastreadoraUrlWebService.urlproducao
                                                                , retRastConfig);

                if (retRastreadoraSascar.erro)
                {
                    retRastreadora.Sucesso = false;
                    retRastreadora.MensagemErro = retRastreadoraSascar.mensagem;
                    // This early return and falling through to the final return give the same
                    // result.
                    return retRastreadora;
                }
                else
                {
                    retRastreadora.Sucesso = true;
                    retRastreadora.MensagemErro = "Sucesso!!";
                }
            }
            catch (Exception ex)
            {
                retRastreadora.Sucesso = false;
                retRastreadora.MensagemErro = ex.Message.ToString();

                Logger.Logger.error(this.ToString(), ex);
            }

            return retRastreadora;
        }

        /// <summary>
        /// Lists the accounts visible to the configured credentials. No vehicle is involved, so
        /// only the configuration and URL checks run before the call.
        /// </summary>
        public Model.Rastreadoras.RetRastreadora BuscarContasRastreadora(int pGrupo, int pEmpresa, int pIdRastreadora)
        {
            var retRastreadora = new Model.Rastreadoras.RetRastreadora();

            try
            {
                #region Validações Rastreadora

                var retRastConfig = new BLL.Rastreadora_Configuracao().select(pGrupo, pEmpresa, pIdRastreadora);
                if (retRastConfig == null)
                {
                    retRastreadora.Sucesso = false;
                    retRastreadora.MensagemErro = "Processo Abortado! Configurações da rastreadora não encontradas.";
                    return retRastreadora;
                }

                var retRastreadoraUrlWebService = new BLL.Rastreadora_UrlWebService().
                                                        select(pIdRastreadora);

                var retValidacoes = ValidacoesAutoTrac(retRastConfig, retRastreadoraUrlWebService);
                if (!retValidacoes.Sucesso)
                {
                    return retValidacoes;
                }

                #endregion

                #region PEga Contas Rastreadora

                var blWebServiceSascar = new AutoTracWS();
                // A null account code and a null main path make this a plain GET on
                // {url}/v1/accounts. The pCnpjCpfCodigoRastreadora argument is null, so an error
                // logged by the request carries no value for it.
                var retAutotrac = blWebServiceSascar.
                                        BuscarContasRastreadora(null, retRastreadoraUrlWebService.urlproducao, retRastConfig);
    
                if (retAutotrac.erro)
                {
                    retRastreadora.Sucesso = false;
                    retRastreadora.MensagemErro = retAutotrac.mensagem;
                    return retRastreadora;
                }

                retRastreadora.Sucesso = true;
                retRastreadora.MensagemErro = "Sucesso!!";

                // The body is parsed as a JSON array of accounts. An empty body, or an empty
                // array, leaves the message at "Sucesso!!".
                if (!string.IsNullOrEmpty(retAutotrac.xmlRetorno))
                {
                    System.Web.Script.Serialization.JavaScriptSerializer js = new System.Web.Script.Serialization.JavaScriptSerializer();
                    var objECallResult = js.Deserialize<List<Model.Rastreadoras.AutoTrac.retBuscarContasRastreadora>>(retAutotrac.xmlRetorno);

                    if ((objECallResult != null) && (objECallResult.Count()>0))
                    {
                        // All is used as a loop here: the lambda always returns true, so every
                        // account is visited. For example, two accounts give "Sucesso!!" followed
                        // by a line such as "Code: 10, Name: A, FamilyDescription: F, Number: 1."
                        // and a second line of the same shape.
                        System.Linq.Enumerable.All(objECallResult, x =>
                        {
                            retRastreadora.MensagemErro += Environment.NewLine +
                                string.Format("Code: {0}, Name: {1}, FamilyDescription: {2}, Number: {3}.",
                                x.Code, x.Name, x.FamilyDescription, x.Number);
                            return true;
                        });
                    }
                }
                    #endregion
                }
            catch (Exception ex)
            {
                retRastreadora.Sucesso = false;
                retRastreadora.MensagemErro = ex.Message.ToString();

                Logger.Logger.error(this.ToString(), ex);
            }

            return retRastreadora;
        }


        /// <summary>
        /// Lists the vehicles of the given remote account code through GET
        /// {url}/v1/accounts/{code}/vehicles. The code is checked before any database access, and
        /// the caller receives only the success flag and the message.
        /// </summary>
        public Model.Rastreadoras.RetRastreadora BuscarVeiculoContaRastreadora(int pGrupo, int pEmpresa, int pIdRastreadora,
            string pCodigoConta)
        {
            var retRastreadora = new Model.Rastreadoras.RetRastreadora();

            try
            {
                if (string.IsNullOrEmpty(pCodigoConta))
                {
                    retRastreadora.Sucesso = false;
                    retRastreadora.MensagemErro = "Processo Abortado! Código da Conta não informado.";
                    return retRastreadora;
                }

                #region VAlidações rastreadora

                var retRastConfig = new BLL.Rastreadora_Configuracao().select(pGrupo, pEmpresa, pIdRastreadora);
                if (retRastConfig == null)
                {
                    retRastreadora.Sucesso = false;
                    retRastreadora.MensagemErro = "Processo Abortado! Configurações da rastreadora não encontradas.";
                    return retRastreadora;
                }

                var retRastreadoraUrlWebService = new BLL.Rastreadora_UrlWebService().
                                                        select(pIdRastreadora);


                var retValidacoes = ValidacoesAutoTrac(retRastConfig, retRastreadoraUrlWebService);
                if (!retValidacoes.Sucesso)
                {
                    return retValidacoes;
                }

                #endregion

                var blWebServiceSascar = new AutoTracWS();
                var retAutotrac = blWebServiceSascar.
                                        BuscarVeiculoContaRastreadora(pCodigoConta, null, retRastreadoraUrlWebService.urlproducao, retRastConfig);
    
                if (retAutotrac.erro)
                {
                    retRastreadora.Sucesso = false;
                    retRastreadora.MensagemErro = retAutotrac.mensagem;
                    return retRastreadora;
                }

                retRastreadora.Sucesso = true;
                retRastreadora.MensagemErro = "Sucesso!!";

            }
            catch (Exception ex)
            {
                retRastreadora.Sucesso = false;
                retRastreadora.MensagemErro = ex.Message.ToString();

                Logger.Logger.error(this.ToString(), ex);
            }

            return retRastreadora;
        }

        #region Privados

        /// <summary>
        /// Checks that a configuration can reach the remote API before any request is made. The
        /// result starts with Sucesso false, so each early return reports failure, and only
        /// reaching the end sets it true. Because the checks run in order, only the first problem
        /// is reported.
        /// </summary>
        private Model.Rastreadoras.RetRastreadora ValidacoesAutoTrac(Model.Rastreadora_Configuracao pRastCfg, Model.Rastreadora_UrlWebService pRastUrlWeb)
        {
            Model.Rastreadoras.RetRastreadora retRastreadora = new Model.Rastreadoras.RetRastreadora();
            retRastreadora.Sucesso = false;

            // Only integration server types 1 and 5 are accepted; any other type fails before the
            // remaining checks run.
            var tipoValido = new List<int>() { 1, 5 };
            if (!tipoValido.Contains(pRastCfg.tiposervidorintegracao))
            {
                retRastreadora.MensagemErro = string.Format($"Tipo de conexão não homologada para rastreadora autotrac.");
                return retRastreadora;
            }


            // Type 1 needs both the database host and the database name.
            if (pRastCfg.tiposervidorintegracao == 1)
            {
                if (string.IsNullOrEmpty(pRastCfg.hostbancodados))
                {
                    retRastreadora.MensagemErro = string.Format("Host para acesso ao banco de dados sqlServer da autotrac não definido.");
                    return retRastreadora;
                }

                if (string.IsNullOrEmpty(pRastCfg.nomebancodados))
                {
                    retRastreadora.MensagemErro = string.Format("nome para acesso ao banco de dados sqlServer da autotrac não definido.");
                    return retRastreadora;
                }
            }
            else
            {

                // Type 5 reaches this branch and needs filapositronposicao, which AutoTracWS sends
                // as the subscription-key header on every request.
                if (string.IsNullOrEmpty(pRastCfg.filapositronposicao))
                {
                    retRastreadora.MensagemErro = string.Format("Chave do ATIC API não definida nas configurações da rastreadora.");
                    return retRastreadora;
                }
            }

            // A missing URL row and an empty production URL give the same message. This check is
            // what lets the callers read urlproducao without their own null check.
            if ((pRastUrlWeb == null) ||
               (string.IsNullOrEmpty(pRastUrlWeb.urlproducao)))
            {
                retRastreadora.MensagemErro = string.Format("Url webservice autotrac não definida.");
                return retRastreadora;
            }

            // The user and password are required for both accepted types, because AutoTracWS
            // builds the Authorization header from them.
            if (string.IsNullOrEmpty(pRastCfg.usuario) ||
                string.IsNullOrEmpty(pRastCfg.senha))
            {
                retRastreadora.MensagemErro = string.Format("Usuário ou senha não definida nas configurações da rastreadora.");
                return retRastreadora;
            }


            retRastreadora.Sucesso = true;

            return retRastreadora;
        }

        #endregion
    }
}
