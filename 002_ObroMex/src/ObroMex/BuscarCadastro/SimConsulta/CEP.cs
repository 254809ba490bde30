/*
 * Holds an address as the SIM Consultas CEP query returns it. It also inherits the error fields
 * that executaConsulta appends, and ConsultaCEP copies it onto the module's own CEP type.
 */
namespace ObroMex.BuscarCadastro.SimConsulta
{
    public class CEP : VerificaErro
    {

        public string cep { get; set; }
        public string tipoLogradouro { get; set; }
        public string logradouro { get; set; }
        public string bairro { get; set; }
        public string idCidade { get; set; }
        public string cidade { get; set; }
        public string ufSigla { get; set; }
        public string ufDescricao { get; set; }
        public string idPais { get; set; }
        public string pais { get; set; }

    }
}
