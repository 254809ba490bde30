using System.Collections.Generic;
using System.Linq;
using Model.Mapas;
using Xunit;

namespace Backend.Tests
{
    /// <summary>ObroMex.Mapas.Mapas (nothing serves it; called as a caller of ObroMex would) on the Google
    /// Directions stand-in (stubs/WebServicesGratuitos) at the URL of the general Google row.</summary>
    [Collection("SolreZo")]
    public class MapasTestes
    {
        public MapasTestes()
        {
            Servidor.Servir("stubs/WebServicesGratuitos", 8084);
            CadastroTestes.Google();
        }

        [Fact]
        public void Calcula_distancias_roteiriza_e_traca_a_cerca_pelas_coordenadas()
        {
            var mapas = new ObroMex.Mapas.Mapas();
            // São Paulo (Sé), Jundiaí and Campinas, given out of order
            var distancias = mapas.calculoDistanciaPontos(new List<SolicitacaoCalculoDistancia> {
                new SolicitacaoCalculoDistancia { trajeto = 1, sequencia = 2, latitude = -23.188, longitude = -46.884 },
                new SolicitacaoCalculoDistancia { trajeto = 1, sequencia = 1, latitude = -23.5503, longitude = -46.6339 },
                new SolicitacaoCalculoDistancia { trajeto = 1, sequencia = 3, latitude = -22.9064, longitude = -47.0616 } });
            // The expected order follows sequencia: São Paulo with 0, Jundiaí 47.693 from it, then
            // Campinas 36.203 from Jundiaí. So each distance is taken from the previous point, not
            // from the first.
            Assert.Equal(new[] { 0.0, 47.693, 36.203 }, distancias.Select(d => d.distancia));

            // from São Paulo: Campinas (1), Jundiaí (2), and Ribeirão Preto (3) as the last stop
            var origem = new PontoRoteirizacaoTrajeto.Origem { latitude = -23.5503, longitude = -46.6339 };
            var rota = mapas.roteirizacaoTrajeto(new List<SolicitacaoRoteirizacaoTrajeto> { new SolicitacaoRoteirizacaoTrajeto { entregas = {
                new PontoRoteirizacaoTrajeto { origem = origem, numero = 1, latitude = -22.9064, longitude = -47.0616 },
                new PontoRoteirizacaoTrajeto { origem = origem, numero = 2, latitude = -23.188, longitude = -46.884 },
                new PontoRoteirizacaoTrajeto { origem = origem, numero = 3, latitude = -21.1958, longitude = -47.8152 } } } });
            // Jundiaí (2) comes before Campinas (1) and Ribeirão Preto (3) stays last, giving 2,
            // 1, 3 instead of the input order.
            Assert.Equal(new int?[] { 2, 1, 3 }, rota.Select(p => p.numero));

            var cerca = mapas.cercaEletronica(new List<SolicitacaoCercaEletronica> { new SolicitacaoCercaEletronica { pontosCerca = {
                new PontoCercaEletronica { sequencia = 2, latitude = -23.188, longitude = -46.884 },
                new PontoCercaEletronica { sequencia = 1, latitude = -23.5503, longitude = -46.6339 },
                new PontoCercaEletronica { sequencia = 3, latitude = -22.9064, longitude = -47.0616 } } } }).Single();
            // The fence points are serialised as JSON in sequencia order, not input order, with
            // latitude and longitude only.
            Assert.Equal("[{\"latitude\":-23.5503,\"longitude\":-46.6339},{\"latitude\":-23.188,\"longitude\":-46.884},{\"latitude\":-22.9064,\"longitude\":-47.0616}]", cerca.pontos);
        }
    }
}
