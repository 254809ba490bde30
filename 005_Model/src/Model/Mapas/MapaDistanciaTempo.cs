/*
 * Carries one computed distance and travel time, or an erro text.
 */
namespace Model.Mapas
{
   public class MapaDistanciaTempo
    {
        public double distancia;
        public int tempo;//tempo em minutos
        public string erro;
    }
}
