/*
 * Holds a vehicle record with owner, licensing dates and restrictions as strings and with fee,
 * fine and tax amounts as doubles. toVeiculo converts the identifying part into a Veiculo.
 */
namespace ObroMex.BuscarCadastro.SimConsulta
{
    public class DetranAM
    {
        public string Proprietario { get; set; }
        public string Placa { get; set; }
        public string Renavam { get; set; }
        public string Chassi { get; set; }
        public string Marca { get; set; }
        public string Ano { get; set; }
        public string modelo { get; set; }
        public string Cor { get; set; }
        public string Categoria { get; set; }
        public string Tipo { get; set; }
        public string UltimoLicenciamento { get; set; }
        public string VencimentoLicenciado { get; set; }
        public string Restricoes { get; set; }
        /// <summary>
        /// The amounts from Taxas to Total are plain doubles with no link between them in code.
        /// Total is not computed from the others here, so it holds whatever value was assigned.
        /// </summary>
        public double Taxas { get; set; }
        public double MultasDETRAN { get; set; }
        public double MultasMunicipais { get; set; }
        public double MultasOutrasUFs { get; set; }
        public double SeguroObrigatorio { get; set; }
        public double IpvaAnosAnteriores { get; set; }
        public double IpvaExercicioAtual { get; set; }
        public double Total { get; set; }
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
        /// Copies eleven properties into a new Veiculo and writes Ano to both year fields. None of
        /// the double amounts or licensing data carry over, so a caller that needs the debts must
        /// keep this object.
        /// </summary>
        public Veiculo toVeiculo()
        {
            return new Veiculo() { placa = Placa, renavam = Renavam, chassi = Chassi, proprietario = Proprietario, tipo = Tipo, marca = Marca, modelo = modelo,anomodelo = Ano, anofabricacao = Ano,  cor = Cor, categoria = Categoria };
        }
        }
}
