/*
 * Pairs an access key with its XML content held as a string.
 */
#region Usings


#endregion

namespace Model.FuncaoSchema.Saida
{
    public class DocumentoEletronicoExportarXml
    {
        public string chaveAcesso { get; set; }

        public string conteudoXml { get; set; }
    }
}
