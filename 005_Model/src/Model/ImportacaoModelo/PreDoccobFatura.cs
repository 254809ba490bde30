/*
 * Fatura-level row under a PreDoccob holding number, dates, amount and a vinculadoAcertoViagem
 * int. It owns a list of PredoccobDocumento children.
 */
using Model.Base;
using System;
using System.Collections.Generic;
using System.Text;

namespace Model.ImportacaoModelo
{
    public class PreDoccobFatura:IModel
    {
        public PreDoccobFatura()
        {
            // The child list starts empty rather than null, so documents can be added to a fresh
            // object directly.
            this.predoccobDocumento_idPredoccob = new List<PredoccobDocumento>();
        }


        public long id { get; set; }
        /// <summary>
        /// This foreign id is nullable, so a fatura can exist without a PreDoccob, unlike
        /// PredoccobDocumento, whose parent id is required.
        /// </summary>
        public Nullable<long> idPredoccob_id { get; set; }
        public System.DateTime dtinc { get; set; }
        public Nullable<System.DateTime> dtAlt { get; set; }
        public string numero { get; set; }
        public Nullable<System.DateTime> dtEmissao { get; set; }
        public Nullable<System.DateTime> dtVencimento { get; set; }
        public Nullable<decimal> valorDocumento { get; set; }
        public Nullable<int> vinculadoAcertoViagem { get; set; }

        public virtual PreDoccob idPredoccob { get; set; }

        public virtual ICollection<PredoccobDocumento> predoccobDocumento_idPredoccob { get; set; }

        public string keyToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("id {0} ", id);
            return sb.ToString();
        }

        public object[] key()
        {
            // Returns a one-element array holding the boxed long id, for example {7L} for id 7,
            // since the key has no other part.
            object[] obj = new object[1];
            obj.SetValue(id, 0);
            return obj;
        }
    }
}
