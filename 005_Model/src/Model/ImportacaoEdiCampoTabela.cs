/*
 * Holds one ImportacaoEdiCampoTabela row keyed by a long id, naming a campoNome and tabelaNome
 * with a valor, a tipoCampo and a TipoOperacao. idImportacaoEdi_id has the same long type as
 * ImportacaoEdi.id. sequenciaCampo holds an EdiTipoRegistroCampo whose collection lists these
 * rows.
 */
using Model.Base;
using Model.Enums.EdiImportacao;
using System;

namespace Model
{
    public class ImportacaoEdiCampoTabela : IModel
    {
        public ImportacaoEdiCampoTabela()
        {
        }

        public long id { get; set; }
        public int grupo { get; set; }
        public int empresa { get; set; }
        public int ediTipo { get; set; }
        public int ediTipoRegistro { get; set; }
        /// <summary>
        /// Nullable, so a row may exist with no field number set.
        /// </summary>
        public Nullable<int> sequenciaCampo_id { get; set; }
        public string campoNome { get; set; }
        public string tabelaNome { get; set; }
        public string valor { get; set; }
        public int tipoCampo { get; set; }
        public TipoOperacao tipoOperacao { get; set; }
        public long idImportacaoEdi_id { get; set; }
        public Nullable<int> ordemQuebra { get; set; }
    
        public virtual EdiTipoRegistroCampo sequenciaCampo { get; set; }
        /// <summary>
        /// Though declared virtual, this is a plain int value, not a related object, and it starts
        /// at 0.
        /// </summary>
        public virtual int utilizarquebraespecifica { get; set; }

        #region IModel Members

        public string keyToString()
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            s.AppendFormat("id {0} ", this.id);
            return s.ToString();
        }

        public object[] key()
        {
            object[] obj = new object[1];
            obj.SetValue(this.id, 0);
            return obj;
        }

        #endregion
    }
}
