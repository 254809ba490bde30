/*
 * Holds one log entry for a client: service code, timestamp, log type, routine, message and
 * context. Optional fields identify a document by type, group, company, branch, unit,
 * differentiator, series, number, issuer and issue date, and also record the user, computer,
 * access key and automatic-generation id. There are no dtinc or dtAlt control fields, so dataHora
 * is the entry's only own timestamp. The entry is keyed by a single long id.
 */
using Model.Base;
using System;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model
{
    public class ClienteLog : IModel
    {
       
		 
        public long id { get; set; }
        
        /// <summary>
        /// A non-nullable long, so it is 0 until the caller links the entry to a client.
        /// </summary>
        [Display(Name = "Id do Cliente")]		
        public long idCliente_id { get; set; }
        
        #region Propriedades
        
        [Display(Name = "Código do Serviço")]		
        public int codigoServico { get; set; }
        
       
        /// <summary>
        /// Non-nullable, so an unset value reads DateTime.MinValue rather than null.
        /// </summary>
        [Display(Name = "Data e Hora do Log")]		
        public System.DateTime dataHora { get; set; }
        
        [Display(Name = "Tipo do Log")]		
        public int tipoLog { get; set; }
        
        [Display(Name = "Rotina")]		
        public string rotina { get; set; }
        
        [Display(Name = "Mensagem")]		
        public string mensagem { get; set; }
        
        [Display(Name = "Contexto")]		
        public string contexto { get; set; }
        
        /// <summary>
        /// Every document field from here on is nullable, so an entry can leave all of them null.
        /// </summary>
        [Display(Name = "Tipo do Documento")]		
        public Nullable<int> tipoDocumento { get; set; }
        
        [Display(Name = "Grupo do Documento")]		
        public Nullable<int> grupo { get; set; }
        
        [Display(Name = "Empresa do Documento")]		
        public Nullable<int> empresa { get; set; }
        
        [Display(Name = "Filial do Documento")]		
        public Nullable<int> filial { get; set; }
        
        [Display(Name = "Unidade do Documento")]		
        public Nullable<int> unidade { get; set; }
        
        [Display(Name = "Diferenciador do Documento")]		
        public Nullable<int> diferenciadorNumero { get; set; }
        
        [Display(Name = "Série do Documento")]		
        public Nullable<int> serie { get; set; }
        
        [Display(Name = "Numero do Documento")]		
        public Nullable<int> numeroSequencia { get; set; }
        
        [Display(Name = "Emissor do Documento")]		
        public string cnpjCpfCodigoEmissor { get; set; }
        
        [Display(Name = "Data da Emissão do Documento")]		
        public Nullable<DateTime> dtEmissao { get; set; }
        
        /// <summary>
        /// usuarioSistema is a nullable int, while computador and chaveAcesso are free strings.
        /// </summary>
        [Display(Name = "Usuario")]		
        public Nullable<int> usuarioSistema { get; set; }
        
        [Display(Name = "Computador")]		
        public string computador { get; set; }
        
        [Display(Name = "Chave de Acesso")]		
        public string chaveAcesso { get; set; }
        
        /// <summary>
        /// A nullable long, so it is null when unset.
        /// </summary>
        [Display(Name = "Id. Gerar Doc. Automatico")]		
        public Nullable<long> seqGerarDocumentoAutomatico { get; set; }

       #endregion

        public virtual Cliente idCliente { get; set; }

        /// <summary>
        /// For id 7 this returns "id 7 ", with a trailing space.
        /// </summary>
        public string keyToString()
        {
            StringBuilder sb = new StringBuilder();
			sb.AppendFormat("id {0} ", this.id);
		    return sb.ToString();
	    }
        /// <summary>
        /// Returns a one-element array holding the boxed id.
        /// </summary>
        public object[] key()
        {
            object[] chaves = new object[1];
            chaves.SetValue(this.id, 0);
            return chaves;
	    }
    }
}
