/*
 * Holds a vehicle record whose restrictions are split into general, financial, administrative and
 * judicial text fields, all of them strings. toVeiculo converts the identity fields into a
 * Veiculo.
 */
namespace ObroMex.BuscarCadastro.SimConsulta
{
    public class DetranBA
    {
        public string Proprietario { get; set; }
        public string Licenciado { get; set; }
        public string Aquisicao { get; set; }
        public string Ipva { get; set; }
        public string Placa { get; set; }
        public string Renavam { get; set; }
        public string Chassi { get; set; }
        public string Tipo { get; set; }
        public string Procedencia { get; set; }
        public string Marca { get; set; }
        public string modelo { get; set; }
        public string Categoria { get; set; }
        public string Especie { get; set; }
        public string AnoModelo { get; set; }
        public string Cor { get; set; }
        public string Combustivel { get; set; }
        public string AnoFabricacao { get; set; }
        /// <summary>
        /// The four restriction fields are independent strings. None is derived from the others,
        /// and none reaches Veiculo.
        /// </summary>
        public string Restricao { get; set; }
        public string RestricaoFinanceira { get; set; }
        public string RestricaoAdministrativa { get; set; }
        public string RestricaoJuridica { get; set; }
        public string ComunicadoVenda { get; set; }
        /// <summary>
        /// Nothing from DataConsulta onward is passed to Veiculo.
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
        /// Fills every Veiculo data property, eleven in all, one to one, with AnoModelo going to
        /// anomodelo and AnoFabricacao to anofabricacao. Only contemErro, codigoErro and
        /// descricaoErro keep their defaults of false, 0 and null.
        /// </summary>
        public Veiculo toVeiculo() 
        {
            return new Veiculo() { placa = Placa, renavam = Renavam, chassi = Chassi, proprietario = Proprietario, tipo = Tipo, marca = Marca, modelo = modelo, anomodelo = AnoModelo, anofabricacao = AnoFabricacao, cor = Cor, categoria = Categoria };
        }
    }
}
