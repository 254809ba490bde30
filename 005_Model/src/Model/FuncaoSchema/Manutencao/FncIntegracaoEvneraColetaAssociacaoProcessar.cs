/*
 * Returns only an Erro flag, Mensagem and ExceptionContext, with no result data.
 */
namespace Model.FuncaoSchema.Manutencao
{
    public class EvneraColetaAssociacaoProcessar
    {
        public bool Erro { get; set; }

        public string Mensagem { get; set; }

        public string ExceptionContext { get; set; }
    }
}
