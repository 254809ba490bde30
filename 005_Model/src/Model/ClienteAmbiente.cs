/*
 * Records one environment of a client, with its type, version, release and sub-release. It is tied
 * to the client through idCliente_id and idCliente and keyed by a single long id, which
 * keyToString and key expose.
 */
using Model.Base;
using System;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model
{
    public class ClienteAmbiente : IModel
    {
       
		 
        public long id { get; set; }
        
        // Campos de Controle
        public DateTime dtinc { get; set; }
        /// <summary>
        /// dtinc is a non-nullable DateTime, so an unset value reads DateTime.MinValue, while dtAlt
        /// can be null.
        /// </summary>
        public Nullable<DateTime> dtAlt { get; set; }
        /// <summary>
        /// ativoInativo is a plain int that starts at 0 until set.
        /// </summary>
        public int ativoInativo { get; set; }
		
        #region Propriedades
        
        /// <summary>
        /// idCliente_id is nullable here, so an environment can have no client id. idCliente is the
        /// related navigation.
        /// </summary>
        [Display(Name = "Id do Cliente")]		
        public Nullable<long> idCliente_id { get; set; }
        
        [Display(Name = "Tipo do Ambiente")]		
        public Nullable<int> tipoAmbiente { get; set; }
        
        [Display(Name = "Versão do Ambiente")]		
        public string versao { get; set; }
        
        [Display(Name = "Release")]		
        public string release { get; set; }
        
        [Display(Name = "Sub-Release")]		
        public string subRelease { get; set; }

       #endregion

        public virtual Cliente idCliente { get; set; }

        /// <summary>
        /// For id 42 this returns "id 42 ", with a trailing space.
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
