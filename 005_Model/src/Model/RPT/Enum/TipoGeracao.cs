namespace Model.RPT
{
    public enum tipoGeracao
    {
        Texto = 1,
        PDF = 2,
        Pdf = PDF,
        CSV = Texto,
    }
}
