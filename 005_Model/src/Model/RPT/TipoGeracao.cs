/*
 * Kind of report output. CSV is an alias of Texto (1) and Pdf of PDF (2).
 */
namespace Model.RPT
{
    public enum tipoGeracao
    {
        Texto = 1,
        PDF = 2,
        Pdf = PDF,
        CSV = Texto,
        Jasper_PDF = 3,
        Jasper_Console = 4,
    }
}
