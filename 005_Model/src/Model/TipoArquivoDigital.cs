/*
 * Entity for a digital-file type, keyed by the three ints grupo, empresa_id and codigo. It holds
 * audit dates, an active flag and a description, and links to an Empresa and to the ArquivoDigital
 * records of this type. keyToString and key expose the same key parts in the same order.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text;

namespace Model
{

    public class TipoArquivoDigital : Model.Base.IModel
    {

        public TipoArquivoDigital()
        {
            // Starts the collection empty, so a new object can be iterated or added to without a
            // null check.
            this.arquivoDigital_tipoArquivoDigital = new System.Collections.Generic.List<ArquivoDigital>();
        }

        /// <summary>
        /// Required on a non-nullable int never fails, since an int always holds a value; zero
        /// passes.
        /// </summary>
        [Key,Required(AllowEmptyStrings=true)]
        public int grupo {get; set;}

        [Key,Required(AllowEmptyStrings=true)]
        public int empresa_id {get; set;}

        [Key,Required(AllowEmptyStrings=true)]
        public int codigo {get; set;}

        public Nullable<System.DateTime> dtinc {get; set;}

        public Nullable<System.DateTime> dtAlt {get; set;}

        public Nullable<int> ativoInativo {get; set;}

        public string descricao {get; set;}

        public Nullable<System.DateTime> dtinativo {get; set;}
        public virtual Empresa empresa { get; set; }
        public virtual System.Collections.Generic.ICollection<ArquivoDigital> arquivoDigital_tipoArquivoDigital { get; set; }

        /// <summary>
        /// Example: 1, 2, 3 gives "grupo 1 empresa 2 codigo 3 ", trailing space included.
        /// </summary>
        public string keyToString()
        {
            StringBuilder strB = new System.Text.StringBuilder();
            strB.AppendFormat("grupo {0} ", this.grupo);
            strB.AppendFormat("empresa {0} ", this.empresa_id);
            strB.AppendFormat("codigo {0} ", this.codigo);
            return strB.ToString();
        }

        public object[] key()
        {
            object[] objKey = new object[3];
            objKey.SetValue(this.grupo, 0);
            objKey.SetValue(this.empresa_id, 1);
            objKey.SetValue(this.codigo, 2);
            return objKey;
        }

    }
}
