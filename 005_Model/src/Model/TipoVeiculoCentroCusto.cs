/*
 * Entity linking a vehicle type to a cost centre, one row per sequencia within a tipoVeiculo_id.
 * It has optional grupo, company, branch and unit ids, and navigations to CentroCusto and
 * TipoVeiculo.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model
{

    public class TipoVeiculoCentroCusto : Model.Base.IModel
    {

        public TipoVeiculoCentroCusto()
        {
        }

        /// <summary>
        /// Column(Order) fixes the composite key order: tipoVeiculo_id first, sequencia second, the
        /// same order key() and keyToString use.
        /// </summary>
        [Key, Column(Order = 0), Required(AllowEmptyStrings=true), StringLength(3, ErrorMessage="O tamanho do campo \"tipoVeiculo_id \"\u00A0excedeu o tamanho máximo de 3 caracteres.")]
        public string tipoVeiculo_id {get; set;}

        [Key, Column(Order = 1), Required(AllowEmptyStrings=true)]
        public int sequencia {get; set;}

        public Nullable<System.DateTime> dtinc {get; set;}

        public Nullable<System.DateTime> dtAlt {get; set;}

        public Nullable<int> grupo {get; set;}

        public Nullable<int> empresalocado {get; set;}

        public Nullable<int> filialLocado {get; set;}

        public Nullable<int> unidadeLocado_id {get; set;}

        /// <summary>
        /// centroCusto_id is nullable, so a row may exist without a linked CentroCusto.
        /// </summary>
        public Nullable<int> centroCusto_id {get; set;}
        public virtual CentroCusto centroCusto { get; set; }
        public virtual TipoVeiculo tipoVeiculo { get; set; }

        public string keyToString()
        {
            StringBuilder strB = new System.Text.StringBuilder();
            strB.AppendFormat("Tipo Veiculo {0}, ", this.tipoVeiculo_id);
            strB.AppendFormat("Sequencia {0}, ", this.sequencia);
            return strB.ToString();
        }

        public object[] key()
        {
            // Example: "ABC" and 2 give ["ABC", 2] here, and "Tipo Veiculo ABC, Sequencia 2, "
            // from keyToString.
            object[] objKey = new object[2];
            objKey.SetValue(this.tipoVeiculo_id, 0);
            objKey.SetValue(this.sequencia, 1);
            return objKey;
        }

    }
}
