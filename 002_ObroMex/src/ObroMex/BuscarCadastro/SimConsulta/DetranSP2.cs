/*
 * Records status results for a vehicle, tax, fines, theft block, several kinds of restriction,
 * towing, and inspection and licensing years, as text, and reduces them to a Veiculo carrying only
 * Placa and Renavam.
 */
using System.Web;

namespace ObroMex.BuscarCadastro.SimConsulta
{
    public class DetranSP2
    {
        public string Placa { get; set; }
        public string Renavam { get; set; }
        /// <summary>
        /// Every status field stays on this object; none of them is passed on by toVeiculo, so code
        /// that needs them must read these properties directly.
        /// </summary>
        public string Ipva { get; set; }
        public string Multas { get; set; }
        public string Bloqueiofurto { get; set; }
        public string Restricaoadministrativa { get; set; }
        public string Restricaotributaria { get; set; }
        public string Restricajudiciaria { get; set; }
        public string Restricaofinanceira { get; set; }
        public string Registroguincho { get; set; }
        public string Inspecaoveicularano { get; set; }
        public string Licenciamentoano { get; set; }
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
        /// Returns a new Veiculo with just placa and renavam set.
        /// </summary>
        public Veiculo toVeiculo()
        {
            Veiculo veiculo = new Veiculo()
            {
                placa = Placa,
                renavam = Renavam
            };
            return veiculo;
        }
    }
}
