/*
 * Runs one pass over the tracker configurations whose idrastreadora is autoTrac and whose
 * ativoexecucaoservico is 1. For each of their vehicles that has an account, it queries the latest
 * position and today's macros through AutoTracWS, using the production URL. The URL is read once,
 * and the three repositories are opened together and disposed when the pass ends. Each reply goes
 * only to the log, as an error or debug entry with the sent XML attached.
 */
using System.Collections.Generic;
using System.Linq;
using Logger;
using Logger.Util.Enums;

namespace Servicos
{
    /// <summary>Consulta das posições e macros das contas AutoTrac</summary>
    public class Rastreadora : Processo
    {
        public override int codigo { get { return 46; } }

        public override string nome { get { return "Rastreadora"; } }

        public override string descricao { get { return "Consulta das posições e macros das contas AutoTrac"; } }

        public override IEnumerable<Parametro> parametros
        {
            get
            {
                return new Parametro[]
                {

                };
            }
        }

        /// <summary>AutoTrac: idrastreadora das configurações, URLs e veículos da rastreadora.</summary>
        private const int autoTrac = 1;

        /// <summary>
        /// Para cada configuração AutoTrac ativa na execução do serviço, cada veículo da rastreadora (com sua conta)
        /// tem consultadas a última posição e as macros do dia; a BLL não as grava, ficam no log do serviço.
        /// </summary>
        public override void Executar()
        {
            // Looked up once per run by the autoTrac id, and only urlproducao is used below.
            Model.Rastreadora_UrlWebService urlWebService = new BLL.Rastreadora_UrlWebService().select(autoTrac);
            BLL.Rastreadoras.AutoTracWS autoTracWS = new BLL.Rastreadoras.AutoTracWS();
            using (DAL.Repositorio.Rastreadora_Configuracao configuracoes = new DAL.Repositorio.Rastreadora_Configuracao())
            using (DAL.Repositorio.Rastreadora_Veiculo veiculos = new DAL.Repositorio.Rastreadora_Veiculo())
            using (DAL.Repositorio.Rastreadora_Conta contas = new DAL.Repositorio.Rastreadora_Conta())
            {
                // ToList loads the whole result before the loop body issues further queries.
                foreach (Model.Rastreadora_Configuracao configuracao in configuracoes.getWhere(c => c.idrastreadora == autoTrac && c.ativoexecucaoservico == 1).ToList())
                {
                    // Vehicles with a null idrastcta are excluded, so the .Value read below always
                    // has a value.
                    foreach (Model.Rastreadora_Veiculo veiculo in veiculos.getWhere(v => v.idrastcfg == configuracao.id && v.idrastcta != null).ToList())
                    {
                        Model.Rastreadora_Conta conta = contas.get(veiculo.idrastcta.Value);
                        BLL.Rastreadoras.AutoTracWS.retornoWSAutoTrac posicao = autoTracWS.ConsultarPosicao(conta.codigointegracao, veiculo.codigointegracao, null, urlWebService.urlproducao, configuracao);
                        // The window runs from midnight today to now. For example, a run at 14:30
                        // covers 00:00 to 14:30 local time.
                        BLL.Rastreadoras.AutoTracWS.retornoWSAutoTrac macros = autoTracWS.ConsultarMacros(conta.codigointegracao, veiculo.codigointegracao, System.DateTime.Today, System.DateTime.Now, null, urlWebService.urlproducao, configuracao);
                        // Position and macros replies are logged the same way, in that order.
                        foreach (BLL.Rastreadoras.AutoTracWS.retornoWSAutoTrac retorno in new[] { posicao, macros })
                        {
                            // On error the text carries the reply's mensagem; otherwise it carries
                            // the returned XML.
                            string texto = string.Format("Conta {0}, antena {1}: {2}", conta.codigoconta, veiculo.numeroantena, retorno.erro ? retorno.mensagem : retorno.xmlRetorno);
                            // No try surrounds the web calls, so an exception from any query ends
                            // the run for all remaining vehicles and configurations.
                            if (retorno.erro)
                                Logger.Logger.error(this.ToString(), texto, retorno.xmlEnvio);
                            else
                                Logger.Logger.debug(this.ToString(), texto, retorno.xmlEnvio);
                        }
                    }
                }
            }
        }
    }
}
