/*
 * Validates a vehicle-association request for a coleta and, only if every check passes, hands it
 * to GerarDados.EvneRa to carry out the requested action. Validation first checks the action code
 * and required tags, then confirms that the vehicle, trailers and driver exist. It then rebuilds
 * the coleta key from the request and rejects coletas that have already reached the requested
 * stage, still have an open semaphore, or are cancelled. Any failure in either step is logged and
 * returned as a retornoWS with erro true and the exception message, so nothing is thrown to the
 * caller.
 */
using ObroMex.GerarDados;
using Model.EvneRa;
using ColetaAssoriarVeiculo = Model.EvneRa.ColetaAssoriarVeiculo;
using System;
using System.Web;
using System.Web.Services;

namespace ObroMex.EvneRa
{
    /// <summary>
    /// Associar o veículo e equipamentos
    /// </summary>
    public class ColetaAssociarVeiculo
    {
        /// <summary>
        /// Processar as ações informadas no arquvio json para associar o veículo
        /// </summary>
        /// <param name="pJsonAssociarVeiculo"></param>
        /// <returns></returns>
        public Model.EvneRa.retornoWS ProcessarAcaoColeta(ColetaAssoriarVeiculo.JsonAssociarVeiculo pJsonAssociarVeiculo)
        {
            // Used only for failures; a successful run returns the object produced by
            // ProcessarAssociacao instead.
            retornoWS lRetornoWS = new Model.EvneRa.retornoWS();
            try
            {
                // Validation throws on the first problem it finds, so the reply names only that
                // one, and the request is never processed after a failure.
                ValidarDadosAssociacaoVeiculo(pJsonAssociarVeiculo);
            }
            catch (Exception ex)
            {
                Logger.Logger.error(ToString(), ex);
                String lMessage = ex.Message == null ? "" : ex.Message.ToString();
                String lInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                String lStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                lRetornoWS.erro = true;
                lRetornoWS.mensagem = String.Format("Erro Integração EvneRa, " +
                        "Message: {0}", lMessage
                    );
                return lRetornoWS;
            }
            try
            {
                // Reached only after validation succeeded; errors raised while processing get the
                // same reply format as validation errors.
                return new GerarDados.EvneRa().ProcessarAssociacao(pJsonAssociarVeiculo);
            }
            catch (Exception ex)
            {
                Logger.Logger.error(ToString(), ex);
                String lMessage = ex.Message == null ? "" : ex.Message.ToString();
                String lInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                String lStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                lRetornoWS.erro = true;
                lRetornoWS.mensagem = String.Format("Erro Integração EvneRa, Message: {0}", lMessage);
                return lRetornoWS;
            }
        }

