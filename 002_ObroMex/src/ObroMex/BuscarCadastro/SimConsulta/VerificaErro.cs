/*
 * Holds the error fields that executaConsulta appends to every JSON result.
 */
namespace ObroMex.BuscarCadastro.SimConsulta
{
    public class VerificaErro
    {
        public bool contemErro { get; set; }
        public int codigoErro { get; set; }
        public string descricaoErro { get; set; }
    }
}
