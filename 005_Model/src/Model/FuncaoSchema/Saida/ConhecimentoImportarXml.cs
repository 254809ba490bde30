/*
 * Reports an XML import: erro and mensagEm, the geradoConhecimento flag, and the int key fields
 * from grupo to numero, which default to 0 if unset.
 */
namespace Model.FuncaoSchema.Saida
{
    public class ConhecimentoImportarXml
    {
        public bool erro { get; set; }

        public string mensagEm { get; set; }

        public bool geradoConhecimento { get; set; }

        public int grupo { get; set; }

        public int emPresa { get; set; }

        public int filial { get; set; }

        public int unidade { get; set; }

        public int diferenciadorNumero { get; set; }

        public int serie { get; set; }

        public int numero { get; set; }
    }
}
