/*
 * Entity for a vehicle type keyed by a short string codigo. It holds description, axle count,
 * traction and trailer flags, a type int and audit dates, with its cost-centre rows in
 * tipoVeiculoCentroCusto_tipoVeiculo. key and keyToString carry only codigo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;

namespace Model
{

    public class TipoVeiculo : Model.Base.IModel
    {

        public TipoVeiculo()
        {
            this.tipoVeiculoCentroCusto_tipoVeiculo = new System.Collections.Generic.List<TipoVeiculoCentroCusto>();
        }

        /// <summary>
        /// The string key is limited to 3 characters, the same limit
        /// TipoVeiculoCentroCusto.tipoVeiculo_id uses. Required with AllowEmptyStrings=true accepts
        /// "" but rejects null.
        /// </summary>
        [Key,Required(AllowEmptyStrings=true), StringLength(3, ErrorMessage="O tamanho do campo \"codigo \"\u00A0excedeu o tamanho máximo de 3 caracteres.")]
        public string codigo {get; set;}

        [StringLength(50, ErrorMessage="O tamanho do campo \"descricao \"\u00A0excedeu o tamanho máximo de 50 caracteres.")]
        public string descricao {get; set;}

        public Nullable<int> ativoInativo {get; set;}

        public Nullable<System.DateTime> dtinc {get; set;}

        public Nullable<System.DateTime> dtAlt {get; set;}

        public Nullable<int> quantidadeEixos {get; set;}

        [Required(AllowEmptyStrings=true)]
        public int tracao {get; set;}

        public Nullable<int> reboca {get; set;}

        public Nullable<int> padrao {get; set;}

        [Required(AllowEmptyStrings=true)]
        public int reboqueObrigatorio {get; set;}

        [Required(AllowEmptyStrings=true)]
        public int tipo {get; set;}

        public Nullable<System.DateTime> dtinativo {get; set;}
        public virtual System.Collections.Generic.ICollection<TipoVeiculoCentroCusto> tipoVeiculoCentroCusto_tipoVeiculo { get; set; }

        /// <summary>
        /// A null codigo formats as empty text, giving "Codigo , "; "ABC" would give "Codigo ABC,
        /// ".
        /// </summary>
        public string keyToString()
        {
            StringBuilder strB = new System.Text.StringBuilder();
            strB.AppendFormat("Codigo {0}, ", this.codigo);
            return strB.ToString();
        }

        public object[] key()
        {
            object[] objKey = new object[1];
            objKey.SetValue(this.codigo, 0);
            return objKey;
        }

    }
}
