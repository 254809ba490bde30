/*
 * Returns a check's erro flag, mensagem and exceptioncontext, plus an int tipo that defaults to 0.
 */
namespace Model.FuncaoSchema.Saida
{
    public class AfretamentoVerificacoes
    {
        public bool erro { get; set; }

        public string mensagem { get; set; }

        public string exceptioncontext { get; set; }

        public int tipo { get; set; }
    }
}
