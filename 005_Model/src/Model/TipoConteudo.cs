/*
 * Format of a payload's content, with XML as 1 and JSON as 2.
 */
namespace Model
{
    public enum TipoConteudo
    {
        XML = 1,
        JSON = 2
    }
}
