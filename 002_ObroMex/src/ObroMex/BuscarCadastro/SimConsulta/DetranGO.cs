/*
 * Holds a vehicle record whose situation is spread over several Situacao strings, and every value
 * except CodigoConsultaSIM is a string. toVeiculo turns the identifying part into a Veiculo.
 */
namespace ObroMex.BuscarCadastro.SimConsulta
{
    public class DetranGO
    {
        public string Ano { get; set; }
        public string Chassi { get; set; }
        public string Cor { get; set; }
        public string Especie { get; set; }
        public string Marca { get; set; }
        public string Municipio { get; set; }
        public string NumeroMotor { get; set; }
        public string Observacao { get; set; }
        public string Placa { get; set; }
        public string Restricao { get; set; }
        public string SituacaoDetran { get; set; }
        public string SituacaoFurto { get; set; }
        public string SituacaoIpva { get; set; }
        public string SituacaoLicenciamento { get; set; }
        public string SituacaoMulta { get; set; }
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
        /// Sets six Veiculo fields: placa, chassi, marca, cor and both years, which come from the
        /// single Ano. For example, Ano "2017" yields anomodelo and anofabricacao "2017". The class
        /// has no Renavam, model, type or category property, so those Veiculo fields stay null.
        /// </summary>
        public Veiculo toVeiculo() 
        {
            return new Veiculo() { placa = Placa, chassi = Chassi,marca=Marca, anomodelo =Ano, anofabricacao =Ano, cor =Cor };
        }
    }
}
