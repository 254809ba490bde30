/*
 * Exposes three map operations, distance calculation, route planning and electronic fence checks,
 * each taking a list of requests and returning a list of results. Every method creates a new
 * BLL.Mapas.Mapas per call and returns its result unchanged, so no state is kept here.
 */
using System.Collections.Generic;
using Model.Mapas;

namespace ObroMex.Mapas
{
    public class Mapas
    {
        public List<RetornoCalculaDistanciaPontos> calculoDistanciaPontos(List<SolicitacaoCalculoDistancia> solicitacaoCalculoDistancia)
        {
            return new BLL.Mapas.Mapas().calculoDistanciaPontos(solicitacaoCalculoDistancia);
        }

        public List<PontoRoteirizacaoTrajeto> roteirizacaoTrajeto(List<SolicitacaoRoteirizacaoTrajeto> solicitacaoRoteirizacaoTrajeto)
        {
            return new BLL.Mapas.Mapas().roteirizacaoTrajeto(solicitacaoRoteirizacaoTrajeto);
        }

        public List<RetornoCercaEletronica> cercaEletronica(List<SolicitacaoCercaEletronica> solicitacaoCercaEletronica)
        {
            return new BLL.Mapas.Mapas().cercaEletronica(solicitacaoCercaEletronica);
        }
    }
}
