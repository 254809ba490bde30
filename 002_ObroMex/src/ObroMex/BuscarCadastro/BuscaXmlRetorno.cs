/*
 * XML lookup result; the constructor starts it error-free with an empty description, and xml stays
 * null until set.
 */
namespace ObroMex.BuscarCadastro
{    
    public class BuscaXmlRetorno
    {
        public BuscaXmlRetorno()
        {
            this.contemErro = false;
            this.descricaoErro = "";
        }

        public bool contemErro { get; set; }
        public string descricaoErro { get; set; }

        public string xml { get; set; }
    }
}
