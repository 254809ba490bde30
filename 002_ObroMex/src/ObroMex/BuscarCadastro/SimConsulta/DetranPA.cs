/*
 * Holds a vehicle record with identity, registration, licensing, body and capacity data, nearly
 * all as strings, and toVeiculo maps its identifying fields into a Veiculo. Only Eixos and
 * CodigoConsultaSIM are integers, so their defaults are 0, while every unset string is null.
 */
namespace ObroMex.BuscarCadastro.SimConsulta
{
    public class DetranPA
    {
        /// <summary>
        /// toVeiculo passes InformacoesProprietario as proprietario, and this class has no other
        /// owner property.
        /// </summary>
        public string InformacoesProprietario { get; set; }
        public string Placa { get; set; }
        public string PlacaAnterior { get; set; }
        public string Renavam { get; set; }
        public string Chassi { get; set; }
        public string TipoRemarcacaoChassi { get; set; }
        public string AnoFabricacao { get; set; }
        public string AnoModelo { get; set; }
        public string Categoria { get; set; }
        public string Marca { get; set; }
        public string Modelo { get; set; }
        public string MunicipioEmplacamento { get; set; }
        public string Procedencia { get; set; }
        public string Jurisdicao { get; set; }
        public int Eixos { get; set; }
        public string DataAquisicao { get; set; }
        public string DataRegistro { get; set; }
        public string Observacao { get; set; }
        public string AnoLicenciado { get; set; }
        public string Ipva { get; set; }
        public string DataLicenciamento { get; set; }
        public string Seguro { get; set; }
        public string SituacaoLicenciamento { get; set; }
        public string StatusVeiculo { get; set; }
        public string Cor { get; set; }
        public string Combustivel { get; set; }
        public string TipoVeiculo { get; set; }
        public string TipoCarroceria { get; set; }
        public string Potencia { get; set; }
        public string CaixaCambio { get; set; }
        public string Cilindradas { get; set; }
        public string CMT { get; set; }
        public string CapacidadeCarga { get; set; }
        public string PBT { get; set; }
        /// <summary>
        /// CapacidadePassageiros is a string here, unlike the integer Eixos, so a number arrives as
        /// text and is not parsed.
        /// </summary>
        public string CapacidadePassageiros { get; set; }
        public string NumeroMotor { get; set; }
        public string EspecieVeiculo { get; set; }
        public string Restricoes { get; set; }
        public string Infracoes { get; set; }
        /// <summary>
        /// The block from DataConsulta to TempoConsulta stays on this object and is not passed to
        /// Veiculo.
        /// </summary>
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
        /// Copies eleven fields into a Veiculo, taking tipo from TipoVeiculo and proprietario from
        /// InformacoesProprietario. For example, AnoModelo "2022" with AnoFabricacao "2021" gives
        /// anomodelo "2022" and anofabricacao "2021". PlacaAnterior, Restricoes and Infracoes are
        /// not copied.
        /// </summary>
        public Veiculo toVeiculo() 
        {
            return new Veiculo() { placa = Placa, renavam =Renavam , chassi =Chassi, proprietario = InformacoesProprietario, tipo = TipoVeiculo, marca = Marca, modelo = Modelo, anomodelo = AnoModelo, anofabricacao = AnoFabricacao, cor = Cor, categoria = Categoria };
        }
    }
}
