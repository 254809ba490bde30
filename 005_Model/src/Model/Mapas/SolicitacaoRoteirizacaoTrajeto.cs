/*
 * Holds the entregas to route; the constructor starts the list empty so callers can add stops
 * without a null check.
 */
using System.Collections.Generic;

namespace Model.Mapas
{
    public class SolicitacaoRoteirizacaoTrajeto
    {
        public SolicitacaoRoteirizacaoTrajeto()
        {
            entregas = new  List<PontoRoteirizacaoTrajeto>();
        }
        public List<PontoRoteirizacaoTrajeto> entregas { get; set; }
       
    }
}