        /// <summary>
        /// Validar os dados da associação do veículo
        /// </summary>
        /// <param name="pJsonAssociarVeiculo"></param>
        /// <exception cref="Exception"></exception>
        public void ValidarDadosAssociacaoVeiculo(ColetaAssoriarVeiculo.JsonAssociarVeiculo pJsonAssociarVeiculo)
        {
            // Only actions 1 to 4 are accepted; 0, 5 or any other value is rejected before any
            // lookup.
            if (pJsonAssociarVeiculo.acao != 1 && pJsonAssociarVeiculo.acao != 2 && pJsonAssociarVeiculo.acao != 3 && pJsonAssociarVeiculo.acao != 4)
                throw new Exception("Ação deve ser 1: Associar; 2: Passar; 3: Realizar; 4: Finalizar. Tag: acao");
            if (String.IsNullOrEmpty(pJsonAssociarVeiculo.chavedocumentocoleta))
                throw new Exception("Deve ser informado a Chave de coleta. Tag: chaveDocumentoColeta");
            if (pJsonAssociarVeiculo.dataevento == null)
                throw new Exception("Data do evento deve ser informado. Tag: dataevento");
            if (String.IsNullOrEmpty(pJsonAssociarVeiculo.veiculo))
                throw new Exception("Veiculo deve ser informado. Tag: veiculo.");

            // Lookups run in this order: truck, trailers 1 to 3, driver, then the coleta itself.
            // The first record not found ends validation.
            BLL.Veiculo lbllVeiculo = new BLL.Veiculo();
            Model.Veiculo lmodVeiculo;
            lmodVeiculo = lbllVeiculo.select(pJsonAssociarVeiculo.veiculo);
            if (lmodVeiculo == null)
                throw new Exception("Veículo informado não localizado " + pJsonAssociarVeiculo.veiculo + ".");

            // Trailers and driver are optional: a null or empty tag skips its lookup, while a
            // non-empty code that is not found is an error.
            if(!String.IsNullOrEmpty(pJsonAssociarVeiculo.carreta1))
            {
                lmodVeiculo = lbllVeiculo.select(pJsonAssociarVeiculo.carreta1);
                if (lmodVeiculo == null)
                    throw new Exception("Carreta 1 informada não localizado " + pJsonAssociarVeiculo.carreta1 + ".");
            }
            if (!String.IsNullOrEmpty(pJsonAssociarVeiculo.carreta2))
            {
                lmodVeiculo = lbllVeiculo.select(pJsonAssociarVeiculo.carreta2);
                if (lmodVeiculo == null)
                    throw new Exception("Carreta 2 informada não localizado " + pJsonAssociarVeiculo.carreta2 + ".");
            }
            if (!String.IsNullOrEmpty(pJsonAssociarVeiculo.carreta3))
            {
                lmodVeiculo = lbllVeiculo.select(pJsonAssociarVeiculo.carreta3);
                if (lmodVeiculo == null)
                    throw new Exception("Carreta 3 informada não localizado " + pJsonAssociarVeiculo.carreta3 + ".");
            }

            if(!string.IsNullOrEmpty(pJsonAssociarVeiculo.motorista))
            {
                BLL.Cadastro lbllCadastro = new BLL.Cadastro();
                Model.Cadastro lcadsite;
                lcadsite = lbllCadastro.BuscarPorCodigo(pJsonAssociarVeiculo.motorista);
                if (lcadsite == null)
                    throw new Exception("Cadastro do motorista com código " + pJsonAssociarVeiculo.motorista + " não localizado.");
            }

            // The key parts Grupo, Empresa, Filial, Unidade, Diferenciador, Serie and Numero are
            // derived from the request by PreencheChaveDocumento. The same seven values appear,
            // dash-separated, in every coleta error message below.
            ParametrosChaveColeta lChave = new GerarDados.EvneRa().PreencheChaveDocumento(pJsonAssociarVeiculo);
            BLL.Coleta lbllColeta = new BLL.Coleta();
            Model.Coleta lmodColeta;
            lmodColeta = lbllColeta.BuscaPorChave(lChave.Grupo, lChave.Empresa, lChave.Filial, lChave.Unidade, lChave.Diferenciador, lChave.Serie, lChave.Numero);
            if (lmodColeta == null)
                throw new Exception(String.Format("Coleta não localizada com a chave " +
                    "({0}-{1}-{2}-{3}-{4}-{5}-{6})."  
                    , lChave.Grupo, lChave.Empresa, lChave.Filial, lChave.Unidade,
                    lChave.Diferenciador, lChave.Serie, lChave.Numero
                    )
                    );
            // An action is refused when the coleta has already reached that action's stage or a
            // later one, with situations 3 to 6 matching actions 1 to 4. Action n is refused for
            // any Situacao from n + 2 to 6. For example, action 2 on a coleta in situation 4 is
            // refused as PASSADO, while the same action on situation 3 passes this check.
            if (pJsonAssociarVeiculo.acao == 1 && lmodColeta.Situacao >= 3 && lmodColeta.Situacao <= 6 ||
                pJsonAssociarVeiculo.acao == 2 && lmodColeta.Situacao >= 4 && lmodColeta.Situacao <= 6 ||
                pJsonAssociarVeiculo.acao == 3 && lmodColeta.Situacao >= 5 && lmodColeta.Situacao <= 6 ||
                pJsonAssociarVeiculo.acao == 4 && lmodColeta.Situacao == 6)
            {
                String lSituacao;
                // Only situations 3 to 6 can reach this point, so the final branch corresponds to
                // situation 6.
                if (lmodColeta.Situacao == 3) // ASSOCIADO
                    lSituacao = "ASSOCIADO";
                else if (lmodColeta.Situacao == 4) // PASSADO
                    lSituacao = "PASSADO";
                else if (lmodColeta.Situacao == 5) // REALIZADO
                    lSituacao = "REALIZADO";
                else // FINALIZADO
                    lSituacao = "FINALIZADO";
                throw new Exception(String.Format("Coleta com a chave " +
                    "({0}-{1}-{2}-{3}-{4}-{5}-{6}) está com a situação {7}." 
                    , lChave.Grupo, lChave.Empresa, lChave.Filial, lChave.Unidade,
                       lChave.Diferenciador, lChave.Serie, lChave.Numero, lSituacao
                    )
                    );
            }
            // A Semaforo of 0 is reported as open and blocks the action, even when the situation
            // check passed.
            if (lmodColeta.Semaforo == 0)
                throw new Exception(String.Format("Coleta com a chave " +
                    "({0}-{1}-{2}-{3}-{4}-{5}-{6}) está com o semáforo aberto." 
                    , lChave.Grupo, lChave.Empresa, lChave.Filial, lChave.Unidade,
                       lChave.Diferenciador, lChave.Serie, lChave.Numero
                    )
                    );
            // Any cancellation date makes the coleta ineligible. As the last check, it is reported
            // only after all earlier checks passed.
            if (lmodColeta.DtCancelamento != null)
                throw new Exception(String.Format("Coleta com a chave " +
                    "({0}-{1}-{2}-{3}-{4}-{5}-{6}) está cancelada." 
                    , lChave.Grupo, lChave.Empresa, lChave.Filial, lChave.Unidade,
                       lChave.Diferenciador, lChave.Serie, lChave.Numero
                    )
                    );
        }
    }
}
