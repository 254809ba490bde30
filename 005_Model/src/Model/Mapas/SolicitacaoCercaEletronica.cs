/*
 * Wraps the fence points; the constructor creates an empty list so Add works immediately.
 */
using System.Collections.Generic;

namespace Model.Mapas
{
    public class SolicitacaoCercaEletronica
    {
        public List<PontoCercaEletronica> pontosCerca { get; set; }

        public SolicitacaoCercaEletronica()
        {
            pontosCerca = new List<PontoCercaEletronica>();
        }
    }
}
