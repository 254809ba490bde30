/*
 * Holds one currency rate for a date: moeda_id and dataCambio form the two-part key, valor is the
 * optional amount, and moeda can hold the related Moeda object. keyToString and key expose the
 * same two fields.
 */
namespace Model
{
    using Model.Base;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class MoedaCambio : IModel
    {
        public MoedaCambio()
        {
        }
    
        public int moeda_id { get; set; }
        public System.DateTime dataCambio { get; set; }
        public Nullable<System.DateTime> dtinc { get; set; }
        public Nullable<System.DateTime> dtAlt { get; set; }
        public Nullable<decimal> valor { get; set; }
    
        public virtual Moeda moeda { get; set; }
    
    
        public string keyToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
    
            sb.AppendFormat("Codigo Moeda {0}, ", this.moeda_id); 
            sb.AppendFormat("Data Cambio {0}, ", this.dataCambio); 
    
            return sb.ToString();
        }
    
        /// <summary>
        /// Returns a new array on each call, with moeda_id boxed at index 0 and dataCambio at index
        /// 1; the moeda object is not part of it.
        /// </summary>
        public object[] key()
        {
            object[] KeyValue = new object[2];
            
            KeyValue.SetValue(this.moeda_id, 0);
            KeyValue.SetValue(this.dataCambio, 1);
    
            return KeyValue;            
        }
    }
}
