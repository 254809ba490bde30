/*
 * One ordered point of a cerca eletronica, carrying its sequencia, address parts, and
 * latitude/longitude coordinates.
 */
namespace Model.Mapas
{
    public class PontoCercaEletronica
    {
        public int sequencia { get; set; }
        public string pais { get; set; }
        public string uf { get; set; }
        public string cidade { get; set; }
        public string endereco { get; set; }
        public double latitude { get; set; }
        public double longitude { get; set; }
    }
}
