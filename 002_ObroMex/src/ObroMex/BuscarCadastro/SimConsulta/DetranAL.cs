/*
 * Holds a vehicle record, including owner, restriction and infraction texts, as strings, and maps
 * part of it into the shared Veiculo through toVeiculo. It has a single Ano field instead of
 * separate fabrication and model years.
 */
namespace ObroMex.BuscarCadastro.SimConsulta
{
    public class DetranAL
    {
        public string Placa { get; set; }
        public string Renavam { get; set; }
        public string Licenciamento { get; set; }
        public string modelo { get; set; }
        public string Categoria { get; set; }
        public string Cor { get; set; }
        public string Ano { get; set; }
        public string Tipo { get; set; }
        public string Combustivel { get; set; }
        public string Especie { get; set; }
        public string Restricoes { get; set; }
        public string Proprietario { get; set; }
        public string Infracao { get; set; }
        public string Infracaosuspensa { get; set; }
        public string Debito { get; set; }
        public string Roubo { get; set; }
        public string furto { get; set; }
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
        /// Builds a Veiculo from nine properties. The one Ano value fills both anomodelo and
        /// anofabricacao, so Ano "2015" gives "2015" for each. The class has no Chassi or Marca, so
        /// those Veiculo fields stay null.
        /// </summary>
        public Veiculo toVeiculo()
        {
            return new Veiculo() { placa = Placa, renavam = Renavam, proprietario = Proprietario, tipo = Tipo, modelo = modelo, anomodelo = Ano, anofabricacao = Ano, cor = Cor, categoria = Categoria };
        }
        }
}
