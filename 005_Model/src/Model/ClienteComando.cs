/*
 * Stores one command for a client: its type, text, situation and result. It is tied to the client
 * by idCliente_id and the idCliente navigation and keyed by a long id.
 */
using Model.Base;
using System;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model
{
    public class ClienteComando : IModel
    {
       
		 
        public long id { get; set; }
        
        /// <summary>
        /// Unlike ClienteAmbiente's, this id is a non-nullable long, so it is 0 until set.
        /// </summary>
        [Display(Name = "Id do Cliente")]		
        public long idCliente_id { get; set; }
        
        // Campos de Controle
        public DateTime dtinc { get; set; }
        public Nullable<DateTime> dtAlt { get; set; }    		
        
        #region Propriedades
        
        /// <summary>
        /// situacao and tipoComando are coded ints, and this class defines no values for them. Both
        /// start at 0.
        /// </summary>
        [Display(Name = "Situação")]		
        public int situacao { get; set; }
        
        [Display(Name = "Tipo do Comando")]		
        public int tipoComando { get; set; }
        
        [Display(Name = "Comando")]		
        public string comando { get; set; }
        
        [Display(Name = "Resultado")]		
        public string resultado { get; set; }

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
