/*
 * Holds one consultation result about a company as flat string properties, plus one integer code.
 * The class has no methods, so whatever fills it sets each property directly; unset strings stay
 * null and CodigoConsultaSIM stays 0.
 */
namespace ObroMex.BuscarCadastro.SimConsulta
{
    public class AnttCnpj
    {
        public string Transportador { get; set; }
        public string CNPJ { get; set; }
        public string Categoria { get; set; }
        public string RNTRC { get; set; }
        public string Situacao { get; set; }
        /// <summary>
        /// SituacaoFlag is its own string beside Situacao, and nothing in this class links the two.
        /// </summary>
        public string SituacaoFlag { get; set; }
        public string Municipio { get; set; }
        public string Uf { get; set; }
        public string DataEmissao { get; set; }
        public string DataValidade { get; set; }
        public string CNPJRaiz { get; set; }
        public string Empresaequiparada { get; set; }
        public string Empresaobrigada { get; set; }
        public string MotivoSuspensao { get; set; }
        public string Observacao { get; set; }
        public string AptoTransporteRemunerado { get; set; }
        public string DataConsulta { get; set; }
        public string URLProvaConsulta { get; set; }
        public string TipoLogradouro { get; set; }
        public string LogradouroSemTipo { get; set; }
        public string ChaveAcesso { get; set; }
        public string RCO_IDENTI { get; set; }
        /// <summary>
        /// C# names are case-sensitive, so cnpj is a separate property from CNPJ above, and the two
        /// can carry different values.
        /// </summary>
        public string cnpj { get; set; }
        public string IDParser { get; set; }
        public string Parser { get; set; }
        public string IDChaveAcesso { get; set; }
        public int CodigoConsultaSIM { get; set; }
        public string TempoConsulta { get; set; }
    }
}
