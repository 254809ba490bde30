/*
 * Routes tracking-provider requests to the integration class for the given provider id and wraps
 * the outcome in a RetRastreadora. Each public method switches on pIdRastreadora: macro lookup is
 * handled only for id 4, while vehicle authorization, its removal and the account and vehicle
 * searches are handled only for id 1, and any other id throws. Exceptions from validation,
 * dispatch or the provider class are logged and turned into a failed result with a method-specific
 * message instead of propagating, so callers must check Sucesso and MensagemErro. No state is kept
 * between calls.
 */
using System;
using BLL.Rastreadoras;
using Model.Rastreadoras;

namespace ObroMex.Rastreadora
{
    public class ProcessosRastreadora
    {
        /// <summary>
        /// Validates every argument before dispatch, so a zero group, company, provider id or
        /// keypad never reaches the provider class; each check throws into the local catch, which
        /// turns it into a failed result.
        /// </summary>
        public RetRastreadora ObterMacros(int pGrupo, int pEmpresa, int pIdRastreadora, int pTeclado)
        {
            RetRastreadora retorno = new RetRastreadora();
            // Success is preset only for the local object; when dispatch succeeds it is replaced
            // by the provider's own result, whose Sucesso comes from that class.
            retorno.Sucesso = true;
            try
            {
                if (pGrupo == 0)
                    throw new Exception("Grupo não informado");

                if (pEmpresa == 0)
                    throw new Exception("Empresa não informado");

                if (pIdRastreadora == 0)
                    throw new Exception("Id da Administradora não informado");

                if (pTeclado == 0)
                    throw new Exception("Teclado não informado não informado");

                // Keypad must be 1 or 2; for example 3 passes the zero check above but fails here.
                if (pTeclado != 1 && pTeclado != 2)
                    throw new Exception("Teclado informado não informado não é válido");

                // Only id 4 is handled here; an id such as 1, which the other methods accept, is
                // rejected for macros.
                switch (pIdRastreadora)
                {
                    case 4: //Sascar
                        retorno = new Sascar().ObterMacros(pGrupo, pEmpresa, pIdRastreadora, pTeclado);
                        break;
                    default:
                        throw new Exception("Processo Abortado! Rastreadora não homologada.");
                }
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                // Prefers the inner exception's message when there is one, else the outer message,
                // else an empty string; e.g. a wrapper exception with an inner "timeout" yields
                // "Erro ao Obter Macros. timeout".
                var Mensagem = ex.InnerException == null ? ex.Message == null ? "" : ex.Message.ToString() : ex.InnerException?.Message.ToString();
                retorno.MensagemErro = $"Erro ao Obter Macros. {Mensagem}";
                retorno.Sucesso = false;
            }
            return retorno;
        }

        public RetRastreadora AutorizarVeiculo(int pGrupo, int pEmpresa, int pIdRastreadora, string pPlaca)
        {
            // Unlike ObterMacros there is no argument validation or preset success flag; a result
            // returned by the provider class is passed back as it is.
            RetRastreadora retorno = new RetRastreadora();
            try
            {
                // Only id 1 is handled; any other id throws and comes back as a failed result.
                switch (pIdRastreadora)
                {
                    case 1: //AutoTrac
                        retorno = new AutoTrac().AutorizarVeiculo(pGrupo, pEmpresa, pIdRastreadora, pPlaca);
                        break;
                    default:
                        throw new Exception("Processo Abortado! Rastreadora não homologada.");
                }
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                var Mensagem = ex.InnerException == null ? ex.Message == null ? "" : ex.Message.ToString() : ex.InnerException?.Message.ToString();
                retorno.MensagemErro = $"Erro ao Autorizar Veículo. {Mensagem}";
                retorno.Sucesso = false;
            }
            return retorno;
        }

        public RetRastreadora RemoverAutorizarVeiculo(int pGrupo, int pEmpresa, int pIdRastreadora, string pPlaca)
        {
            RetRastreadora retorno = new RetRastreadora();
            try
            {
                switch (pIdRastreadora)
                {
                    case 1: //AutoTrac
                        retorno = new AutoTrac().RemoverAutorizarVeiculo(pGrupo, pEmpresa, pIdRastreadora, pPlaca);
                        break;
                    default:
                        throw new Exception("Processo Abortado! Rastreadora não homologada.");
                }
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                var Mensagem = ex.InnerException == null ? ex.Message == null ? "" : ex.Message.ToString() : ex.InnerException?.Message.ToString();
                retorno.MensagemErro = $"Erro ao Remover Autorizar Veículo. {Mensagem}";
                retorno.Sucesso = false;
            }
            return retorno;
        }

        public RetRastreadora BuscarContasRastreadora(int pGrupo, int pEmpresa, int pIdRastreadora)
        {
            RetRastreadora retorno = new RetRastreadora();
            try
            {
                switch (pIdRastreadora)
                {
                    case 1: //AutoTrac
                        retorno = new AutoTrac().BuscarContasRastreadora(pGrupo, pEmpresa, pIdRastreadora);
                        break;
                    default:
                        throw new Exception("Processo Abortado! Rastreadora não homologada.");
                }
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                var Mensagem = ex.InnerException == null ? ex.Message == null ? "" : ex.Message.ToString() : ex.InnerException?.Message.ToString();
                retorno.MensagemErro = $"Erro ao Buscar contas na Rastreadora. {Mensagem}";
                retorno.Sucesso = false;
            }
            return retorno;
        }

        /// <summary>
        /// Same dispatch and error handling as BuscarContasRastreadora, with the account code
        /// passed through; the error text is the same as that method's, so the message alone does
        /// not tell the two apart.
        /// </summary>
        public RetRastreadora BuscarVeiculoContaRastreadora(int pGrupo, int pEmpresa, int pIdRastreadora, string pCodigoConta)
        {
            RetRastreadora retorno = new RetRastreadora();
            try
            {
                switch (pIdRastreadora)
                {
                    case 1: //AutoTrac
                        retorno = new AutoTrac().BuscarVeiculoContaRastreadora(pGrupo, pEmpresa, pIdRastreadora, pCodigoConta);
                        break;
                    default:
                        throw new Exception("Processo Abortado! Rastreadora não homologada.");
                }
            }
            catch (Exception ex)
            {
                Logger.Logger.error(this.ToString(), ex);
                var Mensagem = ex.InnerException == null ? ex.Message == null ? "" : ex.Message.ToString() : ex.InnerException?.Message.ToString();
                retorno.MensagemErro = $"Erro ao Buscar contas na Rastreadora. {Mensagem}";
                retorno.Sucesso = false;
            }
            return retorno;
        }
    }

}
