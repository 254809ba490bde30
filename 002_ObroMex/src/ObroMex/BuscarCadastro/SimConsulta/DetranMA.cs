/*
 * Holds a short vehicle record with no plate or chassis. toVeiculo converts its five descriptive
 * values into a Veiculo.
 */
namespace ObroMex.BuscarCadastro.SimConsulta
{
    public class DetranMA
    {
        public string Renavam { get; set; }
        public string Marca { get; set; }
        public string Modelo { get; set; }
        public string CorBase { get; set; }
        public string Proprietario { get; set; }
        public string Municipio { get; set; }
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
        /// Maps Renavam, Proprietario, Marca, Modelo and CorBase, with CorBase going into cor. In
        /// the result, placa, chassi and both years are null, so callers cannot rely on a plate
        /// from this class.
        /// </summary>
        public Veiculo toVeiculo() 
        {
            return new Veiculo() { renavam = Renavam, proprietario = Proprietario, marca = Marca, modelo = Modelo, cor = CorBase };
        }
    }
}
