/*
 * Returns erro as a string, not a bool, together with parcel and difference amounts and two
 * sequence numbers.
 */
namespace Model.FuncaoSchema.Saida
{
    public class ContaApagar
    {
        public string erro { get; set; }

        public decimal valorParcelas { get; set; }

        public decimal valorDiferenca { get; set; }

        public int sequencia { get; set; }

        public int sequenciaComposicao { get; set; }
    }
}
