/*
 * Output format for a pre-document, 1 to 4. The mixed-case names are aliases of these values.
 */
namespace Model.Enums
{
    public enum TipoDocumentoGerarPreDocumento
    {
        PDF = 1,
        XML = 2,
        PDFXML = 3,
        TEXT = 4,
        Pdf = PDF,
        Xml = XML,
        PdfeXML = PDFXML,
        Edi = TEXT,
    }
}
