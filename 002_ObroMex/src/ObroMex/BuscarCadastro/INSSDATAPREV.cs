/*
 * Result holder pairing an error flag with its error description.
 */
namespace ObroMex.BuscarCadastro
{   
    public class INSSDATAPREV
    {
        public bool contemErro { get; set; }
        public string descricaoErro { get; set; }

    }
}
