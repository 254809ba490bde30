/*
 * Stores a vehicle record as string properties plus query metadata and converts its main fields
 * into a Veiculo. Two properties differ only by case, modelo and Modelo, and toVeiculo treats them
 * as different fields with different targets.
 */
using System.Web;

namespace ObroMex.BuscarCadastro.SimConsulta
{
    public class DetranRN
    {
        public string Placa { get; set; }
        public string Renavam { get; set; }
        public string placaanterior { get; set; }
        public string Tipo { get; set; }
        public string Categoria { get; set; }
        public string Especie { get; set; }
        public string Passageiros { get; set; }
        public string Marca { get; set; }
        /// <summary>
        /// Lowercase modelo is the value copied to veiculo.modelo; the capitalised Modelo further
        /// down goes to anomodelo instead.
        /// </summary>
        public string modelo { get; set; }
        /// <summary>
        /// Fabricacao is copied to veiculo.anofabricacao as it stands, without parsing.
        /// </summary>
        public string Fabricacao { get; set; }
        public string Modelo { get; set; }
        public string Potencia { get; set; }
        public string Combustivel { get; set; }
        public string Cor { get; set; }
        public string Carroceria { get; set; }
        public string Proprietario { get; set; }
        public string Recadastrado { get; set; }
        public string proprietarioanterior { get; set; }
        public string situacaolacre { get; set; }
        public string Municipio { get; set; }
        public string Licenciado { get; set; }
        public string Adquirido { get; set; }
        public string Situacao { get; set; }
        public string Restricao { get; set; }
        public string Impedimentos { get; set; }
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
        /// Maps ten properties into a new Veiculo: for example, with modelo set to "X" and Modelo
        /// set to "2015", the result has modelo "X" and anomodelo "2015". No chassi is set here,
        /// since this class has no Chassi property, and placaanterior, Situacao and the restriction
        /// fields are not carried over.
        /// </summary>
        public Veiculo toVeiculo()
        {
            Veiculo veiculo = new Veiculo()
            {
                placa = Placa,
                renavam = Renavam,
                proprietario = Proprietario,
                tipo = Tipo,
                marca = Marca,
                modelo = modelo,
                anomodelo = Modelo,
                anofabricacao = Fabricacao,
                cor = Cor,
                categoria = Categoria
            };
            return veiculo;
        }
    }
}
