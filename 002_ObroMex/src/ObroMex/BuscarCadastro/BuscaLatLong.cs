/*
 * Record for a geocoding lookup: sequencia, pais, cidade, uf and endereco, with latitude and
 * longitude kept as text and a nullable erro flag.
 */
namespace ObroMex.BuscarCadastro
{      
    public class BuscaLatLong
    {
        public bool? erro { get; set; }
        public string sequencia { get; set; }
        public string pais { get; set; }
        public string cidade { get; set; }
        public string uf { get; set; }
        public string endereco { get; set; }
        public string latitude { get; set; }
        public string longitude { get; set; }
    }
}
