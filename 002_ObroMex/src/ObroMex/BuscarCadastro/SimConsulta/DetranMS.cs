/*
 * Holds a vehicle record with identifiers, colour, city and a fabrication year as strings.
 * toVeiculo maps six of them into a Veiculo.
 */
namespace ObroMex.BuscarCadastro.SimConsulta
{
    public class DetranMS
    {
        public string Placa { get; set; }
        public string Chassi { get; set; }
        public string Motor { get; set; }
        public string Renavam { get; set; }
        public string Marca { get; set; }
        public string Cor { get; set; }
        public string Cidade { get; set; }
        public string AnoFabricacao { get; set; }
        public string DtExpDoc { get; set; }
        public string Observacao { get; set; }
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
        /// Copies placa, renavam, chassi, marca, anofabricacao and cor. The class has no model
        /// year, type or model property, so anomodelo, tipo and modelo stay null, and Motor and
        /// DtExpDoc are not carried over.
        /// </summary>
        public Veiculo toVeiculo() 
        {
            return new Veiculo() { placa = Placa, renavam = Renavam, chassi = Chassi ,marca = Marca ,anofabricacao = AnoFabricacao ,cor = Cor};
        }
        }
}
