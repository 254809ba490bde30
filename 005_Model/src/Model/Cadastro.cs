/*
 * Holds one registration record (Cadastro) keyed by the single string codigo. Its fields cover
 * address, contact, identity, banking, tax and integration data, and it carries collections of
 * related Afretamento, ContaApagar and PagamentoEletronicoFrete records. The constructor seeds
 * several coded int fields and creates every collection empty, so a new instance can be filled in
 * and given related items at once. The scalar fields are plain settable properties with a Display
 * label and no logic. keyToString and key both read only codigo, one giving a readable form and
 * the other an object array.
 */
using Model.Base;
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model
{
    /// <summary>
    /// Implements IModel with a one-part key, codigo. Nothing in this class assigns codigo, so it
    /// stays null until a caller sets it.
    /// </summary>
    public class Cadastro : IModel
    {
        /// <summary>
        /// The constructor runs before any object initializer, so values set in an initializer or
        /// later replace these defaults.
        /// </summary>
        public Cadastro()
        {
            // Seeds the coded fields: classificacaoIcms 3, optanteSimples 2 (Não per its label),
            // tipoContaBancaria 1, sexo 1, exportaAcima50Porcento 1 (Sim), classificacao 1 and
            // exibirBrowseCadastro 1 (Sim). Any int field not listed here, such as estadoCivil,
            // starts at 0.
            this.classificacaoIcms = 3;
            this.optanteSimples = 2;
            this.tipoContaBancaria = 1;
            this.sexo = 1;
            this.exportaAcima50Porcento = 1;
            this.classificacao = 1;
            this.exibirBrowseCadastro = 1;
            // Each of the eight navigation collections starts as an empty List, so code can
            // enumerate it or call Add right after construction. A setter can still replace a
            // collection, including with null.
            this.afretamento_cnpjCpfCodigoColigada = new List<Afretamento>();
            this.afretamento_cnpjCpfCodigoVeiculo = new List<Afretamento>();
            this.afretamento_motorista = new List<Afretamento>();
            this.contaApagar_cnpjCpfCodigoAdiantamento = new List<ContaApagar>();
            this.contaApagar_proprietario = new List<ContaApagar>();
            this.pagamentoEletronicoFrete_cnpjCpfCodigoFavorecidoValePedagio = new List<PagamentoEletronicoFrete>();
            this.pagamentoEletronicoFrete_cnpjCpfCodigoFavorecidoAdiantamento = new List<PagamentoEletronicoFrete>();
            this.pagamentoEletronicoFrete_cnpjCpfCodigoFavorecidoSaldo = new List<PagamentoEletronicoFrete>();
        }
        
		 
        /// <summary>
        /// This is the sole key field, read by keyToString and key. It is a string that may be null
        /// or empty, and both methods pass it through without checks.
        /// </summary>
        public string codigo { get; set; }
        
        // Campos de Controle
        public Nullable<DateTime> dtinc { get; set; }
        /// <summary>
        /// dtinc and dtAlt are both nullable, and nothing in this class sets them, so they stay
        /// null until assigned.
        /// </summary>
        public Nullable<DateTime> dtAlt { get; set; }
        
        #region Propriedades
        
        /// <summary>
        /// Display(Name) only supplies the label text for each property. It does not change how the
        /// value is stored, and it does not validate the value.
        /// </summary>
        [Display(Name = "País")]		
        public string pais { get; set; }
        
        [Display(Name = "Inscrição Estadual")]		
        public string inscricaoEstadual { get; set; }
        
        /// <summary>
        /// cep and numero are nullable ints, so a missing value is null rather than 0.
        /// </summary>
        [Display(Name = "CEP")]		
        public Nullable<Int32> cep { get; set; }
        
        [Display(Name = "Fone")]		
        public string fone { get; set; }
        
        [Display(Name = "Fax")]		
        public string fax { get; set; }
        
        [Display(Name = "Celular")]		
        public string celular { get; set; }
        
        [Display(Name = "UF")]		
        public string uf { get; set; }
        
        /// <summary>
        /// cidade_id holds a string, not a number. cidadeExpedicaoIdentidade_id and
        /// cidadeNaturalidade_id are strings as well.
        /// </summary>
        [Display(Name = "Cidade")]		
        public string cidade_id { get; set; }
        
        [Display(Name = "Bairro")]		
        public string bairro { get; set; }
        
        [Display(Name = "Razão Social")]		
        public string razaoSocial { get; set; }
        
        [Display(Name = "Nome Fantasia")]		
        public string nomeFantasia { get; set; }
        
        [Display(Name = "Endereço")]		
        public string endereco { get; set; }
        
        [Display(Name = "Numero")]		
        public Nullable<Int32> numero { get; set; }
        
        [Display(Name = "Complemento")]		
        public string complemento { get; set; }
        
        [Display(Name = "E-Mail")]		
        public string email { get; set; }
        
        [Display(Name = "Página da Internet")]		
        public string homePage { get; set; }
        
        [Display(Name = "Tipo do Cadastro")]		
        public Nullable<Int32> tipo { get; set; }
        
        [Display(Name = "Classificação ISO")]		
        public Nullable<Int32> classificacaoIso { get; set; }
        
        [Display(Name = "Qualificação ISO")]		
        public Nullable<Int32> qualificacaoIso { get; set; }
        
        [Display(Name = "Validade da Qualificação ISO")]		
        public Nullable<DateTime> dtValidadeQualificacaoIso { get; set; }
        
       
        /// <summary>
        /// Although this property is nullable, the constructor sets it to 3, so it is null only if
        /// a caller assigns null.
        /// </summary>
        [Display(Name = "Classificação do ICMS")]		
        public Nullable<Int32> classificacaoIcms { get; set; }
        
        [Display(Name = "Inscrição do INSS")]		
        public string inscricaoInss { get; set; }
        
        [Display(Name = "Quantidade de Dependentes")]		
        public Nullable<Int32> quantidadeDependentes { get; set; }
        
        [Display(Name = "Número do Cadastro Nacional ou Estrangeiro")]		
        public string numeroCadastroContribuinteEstrangeiro { get; set; }
        
        [Display(Name = "Ponto de Referência")]		
        public string pontoReferencia { get; set; }
        
        [Display(Name = "Segmento")]		
        public Nullable<Int32> segmento_id { get; set; }
        
        [Display(Name = "Identidade")]		
        public string identidade { get; set; }
        
        [Display(Name = "Órgão Emissor da Identidade")]		
        public string orgaoExpedicaoIdentidade { get; set; }
        
        [Display(Name = "País Emissor da Identidade")]		
        public string paisExpedicaoIdentidade { get; set; }
        
        [Display(Name = "UF Emissor da Identidade")]		
        public string ufExpedicaoIdentidade { get; set; }
        
        [Display(Name = "Cidade Emissor da Identidade")]		
        public string cidadeExpedicaoIdentidade_id { get; set; }
        
        [Display(Name = "Nome do Pai")]		
        public string nomePai { get; set; }
        
        [Display(Name = "Nome da Mãe")]		
        public string nomeMae { get; set; }
        
        [Display(Name = "Banco")]		
        public Nullable<Int32> bancoDeposito { get; set; }
        
        [Display(Name = "Agência")]		
        public string agenciaDeposito { get; set; }
        
        [Display(Name = "Conta")]		
        public string contaDeposito { get; set; }
        
        [Display(Name = "Data de Nascimento")]		
        public Nullable<DateTime> dtNascimento { get; set; }
        
        [Display(Name = "Data de Expedição da Identidade")]		
        public Nullable<DateTime> dtExpedicaoIdentidade { get; set; }
        
       
        /// <summary>
        /// This non-nullable int follows the 1 = Sim, 2 = Não scale from its label. The constructor
        /// sets it to 2, and any other value, including 0, matches neither choice.
        /// </summary>
        [Display(Name = "Optante Simples:  Sim (1) Não (2)")]		
        public int optanteSimples { get; set; }
        
        [Display(Name = "País de Naturalidade")]		
        public string paisNaturalidade { get; set; }
        
        [Display(Name = "UF de Naturalidade")]		
        public string ufNaturalidade { get; set; }
        
        [Display(Name = "Cidade de Naturalidade")]		
        public string cidadeNaturalidade_id { get; set; }
        
        [Display(Name = "Nome do Cônjuge")]		
        public string nomeconjuge { get; set; }
        
        /// <summary>
        /// The constructor does not seed estadoCivil, so a new instance has 0 here.
        /// </summary>
        [Display(Name = "Estado Civil")]		
        public int estadoCivil { get; set; }
        
        [Display(Name = "Pele")]		
        public string pele { get; set; }
        
        [Display(Name = "Barba")]		
        public string barba { get; set; }
        
        [Display(Name = "Cabelos")]		
        public string cabelos { get; set; }
        
        [Display(Name = "Olhos")]		
        public string olhos { get; set; }
        
        /// <summary>
        /// altura and peso are nullable decimals, and this class enforces no unit or range on them.
        /// </summary>
        [Display(Name = "Altura")]		
        public Nullable<decimal> altura { get; set; }
        
        [Display(Name = "Peso")]		
        public Nullable<decimal> peso { get; set; }
        
        [Display(Name = "Sinais Físicos")]		
        public string sinaisFisicos { get; set; }
        
        /// <summary>
        /// The constructor seeds sexo to 1, so unlike estadoCivil it never starts at 0.
        /// </summary>
        [Display(Name = "Sexo")]		
        public int sexo { get; set; }
        
        [Display(Name = "Número da CNH")]		
        public string numeroPermisso { get; set; }
        
        [Display(Name = "Validade da CNH")]		
        public Nullable<DateTime> dtValidadeNumeroPermisso { get; set; }
        
        [Display(Name = "Inscrição Municipal")]		
        public string inscricaoMunicipal { get; set; }
        
        [Display(Name = "Data de Nascimento do Cônjuge")]		
        public Nullable<DateTime> dtNascimentoconjuge { get; set; }
        
        [Display(Name = "Favorecido para Depósito")]		
        public string favorecidoDeposito { get; set; }
        
        [Display(Name = "Observação")]		
        public string observacao { get; set; }
        
        /// <summary>
        /// Uses the same 1/2 scale as optanteSimples, and the constructor starts it at 1 (Sim).
        /// </summary>
        [Display(Name = "Exibir no Browse de Cadastros:  Sim (1) Não (2)")]		
        public int exibirBrowseCadastro { get; set; }
        
        [Display(Name = "CNPJ da Holding")]		
        public string cnpjCpfCodigoHolding { get; set; }
        
        [Display(Name = "Classificação do ICMS Anterior à Exportação")]		
        public Nullable<Int32> classificacaoIcmsAnterior { get; set; }
        
        /// <summary>
        /// Uses the 1 = Sim, 2 = Não scale from its label, and the constructor starts it at 1.
        /// </summary>
        [Display(Name = "Exporta mais de 50% da Produção:  Sim (1) Não (2)")]		
        public int exportaAcima50Porcento { get; set; }
        
        
        /// <summary>
        /// This non-nullable int starts at 1 from the constructor.
        /// </summary>
        [Display(Name = "Classificação do Tomador do Serviço")]		
        public int classificacao { get; set; }
        
        [Display(Name = "Inscrição SUFRAMA")]		
        public string inscricaoSuframa { get; set; }
        
        [Display(Name = "Número RNTRC")]		
        public string numeroRntrc_id { get; set; }
        
        /// <summary>
        /// latitude and longitude are nullable decimals with no range check in this class.
        /// </summary>
        [Display(Name = "Latitude")]		
        public Nullable<decimal> latitude { get; set; }
        
        [Display(Name = "Longitude")]		
        public Nullable<decimal> longitude { get; set; }
        
        [Display(Name = "Número do IMEI")]		
        public string numeroImei { get; set; }
        
        /// <summary>
        /// Each of fone, fax and celular also has a separate DDD field and a SemDdd field. This
        /// class keeps all of them independent and never derives one from another.
        /// </summary>
        [Display(Name = "DDD do Fone")]		
        public string dddFone { get; set; }
        
        [Display(Name = "DDD do Fax")]		
        public string dddFax { get; set; }
        
        [Display(Name = "DDD do Celular")]		
        public string dddCelular { get; set; }
        
        [Display(Name = "Número do Fone Remetente para Integração")]		
        public string foneSemDdd { get; set; }
        
        [Display(Name = "Número do Fax Remetente para Integração")]		
        public string faxSemDdd { get; set; }
        
        [Display(Name = "Número do Celular Remetente para Integração")]		
        public string celularSemDdd { get; set; }
        
        [Display(Name = "E-Mail para Integração do Documento Eletrônico")]		
        public string emailIntegracaoDocumentoEletronico { get; set; }
        
        [Display(Name = "Código para Integração")]		
        public string codigoIntegracao { get; set; }
        
        /// <summary>
        /// The constructor starts tipoContaBancaria at 1.
        /// </summary>
        [Display(Name = "Tipo de Conta Bancária")]		
        public int tipoContaBancaria { get; set; }
        
        [Display(Name = "Código para Integração com Outro Sistema")]		
        public string codigoSistemaexterno { get; set; }
        
        [Display(Name = "TAC Equiparado")]		
        public Nullable<Int32> tacequiParado { get; set; }
        
        [Display(Name = "CNPJ/CPF/Código Favorecido")]		
        public string cnpjCpfCodigoFavorecido { get; set; }
        
        [Display(Name = "Polígono Alvo")]		
        public string poligonoAlvo { get; set; }
        
        [Display(Name = "Indicador da Natureza da Retenção")]		
        public Nullable<Int32> indicadorNaturezaRetencao { get; set; }
        
        [Display(Name = "Indicador da Inscrição Estadual")]		
        public Nullable<Int32> indicadorInscricaoEstadual { get; set; }
        
        #endregion
	
		/// <summary>
		/// Three collections hold Afretamento, two hold ContaApagar and three hold
		/// PagamentoEletronicoFrete. Each is a separate list, so an item added to one does not
		/// appear in the others. Being virtual, a derived type can override them.
		/// </summary>
		public virtual ICollection<Afretamento> afretamento_cnpjCpfCodigoColigada { get; set; }
		public virtual ICollection<Afretamento> afretamento_cnpjCpfCodigoVeiculo { get; set; }
		public virtual ICollection<Afretamento> afretamento_motorista { get; set; }
		public virtual ICollection<ContaApagar> contaApagar_cnpjCpfCodigoAdiantamento { get; set; }
		public virtual ICollection<ContaApagar> contaApagar_proprietario { get; set; }
		public virtual ICollection<PagamentoEletronicoFrete> pagamentoEletronicoFrete_cnpjCpfCodigoFavorecidoValePedagio { get; set; }
		public virtual ICollection<PagamentoEletronicoFrete> pagamentoEletronicoFrete_cnpjCpfCodigoFavorecidoAdiantamento { get; set; }
		public virtual ICollection<PagamentoEletronicoFrete> pagamentoEletronicoFrete_cnpjCpfCodigoFavorecidoSaldo { get; set; }

        /// <summary>
        /// Formats the key as "Codigo {0}, " with a trailing comma and space. For example, codigo
        /// "A1" gives "Codigo A1, ", and a null codigo formats as empty, giving "Codigo , ".
        /// </summary>
        public string keyToString()
        {
            StringBuilder sb = new StringBuilder();
			sb.AppendFormat("Codigo {0}, ", this.codigo);
            return sb.ToString();
        }
        /// <summary>
        /// Returns a new one-element array with codigo at index 0. A null codigo is stored as a
        /// null element.
        /// </summary>
        public object[] key()
        {
            object[] chaves = new object[1];
            chaves.SetValue(this.codigo, 0);
            return chaves;
	    }
    }
}
