/*
 * Holds an access key, the XML content as a string and a file name.
 */
#region Usings


#endregion

namespace Model.FuncaoSchema.Saida
{
    public class CartaCorrecaoExportarXml
    {
        public string chaveAcesso { get; set; }

        public string conteudoXml { get; set; }

        public string nomeArquivo { get; set; }
    }
}
