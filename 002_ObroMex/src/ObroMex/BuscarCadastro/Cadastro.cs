/*
 * Registration lookup result returned by an IBuscarCadastro implementation through
 * BuscarCadastro.Cadastros. It holds an error flag and description, then company or person data:
 * names, activities, legal nature, address, contact, registration status with its dates, and the
 * consultation details.
 */
namespace ObroMex.BuscarCadastro
{    
    public class Cadastro
    {
        public bool contemErro { get; set; }
        public string descricaoErro { get; set; }
        public string DataAbertura { get; set; }
        public string RazaoSocial { get; set; }
        public string Nome { get; set; }
        public string NomeFantasia { get; set; }
        public string CodDescAtividadePrincipal { get; set; }
        public string CodDescAtividadeSecundaria { get; set; }
        public string Cnaes { get; set; }
        public string CodDescNaturezaJuridica { get; set; }
        public string Logradouro { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string CEP { get; set; }
        public string Bairro { get; set; }
        public string Municipio { get; set; }
        public string UF { get; set; }
        public string Email { get; set; }
        public string Telefone { get; set; }
        public string SituacaoCadastro { get; set; }
        public string SituacaoFlag { get; set; }
        public string DataSituacaoCadastro { get; set; }
        public string MotivoSituacao { get; set; }
        public string DataConsulta { get; set; }
        public string CodigoSituacao { get; set; }
        public string SituacaoEspecial { get; set; }
        public string DataSituacaoEspecial { get; set; }
        public string TipoLogradouro { get; set; }
        public string LogradouroSemTipo { get; set; }
        public string Matriz { get; set; }
        public string EFR { get; set; }
        public string URLProvaConsulta { get; set; }
        public string ChaveAcesso { get; set; }
        public string RCO_IDENTI { get; set; }
        public string cnpj { get; set; }
        public string IDParser { get; set; }
        public string Parser { get; set; }
        public string IDChaveAcesso { get; set; }

        /// <summary>
        /// CodigoConsultaSIM is the only integer field; every other value besides contemErro is a
        /// string, including dates such as DataAbertura and DataConsulta, so nothing here parses or
        /// validates them.
        /// </summary>
        public int CodigoConsultaSIM { get; set; }
        public string TempoConsulta { get; set; }


    }
}
