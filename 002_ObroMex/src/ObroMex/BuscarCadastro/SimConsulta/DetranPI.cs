/*
 * Holds the fields of a vehicle lookup result as plain string properties plus one integer, and
 * turns the four identifying ones into a Veiculo through toVeiculo. No property is checked or
 * converted, so whatever text was assigned is what toVeiculo passes on.
 */
using System.Web;

namespace ObroMex.BuscarCadastro.SimConsulta
{
    public class DetranPI
    {
        public string Obs { get; set; }
        public string Marca { get; set; }
        public string Modelo { get; set; }
        public string Placa { get; set; }
        public string Renavam { get; set; }
        public string Exercicio { get; set; }
        public string DataConsulta { get; set; }
        public string URLProvaConsulta { get; set; }
        public string TipoLogradouro { get; set; }
        public string LogradouroSemTipo { get; set; }
        public string ChaveAcesso { get; set; }
        public string RCO_IDENTI { get; set; }
        public string cnpj { get; set; }
        public string IDParser { get; set; }
        public string Parser { get; set; }
        public string IDChaveAcesso { get; set; }
        public int CodigoConsultaSIM { get; set; }
        public string TempoConsulta { get; set; }

        /// <summary>
        /// Builds a new Veiculo from Placa, Renavam, Marca and Modelo only; a property left unset
        /// is passed on as null, and Obs, Exercicio and the query metadata stay on this object.
        /// </summary>
        public Veiculo toVeiculo()
        {
            Veiculo veiculo = new Veiculo()
            {
                placa = Placa,
                renavam = Renavam,
                marca = Marca,
                modelo = Modelo
            };
            return veiculo;
        }
    }
}
