// Stand-in for the maker's ZENROTORCustomPrintForm library (not served here). Written from its caller
// (BLL RPT/Imprimir.cs, addCustomPaperSize). The library adds a custom paper size ("form") to a Windows printer.
// This environment has no printers (no print spooler), so, like an absent device, both methods record nothing
// and return, whatever the arguments.
namespace ZENROTORCustomPrintForm
{
    public static class ZENROTORCustomPrintForm
    {
        /// <summary>
        /// Acrescenta o papel nomePapel (largura x altura) à impressora nomeImpressora; definirComoPadrao o torna
        /// o papel padrão dela. Aqui não há impressoras: não grava nada e retorna.
        /// </summary>
        public static void AddCustomPaperSize(string nomeImpressora, string nomePapel, float largura, float altura, bool definirComoPadrao)
        {
        }

        /// <summary>
        /// O mesmo, na impressora padrão. Aqui não há impressoras: não grava nada e retorna.
        /// </summary>
        public static void AddCustomPaperSizeToDefaultPrinter(string nomePapel, float largura, float altura, bool definirComoPadrao)
        {
        }
    }
}
