/*
 * Holds a vehicle record made up mostly of payment and licensing status values, all as strings.
 * toVeiculo maps only the plate, the make and the two years into a Veiculo.
 */
namespace ObroMex.BuscarCadastro.SimConsulta
{
    public class DetranMG
    {
        public string Placa { get; set; }
        public string PlacaAnterior { get; set; }
        public string Municipio { get; set; }
        public string MunicipioAnterior { get; set; }
        public string Marca { get; set; }
        public string AnoFabricacao { get; set; }
        public string AnoModelo { get; set; }
        public string IPVAPago { get; set; }
        /// <summary>
        /// Parcela, Parcela2 and Parcela3 are three unrelated strings as far as this code goes, and
        /// nothing here reads or combines them.
        /// </summary>
        public string Parcela { get; set; }
        public string SeguroPago { get; set; }
        public string Parcela2 { get; set; }
        public string SeguroAnteriorPago { get; set; }
        public string Parcela3 { get; set; }
        public string TaxaLicenciamentoPaga { get; set; }
        public string DataLicenciamento { get; set; }
        public string SituacaoLicenciamento { get; set; }
        public string NumeroAR { get; set; }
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
        /// Copies only four values: Placa, Marca, AnoModelo into anomodelo and AnoFabricacao into
        /// anofabricacao. PlacaAnterior and MunicipioAnterior are not copied.
        /// </summary>
        public Veiculo toVeiculo() 
        {
            return new Veiculo() { placa = Placa, marca = Marca,anomodelo =AnoModelo, anofabricacao =AnoFabricacao };
        }
    }
}
