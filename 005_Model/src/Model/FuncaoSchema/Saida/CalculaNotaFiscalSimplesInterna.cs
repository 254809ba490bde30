/*
 * Holds one fuel total, average, marker and difference for the vehicle and one such set for
 * refrigeration.
 */
namespace Model.FuncaoSchema.Saida
{
    public class CalculaNotaFiscalSimplesInterna
    {
        public decimal quantidadeTotalCombustivel { get; set; }

        public decimal mEdiAConsumo { get; set; }

        public int marcadorVeiculo { get; set; }

        public int diferencaMarcador { get; set; }

        public decimal quantidadeTotalCombustivelRefrigeracao { get; set; }

        public decimal mEdiAConsumoRefrigeracao { get; set; }

        /// <summary>
        /// marcadorVeiculoref is a decimal while marcadorVeiculo is an int, so the two marker
        /// readings convert differently.
        /// </summary>
        public decimal marcadorVeiculoref { get; set; }

        public int diferencaMarcadorRefrigeracao { get; set; }
    }
}
