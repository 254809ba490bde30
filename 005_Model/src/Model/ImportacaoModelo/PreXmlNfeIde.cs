/*
 * Identification block of an imported NF-e holding uf, access key, number and emission date. It is
 * tied to its parent by the required int idPreXmlNfe_id.
 */
using Model.Base;
using System;
using System.Text;

namespace Model.ImportacaoModelo
{
    public class PreXmlNfeIde : IModel
    {
        public int id { get; set; }
        public int idPreXmlNfe_id { get; set; }

        public string uf { get; set; }
        public string chaveAcesso { get; set; }
        /// <summary>
        /// Stored as decimal, not int, so comparing it with the int note numbers on other types
        /// needs a conversion.
        /// </summary>
        public decimal numeroNotafisacal { get; set; }
        public System.DateTime dtEmissao { get; set; }

        public virtual PreXmlNfe idPreXmlNfe { get; set; }
        public string keyToString()
        {
            StringBuilder sb = new StringBuilder();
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
