/*
 * Holds a vehicle record as flat properties and converts it into the shared Veiculo type through
 * toVeiculo. Most values, years and money amounts included, are strings, so no parsing or
 * validation happens here. Only Passageiros and CodigoConsultaSIM are integers, and they default
 * to 0.
 */
namespace ObroMex.BuscarCadastro.SimConsulta
{
    public class DetranAC
    {
        public string Placa { get; set; }
        public string Renavam { get; set; }
        public string Chassi { get; set; }
        public string Marca { get; set; }
        public string modelo { get; set; }
        public string Cor { get; set; }
        public string Fab { get; set; }
        public string mod { get; set; }
        public string Tipo { get; set; }
        public string Combustivel { get; set; }
        public string Potencia { get; set; }
        public string cilindradas { get; set; }
        public string Categoria { get; set; }
        public int Passageiros { get; set; }
        public string Especie { get; set; }
        public string Nacionalidade { get; set; }
        public string Roubo { get; set; }
        public string Furto { get; set; }
        public string Situacao { get; set; }
        public string Licenciamento { get; set; }
        public string LicenciaentoAno { get; set; }
        public string LicenciaentoVencimento { get; set; }
        public string LicenciaentoValor { get; set; }
        public string LicenciaentoValorPago { get; set; }
        public string LicenciaentoValorDiferenca { get; set; }
        public string IPVAAno { get; set; }
        public string IPVAVencimento { get; set; }
        public string IPVAValor { get; set; }
        /// <summary>
        /// toVeiculo copies none of the properties from DataConsulta to TempoConsulta, so they are
        /// lost once a caller keeps only the Veiculo.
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
        /// Copies ten properties one to one into a new Veiculo, with Fab going to anofabricacao and
        /// mod to anomodelo. For example, Fab "2018" with mod "2019" yields anofabricacao "2018"
        /// and anomodelo "2019". proprietario and the error fields keep their defaults.
        /// </summary>
        public Veiculo toVeiculo() 
        { 
            return new Veiculo() {placa = Placa, renavam = Renavam, chassi = Chassi, tipo = Tipo, marca = Marca ,modelo=modelo, anomodelo = mod, anofabricacao = Fab, cor = Cor, categoria = Categoria };
        }
    }
}
