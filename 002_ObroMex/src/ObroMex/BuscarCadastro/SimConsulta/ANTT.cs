/*
 * Holds the ANTT carrier registration fields that ConsultaANTT fills from the JSON built by
 * executaConsulta, matched by property name.
 */
namespace ObroMex.BuscarCadastro.SimConsulta
{
    public partial class ANTT
    {

        public string raizCnpj { get; set; }
        public string numeroCnpj { get; set; }
        public string digitoCnpj { get; set; }
        public string operadorRntrc { get; set; }
        public string numeroRntrc { get; set; }
        public string nomeEmpresa { get; set; }
        public string dataCadastro { get; set; }

    }
}
