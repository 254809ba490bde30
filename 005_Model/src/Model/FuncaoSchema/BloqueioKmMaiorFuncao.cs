/*
 * Holds only a mensagem string, and no flag marks success or failure.
 */
namespace Model.FuncaoSchema
{
    public class BloqueioKmMaiorFuncao
    {
        public string mensagem { get; set; }
    }
}
