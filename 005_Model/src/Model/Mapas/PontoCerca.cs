/*
 * A bare latitude/longitude pair for one point of a cerca.
 */
namespace Model.Mapas
{
    public class PontoCerca
    {
        public double latitude { get; set; }
        public double longitude { get; set; }
    }
}
