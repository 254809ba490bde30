/*
 * Tracks one service for a client: its name, type, status, code, version, last execution date and
 * an error marker. It is keyed by a long id and tied to the client through idCliente_id and
 * idCliente.
 */
using Model.Base;
using System;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model
{
    public class ClienteServico : IModel
    {
       
		 
        public long id { get; set; }
        
        [Display(Name = "Id do Cliente")]		
        public long idCliente_id { get; set; }
        
        #region Propriedades
        
        // Campos de Controle
        public Nullable<DateTime> dtinc { get; set; }
        /// <summary>
        /// Here dtinc and dtAlt sit inside the Propriedades region and are both nullable, unlike
        /// ClienteAmbiente's non-nullable dtinc.
        /// </summary>
        public Nullable<DateTime> dtAlt { get; set; }
        
        [Display(Name = "Nome do Serviço")]		
        public string nomeServico { get; set; }
        
        [Display(Name = "Data da Última Execução")]		
        public Nullable<DateTime> dtultiMaExecucao { get; set; }
        
        /// <summary>
        /// tipo, status and codigoServico are non-nullable ints that are 0 until set.
        /// servicoComErro is nullable.
        /// </summary>
        [Display(Name = "Tipo do Serviço")]		
        public int tipo { get; set; }
        
        [Display(Name = "Status do Serviço")]		
        public int status { get; set; }
        
        /// <summary>
        /// Like ClienteLog.codigoServico, this is an int.
        /// </summary>
        [Display(Name = "Código do Serviço")]		
        public int codigoServico { get; set; }
        
        [Display(Name = "Serviço com Erro")]		
        public Nullable<int> servicoComErro { get; set; }
        
        [Display(Name = "Versão")]		
        public string versao { get; set; }

       #endregion

        public virtual Cliente idCliente { get; set; }

        /// <summary>
        /// For id 3 this returns "id 3 ", with a trailing space.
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
