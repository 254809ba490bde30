/*
 * Basic return shape: an error flag, a message and an exception context.
 */
namespace Model.FuncaoSchema.Ixlanor
{
    public class RetPadrao
    {
        public bool erro { get; set; }
        public string mensagem { get; set; }
        public string exceptionContext { get; set; }
    }
}
