/*
 * Holds a currency keyed by codigo alone. It has a nullable moedaConversao_id beside a virtual
 * moedaConversao reference to another Moeda, a Moeda collection named after that reference, and a
 * MoedaCambio collection. The constructor creates both collections, so a new instance never starts
 * with them null.
 */
using Model.Base;
using System;
using System.Text;
using System.Collections.Generic;

namespace Model {
    public class Moeda : IModel {
        public Moeda() {
            this.moeda_moedaConversao = new List<Moeda>();
            this.moedaCambio_moeda = new List<MoedaCambio>();
        }
        public int codigo { get; set; }
        public string nome { get; set; }
        /// <summary>
        /// ativoInativo is a nullable int and dtinativo a nullable date, and the class sets neither
        /// one from the other.
        /// </summary>
        public int? ativoInativo { get; set; }
        public DateTime? dtinc { get; set; }
        public DateTime? dtAlt { get; set; }
        public string simBolo { get; set; }
        public string codigoInternacional { get; set; }
        public int? moedaConversao_id { get; set; }
        public DateTime? dtinativo { get; set; }
        public string pais_id { get; set; }
        public virtual Moeda moedaConversao { get; set; }
        public virtual ICollection<Moeda> moeda_moedaConversao { get; set; }
        public virtual ICollection<MoedaCambio> moedaCambio_moeda { get; set; }
        public String keyToString() {
		    var b = new StringBuilder();
		    b.AppendFormat("Codigo Moeda {0}, ", this.codigo);
		    return b.ToString();
        }

        /// <summary>
        /// Returns a one-element array holding codigo boxed as an Int32. keyToString reports the
        /// same field, so codigo 5 gives "Codigo Moeda 5, ".
        /// </summary>
        public Object[] key() {
            var k = new Object[1];
            k.SetValue(this.codigo, 0);
            return k;
        }

    }
}
