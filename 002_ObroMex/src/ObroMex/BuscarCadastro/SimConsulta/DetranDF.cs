/*
 * Holds a vehicle record with technical data, location and situation flags as strings and the
 * passenger count as an integer. toVeiculo maps a few identifying values into a Veiculo.
 */
namespace ObroMex.BuscarCadastro.SimConsulta
{
    public class DetranDF
    {
        public string Placa { get; set; }
        public string Renavam { get; set; }
        public string Chassi { get; set; }
        public string Marca { get; set; }
        public string modelo { get; set; }
        public string Tipo { get; set; }
        public string Combustivel { get; set; }
        public string Potencia { get; set; }
        public string cilindradas { get; set; }
        public string Categoria { get; set; }
        public int Passageiros { get; set; }
        public string Especie { get; set; }
        public string Nacionalidade { get; set; }
        public string Municipio { get; set; }
        /// <summary>
        /// Uf and Municipio stay on this object only, because Veiculo has no location fields.
        /// </summary>
        public string Uf { get; set; }
        public string Roubo { get; set; }
        public string Furto { get; set; }
        public string Situacao { get; set; }
        public string Anolicenciamento { get; set; }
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
        public Veiculo toVeiculo() 
        {
            // Produces a Veiculo from seven properties: placa, renavam, chassi, tipo, marca,
            // modelo and categoria. The class has no year or colour property, so anomodelo,
            // anofabricacao, cor and proprietario stay null.
            return new Veiculo() { placa = Placa, renavam = Renavam, chassi=Chassi, tipo = Tipo, marca = Marca, modelo = modelo, categoria = Categoria };
        }
    }
}
