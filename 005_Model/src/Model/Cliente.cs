/*
 * Represents a Cliente keyed by a long id, with ativoInativo as an int, nome, usuario and senha
 * strings, and four child collections of ClienteAmbiente, ClienteComando, ClienteLog and
 * ClienteServico rows. The constructor starts each collection as an empty List, so a new instance
 * can receive children without null checks.
 */
namespace Model
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using Model.Base;

    public class Cliente : IModel
    { 
        public Cliente()
        {
            this.clienteAmbiente_idCliente = new List<ClienteAmbiente>();
            this.clienteComando_idCliente = new List<ClienteComando>();
            this.clienteLog_idCliente = new List<ClienteLog>();
            this.clienteServico_idCliente = new List<ClienteServico>();
        }
    
        public long id { get; set; }
        public System.DateTime dtinc { get; set; }
        public Nullable<System.DateTime> dtAlt { get; set; }
        public int ativoInativo { get; set; }
        public string nome { get; set; }
        public string usuario { get; set; }
        public string senha { get; set; }
    
        public virtual ICollection<ClienteAmbiente> clienteAmbiente_idCliente { get; set; }
        public virtual ICollection<ClienteComando> clienteComando_idCliente { get; set; }
        public virtual ICollection<ClienteLog> clienteLog_idCliente { get; set; }
        public virtual ICollection<ClienteServico> clienteServico_idCliente { get; set; }

        /// <summary>
        /// For id 7 this returns "id 7 " with a trailing space.
        /// </summary>
        public string keyToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("id {0} ", this.id);
            return sb.ToString();
        }
    
        public object[] key()
        {
            object[] key = new object[1];
            key.SetValue(this.id,0);
            return key;
        }
    }
}
