/*
 * Holds a short lookup result, Placa, RENAVAM, Proprietario, Arrendatario and Observacao, beside
 * the shared query metadata, and copies the first three into a Veiculo.
 */
using System.Web;

namespace ObroMex.BuscarCadastro.SimConsulta
{
    public class DetranSE
    {
        public string RENAVAM { get; set; }
        public string Placa { get; set; }
        public string Proprietario { get; set; }
        public string Arrendatario { get; set; }
        public string Observacao { get; set; }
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
        /// The uppercase RENAVAM feeds veiculo.renavam; Arrendatario and Observacao are not carried
        /// into the new Veiculo, and vehicle attributes such as marca or cor are left unset.
        /// </summary>
        public Veiculo toVeiculo()
        {
            Veiculo veiculo = new Veiculo()
            {
                renavam = RENAVAM,
                placa = Placa,
                proprietario = Proprietario
            };
            return veiculo;
        }
    }
}
