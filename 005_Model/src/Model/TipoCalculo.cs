/*
 * Entity for a calculation type used by AfretamentoCalculo records, keyed by grupo, empresa_id and
 * codigo. Besides the description and audit fields, it holds optional account, history and
 * cost-centre ids, required int flags, and an optional default value with its type. key and
 * keyToString both return the parts in the order grupo, empresa_id, codigo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;

namespace Model
{

    public class TipoCalculo : Model.Base.IModel
    {

        public TipoCalculo()
        {
            this.afretamentoCalculo_tipoCalculo = new System.Collections.Generic.List<AfretamentoCalculo>();
        }

        [Key,Required(AllowEmptyStrings=true)]
        public int grupo {get; set;}

        [Key,Required(AllowEmptyStrings=true)]
        public int empresa_id {get; set;}

        [Key,Required(AllowEmptyStrings=true)]
        public int codigo {get; set;}

        public Nullable<System.DateTime> dtinc {get; set;}

        public Nullable<System.DateTime> dtAlt {get; set;}

        public Nullable<int> ativoInativo {get; set;}

        /// <summary>
        /// StringLength lets null through; a longer text fails validation with the Portuguese
        /// message naming the field and the 100-character limit.
        /// </summary>
        [StringLength(100, ErrorMessage="O tamanho do campo \"descricao \"\u00A0excedeu o tamanho máximo de 100 caracteres.")]
        public string descricao {get; set;}

        public Nullable<int> reduzido_id {get; set;}

        public Nullable<int> historico_id {get; set;}

        public Nullable<int> centroCusto_id {get; set;}

        /// <summary>
        /// These int fields default to 0 on a new object, and Required cannot reject them because
        /// an int is never null.
        /// </summary>
        [Required(AllowEmptyStrings=true)]
        public int tipoOperacao {get; set;}

        public Nullable<System.DateTime> dtinativo {get; set;}

        [Required(AllowEmptyStrings=true)]
        public int baseRetencaoImpostos {get; set;}

        [Required(AllowEmptyStrings=true)]
        public int gerarContasApagar {get; set;}

        public Nullable<decimal> valorPadrao {get; set;}

        [Required(AllowEmptyStrings=true)]
        public int tipoValorPadrao {get; set;}

        public virtual System.Collections.Generic.ICollection<AfretamentoCalculo> afretamentoCalculo_tipoCalculo { get; set; }

        /// <summary>
        /// Example: 1, 2, 3 gives "Grupo 1, Empresa 2, Codigo 3, ", ending with a trailing
        /// separator.
        /// </summary>
        public string keyToString()
        {
            StringBuilder strB = new System.Text.StringBuilder();
            strB.AppendFormat("Grupo {0}, ", this.grupo);
            strB.AppendFormat("Empresa {0}, ", this.empresa_id);
            strB.AppendFormat("Codigo {0}, ", this.codigo);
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
