/*
 * Holds a command text with its long id and its int tipoComando.
 */
namespace Model.FuncaoSchema.Saida
{
    public class IntegracaoBuscaComando
    {
        public long id { get; set; }

        public int tipoComando { get; set; }

        public string comando { get; set; }
    }
}
