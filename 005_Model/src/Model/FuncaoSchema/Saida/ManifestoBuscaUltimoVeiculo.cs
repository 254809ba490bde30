/*
 * Returns seven int document key fields plus trajeto; each is a plain int, so unset fields read 0.
 */
namespace Model.FuncaoSchema.Saida
{
    public class ManifestoBuscaUltimoVeiculo
    {
        public int grupo { get; set; }

        public int emPresa { get; set; }

        public int filial { get; set; }

        public int unidade { get; set; }

        public int diferenciadorNumero { get; set; }

        public int serie { get; set; }

        public int numero { get; set; }

        public int trajeto { get; set; }
    }
}
