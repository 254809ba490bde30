/*
 * Defines an internal vehicle record, visible only inside its assembly since the class has no
 * access modifier, with identification, year, colour, municipality, licensing and restriction
 * fields plus query metadata.
 */
using System.Web;

namespace ObroMex.BuscarCadastro.SimConsulta
{
    class DetranRS
    {
        public string Placa { get; set; }
        public string Chassi { get; set; }
        public string Renavam { get; set; }
        public string anofabricacao { get; set; }
        public string anomodelo { get; set; }
        public string Marca { get; set; }
        public string Modelo { get; set; }
        public string Tipo { get; set; }
        public string Especie { get; set; }
        public string Cor { get; set; }
        public string Municipio { get; set; }
        public string Licenciamento { get; set; }
        /// <summary>
        /// Restricao is kept only on this object; toVeiculo does not carry it over.
        /// </summary>
        public string Restricao { get; set; }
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
        /// Copies nine properties into a new Veiculo; categoria and proprietario are left unset
        /// because the class holds neither field. Years pass through unchanged from anofabricacao
        /// and anomodelo.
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
                anomodelo = anomodelo,
                anofabricacao = anofabricacao,
                cor = Cor
            };
            return veiculo;
        }
    }
}
