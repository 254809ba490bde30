/*
 * Parameter kinds numbered 1 to 5, each name with its own value.
 */
namespace Model.Arquivo
{
    public enum TipoParametro
    {
        QUERY = 1,
        TEMPLATE = 2,
        HEADER = 3,
        MATRIX = 4,
        PLAIN = 5
    }
}
