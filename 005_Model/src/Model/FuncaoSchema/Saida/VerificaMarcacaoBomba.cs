/*
 * Declares an internal class with no members, visible only inside this assembly.
 */
namespace Model.FuncaoSchema.Saida
{
    class VerificaMarcacaoBomba
    {
    }
}
