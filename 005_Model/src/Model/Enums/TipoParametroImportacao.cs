/*
 * Data types of import parameters, 1 to 6. Boolean, Date and String are aliases of Booleano, Data
 * and Texto.
 */
namespace Model.Enums
{
    public enum TipoParametroImportacao
    {
        Inteiro = 1,
        Decimal = 2,
        Booleano = 3,
        Data = 4,
        Texto = 5,
        DataHora = 6,
        Boolean = Booleano,
        Date = Data,
        String = Texto
    }
}
