/*
 * Wraps a single int marker difference, which is 0 when unset.
 */
namespace Model.FuncaoSchema.Saida
{
    public class MarcadorCalculaDiferenca
    {
        public int diferencaMarcador { get; set; }
    }
}
