/*
 * Free-text additional information of an imported NF-e, held in two strings. It is linked to a
 * PreXmlNfe through a required int id and a navigation property.
 */
using Model.Base;
using System.Text;

namespace Model.ImportacaoModelo
{
    public class PreXmlNfeInformacoesAdicionais:IModel
    {
        public int id { get; set; }
        public int idPreXmlNfe_id { get; set; }

        public string informacoesComplementar { get; set; }
        public string observacaoContribuinte { get; set; }


       
    
        /// <summary>
        /// Virtual, so a subclass may override how the parent is obtained.
        /// </summary>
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
