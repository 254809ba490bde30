/*
 * Business-layer access to EvneRa collection integration records: it reads a record by id, reads
 * the data set of the collection select function, and saves a record by inserting or updating it.
 * Each method opens its own DAL repository in a using block, so calls share no connection or
 * state. Every failure is logged and then rethrown as a plain Exception that carries only the
 * original message.
 */
using System;

namespace BLL.Manutencao
{
    public class IntegracaoEvneRa_Coleta
    {
        public Model.Manutencao.IntegracaoEvneRa_coleta buscaIntegracao(long idIntegracao)
        {
            try
            {
                using (DAL.Repositorio.Manutencao.IntegracaoEvneRa_Coleta DALIntegracao = new DAL.Repositorio.Manutencao.IntegracaoEvneRa_Coleta())
                {
                    // The repository result is returned unchanged, and the using block disposes
                    // the repository once the value has been obtained.
                    return DALIntegracao.buscarById(idIntegracao);
                }
            }
            catch (Exception err)
            {
                Logger.Logger.error(this.ToString(), err);
                throw new Exception(err.Message);
            }
        }

        /// <summary>Os dados da coleta a enviar (manutencao.fnc_integracao_evnera_coleta_select).</summary>
        public Model.FuncaoSchema.Manutencao.FncIntegracaoEvneRaColetaSelect BuscaDadosColeta(long idIntegracao)
        {
            try
            {
                using (DAL.Repositorio.Manutencao.IntegracaoEvneRa_Coleta DALIntegracao = new DAL.Repositorio.Manutencao.IntegracaoEvneRa_Coleta())
                {
                    return DALIntegracao.FncIntegracaoEvneraColetaSelect(idIntegracao);
                }
            }
            catch (Exception err)
            {
                Logger.Logger.error(this.ToString(), err);
                throw new Exception(err.Message);
            }
        }

        /// <summary>Grava o registro de integração: inclui quando não existe, altera quando existe.</summary>
        public void incluirAtualizarRegistro(Model.Manutencao.IntegracaoEvneRa_coleta integracaoEvneRa_Coleta)
        {
            try
            {
                using (DAL.Repositorio.Manutencao.IntegracaoEvneRa_Coleta DALIntegracao = new DAL.Repositorio.Manutencao.IntegracaoEvneRa_Coleta())
                {
                    // buscar receives the whole model object. A null result sends the record to
                    // inserir, and any other result sends it to updateAll on the repository opened
                    // above.
                    if (new DAL.Repositorio.Manutencao.IntegracaoEvneRa_Coleta().buscar(integracaoEvneRa_Coleta) == null)
                        DALIntegracao.inserir(integracaoEvneRa_Coleta);
                    else
                        DALIntegracao.updateAll(integracaoEvneRa_Coleta);
                }
            }
            catch (Exception err)
            {
                Logger.Logger.error(this.ToString(), err);
                throw new Exception(err.Message);
            }
        }
    }
}
