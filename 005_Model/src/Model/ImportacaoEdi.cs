/*
 * Holds one ImportacaoEdi entry keyed only by a long id, with grupo, empresa, codigoEdiTipo and
 * usuarioInclusao values and two int flags.
 */
using Model.Base;
using System;

namespace Model
{
    public class ImportacaoEdi : IModel
    {
        public ImportacaoEdi()
        {
        }

        public long id { get; set; }
        public string descricao { get; set; }
        /// <summary>
        /// dtinc is a non-nullable DateTime, so an instance that never sets it holds
        /// DateTime.MinValue.
        /// </summary>
        public System.DateTime dtinc { get; set; }
        public Nullable<System.DateTime> dtAlt { get; set; }
        public int grupo { get; set; }
        public int empresa { get; set; }
        public int codigoEdiTipo { get; set; }
        public int usuarioInclusao { get; set; }
        public int gerarTabelaArquivoEdiImportado { get; set; }
        public int gravarSequenceRegistroPrincipal { get; set; }

        #region IModel Members

        public string keyToString()
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            s.AppendFormat("id {0} ", this.id);
            return s.ToString();
        }

        public object[] key()
        {
            // The element stored here is a boxed long, not an int.
            object[] obj = new object[1];
            obj.SetValue(this.id, 0);
            return obj;
        }

        #endregion
    }
}
