/*
 * Holds one line of a temporary simplified invoice: product codes and supplier description, unit
 * price, quantity, total, optional discount, and optional reduzido and bombacombustivel values.
 * The only link field, id_notafiscalsimples_temporaria, has the same long type as
 * NotaFiscalSimplesTemporaria.id. There is no navigation property.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model
{
    public class NotaFiscalSimplesItemTemporaria : Model.Base.IModel
    {
        public NotaFiscalSimplesItemTemporaria()
        {
            // constructor
        }

        public long id { get; set; }

        public long id_notafiscalsimples_temporaria { get; set; }

        public string produto { get; set; }

        public string produtofornecedor { get; set; }

        public string descprodutofornecedor { get; set; }

        public double? valorunitario { get; set; }

        public double quantidade { get; set; }

        /// <summary>
        /// valortotal is stored as given, and nothing here derives it from quantidade and
        /// valorunitario. For 2 units at 10.5, the caller must set 21 itself.
        /// </summary>
        public double valortotal { get; set; }

        public int? reduzido { get; set; }

        public int? bombacombustivel { get; set; }

        public double? valordesconto { get; set; }


        public string keyToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendFormat("id {0} ", id);
            return sb.ToString();
        }

        public object[] key()
        {
            object[] oReturn = new object[1];
            oReturn.SetValue(id, 0);
            return oReturn;
        }
    }
}
