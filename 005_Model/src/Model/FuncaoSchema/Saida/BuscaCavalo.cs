/*
 * Pairs a placa string with an int tracao that defaults to 0.
 */
namespace Model.FuncaoSchema.Saida
{
    public class BuscaCavalo
    {
        public string placa { get; set; }

        public int tracao { get; set; }
    }
}
