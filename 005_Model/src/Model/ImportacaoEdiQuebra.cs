/*
 * Holds one ImportacaoEdiQuebra entry keyed by a long id, giving a tabelaNome and an int ordem for
 * an EdiTipoRegistro, which lists these entries in its ediTipoRegistroQuebra_ediTipoRegistro
 * collection.
 */
using Model.Base;

namespace Model
{
    public class ImportacaoEdiQuebra : IModel
    {
        public ImportacaoEdiQuebra()
        {
        }

        public long id { get; set; }
        public int grupo { get; set; }
        public int empresa { get; set; }
        public int ediTipo { get; set; }
        /// <summary>
        /// ediTipoRegistro_id holds a number beside the ediTipoRegistro object below; neither is
        /// part of the key.
        /// </summary>
        public int ediTipoRegistro_id { get; set; }
        public string tabelaNome { get; set; }
        public int ordem { get; set; }
        public long idImportacaoEdi_id { get; set; }
    
        public virtual EdiTipoRegistro ediTipoRegistro { get; set; }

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
