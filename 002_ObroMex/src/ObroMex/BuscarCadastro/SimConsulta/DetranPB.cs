/*
 * Holds a vehicle record that includes licensing, restriction and finance text as strings. Several
 * property names are lowercase and match Veiculo names, and toVeiculo copies those across together
 * with the other identifying fields.
 */
namespace ObroMex.BuscarCadastro.SimConsulta
{
    public class DetranPB
    {
        public string Licenciado { get; set; }
        public string Proprietario { get; set; }
        public string Placa { get; set; }
        public string Combustivel { get; set; }
        public string Marca { get; set; }
        public string modelo { get; set; }
        public string Especie { get; set; }
        /// <summary>
        /// The lowercase tipo, anofabricacao and anomodelo share names with Veiculo properties but
        /// belong to this class, and toVeiculo assigns them explicitly.
        /// </summary>
        public string tipo { get; set; }
        public string anofabricacao { get; set; }
        public string anomodelo { get; set; }
        public string Categoria { get; set; }
        public string Cor { get; set; }
        public string vencimento_licenciamento { get; set; }
        public string observacao { get; set; }
        public string Restricao { get; set; }
        public string Financeira { get; set; }
        public string Cidade { get; set; }
        public string Situacao { get; set; }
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
        /// Copies nine fields: placa, proprietario, tipo, marca, modelo, both years, cor and
        /// categoria. The class has no Renavam or Chassi property, so those are null in the result.
        /// </summary>
        public Veiculo toVeiculo() 
        {
            return new Veiculo() { placa = Placa, proprietario = Proprietario , tipo = tipo, marca = Marca, modelo = modelo,anomodelo = anomodelo,anofabricacao =anofabricacao, cor = Cor, categoria = Categoria };
        }
        }
}
