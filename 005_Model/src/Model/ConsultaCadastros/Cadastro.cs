/*
 * Plain holder for one registration lookup result. It carries tax ids and names, activity
 * descriptions, an address, the registration status with a flag and date, the lookup's own date
 * and number, and further dates, contacts and obligation fields. It has no behavior; callers fill
 * it and read it.
 */
using System;

namespace Model.ConsultaCadastros
{
    public class Cadastro
    {
        public string CNPJ { get; set; }
        public string IE { get; set; }
        /// <summary>
        /// Each DateTime here is non-nullable, so a date that was never set reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime DataAbertura { get; set; }
        public string RazaoSocial { get; set; }
        public string NomeFantasia { get; set; }
        public string AtividadeEconomica { get; set; }
        public string CodDescAtividadePrincipal { get; set; }
        public string CodDescAtividadeSecundaria { get; set; }
        public string CodDescNaturezaJuridica { get; set; }

        public string Logradouro { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string CEP { get; set; }
        public string Bairro { get; set; }
        public string Municipio { get; set; }
        public string UF { get; set; }

        /// <summary>
        /// The status is held as text here, while SituacaoFlag and CodigoSituacao hold integers.
        /// The type keeps no link between these three values.
        /// </summary>
        public string SituacaoCadastro { get; set; }
        public int SituacaoFlag { get; set; }
        public DateTime DataSituacaoCadastro { get; set; }
        
        public DateTime DataConsulta { get; set; }
        public int NumeroConsulta { get; set; }
        
        public string RegimeApuracao { get; set; }
        public int CodigoSituacao { get; set; }
        public DateTime DataInicioFuncionamento { get; set; }
        public DateTime DataInscricao { get; set; }
        public DateTime DataInicioEstabelecimento { get; set; }
        public string Estabelecimento { get; set; }
        public DateTime DataUltimaAtualizacao { get; set; }
        public string Email { get; set; }
        public string Telefone { get; set; }
        public string RegFiscal { get; set; }
        public string Informa { get; set; }
        public string ObrigNFe { get; set; }
        public DateTime DataObrigNFe { get; set; }
        public string ObrigEFD { get; set; }
    }
}
