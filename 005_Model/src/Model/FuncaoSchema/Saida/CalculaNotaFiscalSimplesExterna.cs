/*
 * Holds fuel totals, average consumption, the previous marker and the marker difference, first for
 * the vehicle and then for two refrigeration units. Each unit is named by its own
 * equipamentoRefrigeracao string.
 */
namespace Model.FuncaoSchema.Saida
{
    public class CalculaNotaFiscalSimplesExterna
    {
        public decimal quantidadeTotalCombustivel { get; set; }

        public decimal mEdiAConsumo { get; set; }

        /// <summary>
        /// Markers and their differences are ints, while quantities and averages are decimals, so a
        /// fractional marker reading cannot be held here.
        /// </summary>
        public int marcadorAnterior { get; set; }

        public int diferencaMarcador { get; set; }

        public decimal quantidadeTotalCombustivelRefrigeracao { get; set; }

        public decimal mEdiAConsumoRefrigeracao { get; set; }

        public int marcadorAnteriorRefrigeracao { get; set; }

        public int diferencaMarcadorRefrigeracao { get; set; }

        public string equipamentoRefrigeracao { get; set; }

        public string equipamentoRefrigeracao2 { get; set; }

        public decimal quantidadeTotalCombustivelRefrigeracao2 { get; set; }

        public decimal mEdiAConsumoRefrigeracao2 { get; set; }

        public int marcadorAnteriorRefrigeracao2 { get; set; }

        public int diferencaMarcadorRefrigeracao2 { get; set; }

        /// <summary>
        /// Factory averages exist only for the two refrigeration units, not for the vehicle.
        /// </summary>
        public decimal mEdiAConsumoFabricaRefrigeracao { get; set; }

        public decimal mEdiAConsumoFabricaRefrigeracao2 { get; set; }
    }
}
