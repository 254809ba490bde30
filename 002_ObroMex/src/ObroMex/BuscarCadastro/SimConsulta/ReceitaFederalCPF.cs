/*
 * Holds a person-level lookup result, identity, birth, registration and death dates, status and
 * check values, as strings, followed by query metadata, with no behaviour of its own.
 */
using System.Web;

namespace ObroMex.BuscarCadastro.SimConsulta
{
    public class ReceitaFederalCPF
    {
        public string CPF { get; set; }
        public string Nome { get; set; }
        public string DtNascimento { get; set; }
        public string SituacaoCadastro { get; set; }
        public string DtInscricao { get; set; }
        public string SituacaoFlag { get; set; }
        public string CodigoControle { get; set; }
        public string DigitoVerificador { get; set; }
        public string DtObito { get; set; }
        public string DataConsulta { get; set; }
        public string URLProvaConsulta { get; set; }
        public string TipoLogradouro { get; set; }
        public string LogradouroSemTipo { get; set; }
        public string ChaveAcesso { get; set; }
        public string IDParser { get; set; }
        public string RCO_IDENTI { get; set; }
        /// <summary>
        /// datanascimento and cpf are separate from DtNascimento and CPF above; the names differ
        /// only by case or wording, and setting one leaves the other unchanged.
        /// </summary>
        public string datanascimento { get; set; }
        public string cpf { get; set; }
        public string Parser { get; set; }
        public string IDChaveAcesso { get; set; }
        public int CodigoConsultaSIM { get; set; }
        public string TempoConsulta { get; set; }
    }
}
