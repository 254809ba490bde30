/*
 * Stores one ImportacaoEdiCampoTabelaValor pair of valorarquivo and valorgravar strings;
 * idimportacaoedicampotabela has the same long type as ImportacaoEdiCampoTabela.id.
 */
using Model.Base;

namespace Model
{
    public class ImportacaoEdiCampoTabelaValor : IModel
    {
        public ImportacaoEdiCampoTabelaValor()
        {
        }

        public int grupo { get; set; }
        public int empresa { get; set; }
        public long idimportacaoedicampotabela { get; set; }
        /// <summary>
        /// grupo, empresa and idimportacaoedicampotabela stay out of the key; key and keyToString
        /// use id alone.
        /// </summary>
        public long id { get; set; }
        public string valorarquivo { get; set; }
        public string valorgravar { get; set; }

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
