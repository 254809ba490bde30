/*
 * Holds a vehicle record with separate year fields, engine and capacity data, theft flags and
 * query metadata, and copies the core fields into a Veiculo via toVeiculo. All values are strings
 * except CodigoConsultaSIM, which defaults to 0.
 */
using System.Web;

namespace ObroMex.BuscarCadastro.SimConsulta
{
    public class DetranRO
    {
        public string Placa { get; set; }
        public string Chassi { get; set; }
        public string Renavam { get; set; }
        public string Tipo { get; set; }
        public string Marca { get; set; }
        public string Modelo { get; set; }
        /// <summary>
        /// AnoFabricacao is not read by toVeiculo; the manufacture year it sends comes from
        /// Fabricacao, so a value set only here does not reach the Veiculo.
        /// </summary>
        public string AnoFabricacao { get; set; }
        /// <summary>
        /// AnoModelo is the source of veiculo.anomodelo.
        /// </summary>
        public string AnoModelo { get; set; }
        public string Fabricacao { get; set; }
        public string NumeroMotor { get; set; }
        public string Cor { get; set; }
        public string AnoEmissaoLicenciamento { get; set; }
        public string AnoPagamentoLicenciamento { get; set; }
        public string Especie { get; set; }
        public string Categoria { get; set; }
        public string Combustivel { get; set; }
        public string Carroceria { get; set; }
        public string CapPassageiro { get; set; }
        public string CapCargas { get; set; }
        public string MunicipioEmplacamento { get; set; }
        public string Cilindrada { get; set; }
        public string HP { get; set; }
        public string Excecao { get; set; }
        public string Roubo { get; set; }
        public string Furto { get; set; }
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
        /// Builds a new Veiculo from ten properties, Placa through Categoria; no owner is set
        /// because the class has no owner property. Example: AnoModelo "2010" and Fabricacao "2009"
        /// give anomodelo "2010" and anofabricacao "2009", whatever AnoFabricacao holds.
        /// </summary>
        public Veiculo toVeiculo()
        {
            Veiculo veiculo = new Veiculo()
            {
                placa = Placa,
                renavam = Renavam,
                chassi = Chassi,
                tipo = Tipo,
                marca = Marca,
                modelo = Modelo,
                anomodelo = AnoModelo,
                anofabricacao = Fabricacao,
                cor = Cor,
                categoria = Categoria
            };
            return veiculo;
        }
    }
}
