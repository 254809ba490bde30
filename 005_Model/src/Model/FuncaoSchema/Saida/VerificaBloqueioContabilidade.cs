/*
 * Returns a mensagem and ignorandoBloqueioContabilidade, which is a string, not a bool.
 */
namespace Model.FuncaoSchema.Saida
{
    public class VerificaBloqueioContabilidade
    {
        public string mensagem { get; set; }

        public string ignorandoBloqueioContabilidade { get; set; }
    }
}
