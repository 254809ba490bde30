/*
 * Totals block of an imported NF-e holding products, frete, seguro, desconto and the note total.
 * Each is nullable, so a missing value stays null instead of 0.
 */
using Model.Base;
using System;
using System.Text;

namespace Model.ImportacaoModelo
{
    public class PreXmlNfeTotal : IModel
    {
        public int id { get; set; }
        public int idPreXmlNfe_id { get; set; }
        public Nullable<decimal> valorTotalProduto { get; set; }
        public Nullable<decimal> valorTotalFrete { get; set; }
        public Nullable<decimal> valorTotalSeguro { get; set; }
        public Nullable<decimal> valorTotalDesconto { get; set; }
        /// <summary>
        /// Nothing here derives this total from the other four values, so each is kept exactly as
        /// given.
        /// </summary>
        public Nullable<decimal> valorTotalNotaFiscal { get; set; }
    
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
