/*
 * Result for one point of a distance calculation. It is keyed by the same grupo, empresa, trajeto
 * and sequencia fields as SolicitacaoCalculoDistancia, and adds ordem, distancia, tempo and an
 * erro text.
 */
namespace Model.Mapas
{
    public class RetornoCalculaDistanciaPontos
    {
        public int ordem { get; set; }
        public int grupo { get; set; }
        public int empresa { get; set; }
        public int trajeto { get; set; }
        public int sequencia { get; set; }
        public double distancia { get; set; }
        public int tempo { get; set; }
        public string erro { get; set; }
    }
}
