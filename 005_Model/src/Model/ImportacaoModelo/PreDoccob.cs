/*
 * Header row of an imported PreDoccob batch that holds the file name, import time and child
 * PreDoccobFatura rows. The key and keyToString methods expose the single long id as its identity.
 */
using Model.Base;
using System;
using System.Collections.Generic;
using System.Text;

namespace Model.ImportacaoModelo
{
    public class PreDoccob:IModel
    {
        public PreDoccob()
        {
            // The collection starts empty rather than null, so Add works on a new instance without
            // a null check.
            this.PreDoccobFatura = new List<PreDoccobFatura>();

        }
        public long id { get; set; }
        public System.DateTime dtinc { get; set; }
        public Nullable<System.DateTime> dtAlt { get; set; }
        public string descricao { get; set; }
        public string nomeArquivo { get; set; }
        public System.DateTime dtImportacao { get; set; }

        public virtual ICollection<PreDoccobFatura> PreDoccobFatura { get; set; }

        public string keyToString()
        {
            StringBuilder sb = new StringBuilder();
            // For id 42, this yields "id 42 " with a trailing space.
            sb.AppendFormat("id {0} ", id);
            return sb.ToString();
        }

        public object[] key()
        {
            object[] obj = new object[1];
            obj.SetValue(id, 0);
            return obj;
        }
    }
}
