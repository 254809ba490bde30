/*
 * Request for one point: grupo, empresa, trajeto and sequencia identify it, and longitude and
 * latitude locate it.
 */
namespace Model.Mapas
{
    public class SolicitacaoCalculoDistancia
    {
        public int grupo { get; set; }
        public int empresa { get; set; }
        public int trajeto { get; set; }
        public int sequencia { get; set; }
        public double longitude { get; set; }
        public double latitude { get; set; }
    }
}
