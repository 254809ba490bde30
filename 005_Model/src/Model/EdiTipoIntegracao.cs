/*
 * Holds one EdiTipoIntegracao entry keyed by the single int sequencia, with a descricao, dates and
 * an active flag.
 */
using Model.Base;
using System;

namespace Model
{
    public class EdiTipoIntegracao : IModel
    {
        public EdiTipoIntegracao()
        {
        }

        public int sequencia { get; set; }
        public string descricao { get; set; }
        public Nullable<System.DateTime> dtinc { get; set; }
        public Nullable<System.DateTime> dtAlt { get; set; }
        /// <summary>
        /// ativoInativo is a plain int here, unlike the nullable one on EdiTipo, so it defaults to
        /// 0.
        /// </summary>
        public int ativoInativo { get; set; }
        public Nullable<System.DateTime> dtinativo { get; set; }

        #region IModel Members

        public string keyToString()
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            // For sequencia 9 this yields "Sequencia 9, ", trailing comma and space included.
            s.AppendFormat("Sequencia {0}, ", this.sequencia);
            return s.ToString();
        }

        public object[] key()
        {
            object[] obj = new object[1];
            obj.SetValue(this.sequencia, 0);
            return obj;
        }

        #endregion
    }
}
