/*
 * Deserialization target for a reply that holds a list of ErrosWS code/description pairs plus a
 * ColetaJson.
 */
using System.Collections.Generic;

namespace Model.EvneRa.Coleta
{
    public class JsonRetornoEnvioColeta
    {
        public List<ErrosWS> erros { get; set; }

        public ColetaJson Coleta { get; set; }
    }
    public class ErrosWS
    {
        public string codigo { get; set; }

        public string descricao { get; set; }
    }
}
