/*
 * Describes a point of a trajeto within a grupo and empresa. It has optional sequencia and
 * document identifiers, plus two coordinate pairs: latitude/longitude and a separate
 * latitudeentrega/longitudeentrega pair.
 */
namespace Model.Mapas
{
    public class Ponto
    {
        public int grupo { get; set; }
        public int empresa { get; set; }
        public int? trajeto { get; set; }
        public int? sequencia { get; set; }
        public int? tipodocumento { get; set; }
        public int? filialdocumento { get; set; }
        public int? unidadedocumento { get; set; }
        public int? diferenciadornumerodocumento { get; set; }
        public int? seriedocumento { get; set; }
        public int? numerodocumento { get; set; }
        public double latitude { get; set; }
        public double longitude { get; set; }
        public double latitudeentrega { get; set; }
        public double longitudeentrega { get; set; }
    }
}
