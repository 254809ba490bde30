/*
 * A 404 record of type 1 for one loading: location, center, loading and delivery dates, OT,
 * shipment, order, weight, lot, material, container, axles, body and identifier. Every field,
 * including the dates and weight, is a string, so any parsing is left to the caller.
 */
namespace Model.EdiImportacao
{
    public class Edi404Registro1
    {
        public string LOCALCARREGAMENTO { get; set; }

        public string CENTRO { get; set; }

        public string DTCARREGAMENTO { get; set; }

        public string DTENTREGA { get; set; }

        public string OT { get; set; }

        public string REMESSA { get; set; }

        public string PEDIDOOV { get; set; }

        public string PESO { get; set; }

        public string LOTE { get; set; }

        public string MATERIAL { get; set; }

        public string CONTAINER { get; set; }

        public string EIXOS { get; set; }

        public string CARROCERIA { get; set; }

        public string IDENTIFICADOR { get; set; }

    }
}
