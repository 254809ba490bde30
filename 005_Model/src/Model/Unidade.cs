/*
 * Entity Unidade, keyed by four ints: grupo, empresa, filial_id and codigo. It stores an address,
 * phone and email contacts, mail account and server settings, coordinates and a polygon. It also
 * references a Filial and owns three collections of CadastroVinculo, PagamentoEletronicoFrete and
 * UnidadeParametro rows. key and keyToString list the four parts in the same order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;

namespace Model
{

    public class Unidade : Model.Base.IModel
    {

        public Unidade()
        {
            // All three collections start as new empty lists, so callers can add rows to a fresh
            // object without a null check.
            this.cadastroVinculo_unidadeAlocado = new System.Collections.Generic.List<CadastroVinculo>();
            this.pagamentoEletronicoFrete_unidade = new System.Collections.Generic.List<PagamentoEletronicoFrete>();
            this.unidadeParametro_unidade = new System.Collections.Generic.List<UnidadeParametro>();
        }

        /// <summary>
        /// Each key int defaults to 0 and Required cannot reject it, so an unset key part is stored
        /// as 0 rather than caught by validation.
        /// </summary>
        [Key,Required(AllowEmptyStrings=true)]
        public int grupo {get; set;}

        [Key,Required(AllowEmptyStrings=true)]
        public int empresa {get; set;}

        [Key,Required(AllowEmptyStrings=true)]
        public int filial_id {get; set;}

        [Key,Required(AllowEmptyStrings=true)]
        public int codigo {get; set;}

        [StringLength(50, ErrorMessage="O tamanho do campo \"descricao \"\u00A0excedeu o tamanho máximo de 50 caracteres.")]
        public string descricao {get; set;}

        public Nullable<int> ativoInativo {get; set;}

        public Nullable<System.DateTime> dtinc {get; set;}

        public Nullable<System.DateTime> dtAlt {get; set;}

        public Nullable<int> cep {get; set;}

        /// <summary>
        /// pais, uf and cidade_id take 3, 2 and 15 characters, the same limits as the origin and
        /// destination fields of Trajeto.
        /// </summary>
        [StringLength(3, ErrorMessage="O tamanho do campo \"pais \"\u00A0excedeu o tamanho máximo de 3 caracteres.")]
        public string pais {get; set;}

        [StringLength(2, ErrorMessage="O tamanho do campo \"uf \"\u00A0excedeu o tamanho máximo de 2 caracteres.")]
        public string uf {get; set;}

        [StringLength(15, ErrorMessage="O tamanho do campo \"cidade_id \"\u00A0excedeu o tamanho máximo de 15 caracteres.")]
        public string cidade_id {get; set;}

        [StringLength(50, ErrorMessage="O tamanho do campo \"endereco \"\u00A0excedeu o tamanho máximo de 50 caracteres.")]
        public string endereco {get; set;}

        public Nullable<int> numero {get; set;}

        [StringLength(20, ErrorMessage="O tamanho do campo \"complemento \"\u00A0excedeu o tamanho máximo de 20 caracteres.")]
        public string complemento {get; set;}

        [StringLength(20, ErrorMessage="O tamanho do campo \"bairro \"\u00A0excedeu o tamanho máximo de 20 caracteres.")]
        public string bairro {get; set;}

        /// <summary>
        /// fone and celular allow 11 characters while fax allows 16. Null passes each check, and
        /// longer text fails with the Portuguese message.
        /// </summary>
        [StringLength(11, ErrorMessage="O tamanho do campo \"fone \"\u00A0excedeu o tamanho máximo de 11 caracteres.")]
        public string fone {get; set;}

        [StringLength(16, ErrorMessage="O tamanho do campo \"fax \"\u00A0excedeu o tamanho máximo de 16 caracteres.")]
        public string fax {get; set;}

        [StringLength(11, ErrorMessage="O tamanho do campo \"celular \"\u00A0excedeu o tamanho máximo de 11 caracteres.")]
        public string celular {get; set;}

        [StringLength(100, ErrorMessage="O tamanho do campo \"email \"\u00A0excedeu o tamanho máximo de 100 caracteres.")]
        public string email {get; set;}

        /// <summary>
        /// Account name, password and the POP3 and SMTP server names are each limited to 50
        /// characters; their ports and the SSL flag are nullable ints.
        /// </summary>
        [StringLength(50, ErrorMessage="O tamanho do campo \"nomeContaEmail \"\u00A0excedeu o tamanho máximo de 50 caracteres.")]
        public string nomeContaEmail {get; set;}

        [StringLength(50, ErrorMessage="O tamanho do campo \"senhaContaEmail \"\u00A0excedeu o tamanho máximo de 50 caracteres.")]
        public string senhaContaEmail {get; set;}

        [StringLength(50, ErrorMessage="O tamanho do campo \"servidorPop3 \"\u00A0excedeu o tamanho máximo de 50 caracteres.")]
        public string servidorPop3 {get; set;}

        [StringLength(50, ErrorMessage="O tamanho do campo \"servidorSmtp \"\u00A0excedeu o tamanho máximo de 50 caracteres.")]
        public string servidorSmtp {get; set;}

        /// <summary>
        /// autenticacaoSmtp, matriz and rotinaEnvioEmail are plain ints, so they are never null and
        /// default to 0.
        /// </summary>
        [Required(AllowEmptyStrings=true)]
        public int autenticacaoSmtp {get; set;}

        [Required(AllowEmptyStrings=true)]
        public int matriz {get; set;}

        public Nullable<decimal> latitude {get; set;}

        public Nullable<decimal> longitude {get; set;}

        public Nullable<System.DateTime> dtinativo {get; set;}

        public Nullable<int> servidorPop3Porta {get; set;}

        public Nullable<int> servidorSmtpPorta {get; set;}

        public Nullable<int> autenticacaoSsl {get; set;}

        [Required(AllowEmptyStrings=true)]
        public int rotinaEnvioEmail {get; set;}

        /// <summary>
        /// The polygon text allows up to 15999 characters, about twice the route polygon limit in
        /// Trajeto.
        /// </summary>
        [StringLength(15999, ErrorMessage="O tamanho do campo \"poligonoAlvo \"\u00A0excedeu o tamanho máximo de 15999 caracteres.")]
        public string poligonoAlvo {get; set;}

        [StringLength(4, ErrorMessage="O tamanho do campo \"distritoRegiao_id \"\u00A0excedeu o tamanho máximo de 4 caracteres.")]
        public string distritoRegiao_id {get; set;}

        public Nullable<int> tipoLogradouro {get; set;}

        public Nullable<int> situacaoeSocial {get; set;}
        /// <summary>
        /// A single Filial reference sits alongside three virtual collections; virtual lets a
        /// derived class override these getters and setters.
        /// </summary>
        public virtual Filial filial { get; set; }
        public virtual System.Collections.Generic.ICollection<CadastroVinculo> cadastroVinculo_unidadeAlocado { get; set; }
        public virtual System.Collections.Generic.ICollection<PagamentoEletronicoFrete> pagamentoEletronicoFrete_unidade { get; set; }
        public virtual System.Collections.Generic.ICollection<UnidadeParametro> unidadeParametro_unidade { get; set; }

        /// <summary>
        /// Labels codigo as "Unidade": 1, 2, 3, 4 gives "Grupo 1, Empresa 2, Filial 3, Unidade 4, "
        /// with a trailing separator.
        /// </summary>
        public string keyToString()
        {
            StringBuilder strB = new System.Text.StringBuilder();
            strB.AppendFormat("Grupo {0}, ", this.grupo);
            strB.AppendFormat("Empresa {0}, ", this.empresa);
            strB.AppendFormat("Filial {0}, ", this.filial_id);
            strB.AppendFormat("Unidade {0}, ", this.codigo);
            return strB.ToString();
        }

        /// <summary>
        /// Returns a four-element array [grupo, empresa, filial_id, codigo], e.g. [1, 2, 3, 4], in
        /// the same order as keyToString.
        /// </summary>
        public object[] key()
        {
            object[] objKey = new object[4];
            objKey.SetValue(this.grupo, 0);
            objKey.SetValue(this.empresa, 1);
            objKey.SetValue(this.filial_id, 2);
            objKey.SetValue(this.codigo, 3);
            return objKey;
        }

    }
}
