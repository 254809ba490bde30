/*
 * One entry of SolicitacaoRoteirizacaoTrajeto.entregas, with optional ordering and document
 * identifiers plus the entry's own latitude/longitude.
 */
namespace Model.Mapas
{
    public class PontoRoteirizacaoTrajeto
    {
        public Origem origem { get; set; }
        public int? ordem { get; set; }
        public int? sequenciapercurso { get; set; }
        public int? tipodocumento { get; set; }
        public int? grupo { get; set; }
        public int? empresa { get; set; }
        public int? filial { get; set; }
        public int? unidade { get; set; }
        public int? diferenciadornumero { get; set; }
        public int? serie { get; set; }
        public int? numero { get; set; }
        public double latitude { get; set; }
        public double longitude { get; set; }

        /// <summary>
        /// Nested type for the origem coordinates attached to each entry, with destino as a flag on
        /// that same point. origem stays null unless it is set.
        /// </summary>
        public class Origem 
        {
            public double latitude { get; set; }
            public double longitude { get; set; }
            public bool destino { get; set; }
        }
    }

   
}
