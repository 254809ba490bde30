/*
 * Unit of schedule repetition, from minute (1) up to yearly (6).
 */
namespace Model.Enums
{
    public enum Repeticao
    {
        Minuto = 1,
        Hora = 2,
        Diariamente = 3,
        Semanalmente = 4,
        Mensalmente = 5,
        Anualmente = 6
    }
}
