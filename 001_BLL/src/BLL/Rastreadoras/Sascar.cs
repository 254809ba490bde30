/*
 * Refreshes the stored macro list of one tracker from a web service. ObterMacros loads the
 * configuration through the repository's GeraDadosMacro and, when a new password is pending,
 * changes it first and reloads. It then points the service client at the configured URL and
 * optional proxy, fetches the macros for the selected keyboard, and saves each one through
 * ProcessaMacrosAdmnistradora. Problems are raised as exceptions inside the try and become Sucesso
 * false with the message plus a log entry.
 */
using System;
using System.Linq;

namespace BLL.Rastreadoras
{
    public class Sascar
    {
        public Model.Rastreadoras.RetRastreadora ObterMacros(int pGrupo, int pEmpresa, int pIdRastreadora, int pTeclado)
        {
            var retRastreadora = new Model.Rastreadoras.RetRastreadora();
            // The result starts as success, and only the catch changes it.
            retRastreadora.Sucesso = true;

            var retMacrosRastreadora = new Model.FuncaoSchema.Ixlanor.RetGeraDadosMacroRastreadora();
            try
            {
                #region Validações Sascar

                // Each repository is created for one step and disposed right after it, here and in
                // the loop below.
                using (DAL.Repositorio.Rastreadora objDALRastreadora = new DAL.Repositorio.Rastreadora())

                {
                    //busca dados da configuraçao
                    retMacrosRastreadora = objDALRastreadora.GeraDadosMacro(pGrupo, pEmpresa, pIdRastreadora);

                    // Throwing sends the repository's message to the catch, so it reaches the
                    // caller prefixed with "Erro ao obter os dados: ".
                    if (retMacrosRastreadora.erro)
                    {
                        throw new Exception("Erro ao obter os dados: " + retMacrosRastreadora.mensagem);
                    }
                }


                // The URL and credentials are checked before any password change or service call.
                if (string.IsNullOrEmpty(retMacrosRastreadora.urlProducao))
                {
                    throw new Exception("Url webservice sascar não definida.");
                }

                if (string.IsNullOrEmpty(retMacrosRastreadora.usuario) ||
                    string.IsNullOrEmpty(retMacrosRastreadora.senha))
                {
                    throw new Exception("Usuário ou senha não definida nas configurações da rastreadora.");
                }

                //TROCA SENHA DO USUARIO
                if (!string.IsNullOrEmpty(retMacrosRastreadora.novaSenha))
                {
                    // TrocarSenhaSascar stores the new password on success and logs, rather than
                    // throws, when the change fails. The reload that follows picks up whichever
                    // password is stored at that point.
                    TrocarSenhaSascar(retMacrosRastreadora.urlProducao, retMacrosRastreadora.enderecoServidorProxy, retMacrosRastreadora.portaServidorProxy,
                        retMacrosRastreadora.usuarioServidorProxy, retMacrosRastreadora.senhaServidorProxy, retMacrosRastreadora.usuario,
                        retMacrosRastreadora.senha, retMacrosRastreadora.novaSenha, retMacrosRastreadora.idRastreadoraConfiguracao);
                    using (DAL.Repositorio.Rastreadora objDALRastreadora = new DAL.Repositorio.Rastreadora())
                        retMacrosRastreadora = objDALRastreadora.GeraDadosMacro(pGrupo, pEmpresa, pIdRastreadora);
                }

                #endregion

                using (BLL.WS.Sascar.SasIntegraWSService sasIntegraWSService = new WS.Sascar.SasIntegraWSService())
                {
                    // The client is pointed at the configuration loaded last, which is the
                    // reloaded one when a password change ran.
                    sasIntegraWSService.Url = retMacrosRastreadora.urlProducao;

                    #region ProxyServidor

                    // A proxy is used only when an address is set, and proxy credentials only when
                    // the proxy user is non-empty.
                    if (null != retMacrosRastreadora.enderecoServidorProxy && retMacrosRastreadora.enderecoServidorProxy.Length > 0)
                    {
                        System.Net.WebProxy proxyObject = new System.Net.WebProxy(retMacrosRastreadora.enderecoServidorProxy, retMacrosRastreadora.portaServidorProxy);
                        if (retMacrosRastreadora.usuarioServidorProxy.Length > 0)
                        {
                            proxyObject.Credentials = new System.Net.NetworkCredential(retMacrosRastreadora.usuarioServidorProxy, retMacrosRastreadora.senhaServidorProxy);
                        }

                        sasIntegraWSService.Proxy = proxyObject;
                    }

                    #endregion ProxyServidor

                    // pTeclado 1 selects the 50 keyboard; any other value, including 0, selects
                    // the 100 keyboard.
                    var teclado = (pTeclado == 1 ? BLL.WS.Sascar.tipoTeclado.teclado50 : BLL.WS.Sascar.tipoTeclado.teclado100);
                    var retornoSascar = sasIntegraWSService.obterMacroTd50Tmcd(retMacrosRastreadora.usuario, retMacrosRastreadora.senha, teclado, true);

                    // A null response fails the call, while an empty array falls through as
                    // success with nothing saved.
                    if (null != retornoSascar)
                    {
                        if (retornoSascar.Count() > 0)
                        {
                            // The flag is true for the first item only and false for every later
                            // item, so, per the inline note, only the first call clears the stored
                            // data before saving.
                            bool bLimpado = true;
                            foreach (var item in retornoSascar)
                            {
                                using (DAL.Repositorio.Rastreadora objDALRastreadora = new DAL.Repositorio.Rastreadora())
                                {
                                    var retProcMacro = objDALRastreadora.ProcessaMacrosAdmnistradora(pIdRastreadora,
                                        item.idMacroTd50Tmcd,item.nome,bLimpado);

                                    //verifica se deu certo o processamento das informaçoes
                                    if (retProcMacro.erro)
                                    {
                                        // The first item that fails stops the loop; the items
                                        // before it have already been passed to the repository.
                                        throw new Exception("Erro ao processar as macros: " + retProcMacro.mensagem);
                                    }

                                    if (bLimpado)
                                    {
                                        //não limpa mais as informaçoes
                                        bLimpado = false;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        throw new Exception("Não foi encontrado macros para o teclado selecionado.");
                    }

                }
                return retRastreadora;
            }
            

            catch (Exception ex)
            {
                retRastreadora.Sucesso = false;
                retRastreadora.MensagemErro = ex.Message.ToString();

                Logger.Logger.error(this.ToString(), ex);

                return retRastreadora;
            }
        }

        /// <summary>
        /// Changes the web-service password. The new password is saved to configuration
        /// pIdRastreadoraConfiguracao only when the service answers with exactly the success text
        /// below. Any other answer is logged at debug level and the stored password is left as it
        /// is. Exceptions raised inside the try, including the one thrown when the save fails, are
        /// logged and not rethrown.
        /// </summary>
        private void TrocarSenhaSascar(string pUrlProducao, string pEndServidorProxy, int pPortaServidorProxy,
       string pUsuarioServidorProxy, string pSenhaServidorProxy, string pUsuarioWS, string pSenhaWS,
       string pNovaSenha, int pIdRastreadoraConfiguracao)
        {
            using (BLL.WS.Sascar.SasIntegraWSService client = new BLL.WS.Sascar.SasIntegraWSService())
            {
                try
                {

                    client.Url = pUrlProducao;

                    if (null != pEndServidorProxy && pEndServidorProxy.Length > 0)
                    {
                        System.Net.WebProxy proxyObject = new System.Net.WebProxy(pEndServidorProxy, pPortaServidorProxy);
                        if (pUsuarioServidorProxy.Length > 0)
                        {
                            proxyObject.Credentials = new System.Net.NetworkCredential(pUsuarioServidorProxy, pSenhaServidorProxy);
                        }

                        client.Proxy = proxyObject;
                    }

                    var resultado = client.atualizarSenha(pUsuarioWS, pSenhaWS, pNovaSenha);

                    // The comparison is exact and case-sensitive, so any change in the service's
                    // wording counts as a failed change.
                    if (resultado == "Login Atualizado com Sucesso! Agora o webservice já esta pronto para utilizacao!")
                    {
                        string requisicao = "Senha atualizada com sucesso.";
                        Logger.Logger.debug(this.ToString(), "TrocarSenhaSascar: " + requisicao);

                        using (DAL.Repositorio.Rastreadora objDALRastreadora = new DAL.Repositorio.Rastreadora())

                        {
                            var retConf = objDALRastreadora.AtualizaSenhaConfiguracaoRastreadora(pIdRastreadoraConfiguracao,
                                                                                           pNovaSenha);

                            // This throw is caught a few lines below and only logged, so
                            // ObterMacros continues with the password that is still stored.
                            if (retConf.erro)
                            {
                                throw new Exception("Ocorreu um erro ao tentar trocar a senha: " + retConf.mensagem);
                            }
                            
                        }
                    }
                    else
                    {
                        var temporario = "Não conseguiu trocar a senha.";
                        Logger.Logger.debug(this.ToString(), "TrocarSenhaSascar: " + temporario);
                    }

                    return;
                }
                catch (Exception ex)
                {
                    Logger.Logger.error(this.ToString(), ex);
                }
            }
        }
    }
}
