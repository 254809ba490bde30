/*
 * Common vehicle shape that the toVeiculo methods in SimConsulta fill. Each method sets some or
 * all of its eleven data properties, and none of them sets the error fields, which stay false, 0
 * and null.
 */
using System.Web;
using ObroMex;
namespace ObroMex.BuscarCadastro
{
    public class Veiculo
    {
        public bool contemErro { get; set; }
        public int codigoErro { get; set; }
        public string descricaoErro { get; set; }
        public string placa { get; set; }
        public string renavam { get; set; }
        public string chassi { get; set; }
        public string proprietario { get; set; }
        public string tipo { get; set; }
        public string marca { get; set; }
        public string modelo { get; set; }
        public string anomodelo { get; set; }
        public string anofabricacao { get; set; }
        public string cor { get; set; }
        public string categoria { get; set; }
    }
}
