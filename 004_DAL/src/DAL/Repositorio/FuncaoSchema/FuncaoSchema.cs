/*
 * Holds two small Funcao subclasses, each wrapping a single long identifier into a one-slot
 * parametros array; the first targets manutencao.fnc_integracao_evnera_coleta_select.
 */
namespace DAL.Repositorio.FuncaoSchema
{
    using Model;

    public class IntegracaoEvneraColetaSelect : Funcao
    {
        public IntegracaoEvneraColetaSelect(long pIdIntegracao)
        {
            execute(pIdIntegracao);
        }

        private void execute(long pIdIntegracao)
        {
            nome = "manutencao.fnc_integracao_evnera_coleta_select";
            parametros = new object[]
            {
                pIdIntegracao
            };
        }
    }

    /// <summary>
    /// Same pattern for fnc_ocorrencia_processar_motafilaemail_posicaoveiculo;
    /// idOcorrenciaFilaEmail is boxed as a long, so its slot is never null.
    /// </summary>
    public class OcorrenciaProcessarmotaFilaEmailPosicaoVeiculo : Funcao
    {
        public OcorrenciaProcessarmotaFilaEmailPosicaoVeiculo(long idOcorrenciaFilaEmail)
        {
            execute(idOcorrenciaFilaEmail);
        }

        private void execute(long idOcorrenciaFilaEmail)
        {
            nome = "fnc_ocorrencia_processar_motafilaemail_posicaoveiculo";
            parametros = new object[]
            {
                idOcorrenciaFilaEmail
            };
        }
    }
}
