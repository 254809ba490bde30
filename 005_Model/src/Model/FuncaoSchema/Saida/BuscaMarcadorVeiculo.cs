/*
 * Holds two int marker readings; each is 0 when unset, never null.
 */
namespace Model.FuncaoSchema.Saida
{
    public class BuscaMarcadorVeiculo
    {
        public int marcadorChegadaVeiculo { get; set; }

        public int marcadorVeiculo { get; set; }
    }
}
