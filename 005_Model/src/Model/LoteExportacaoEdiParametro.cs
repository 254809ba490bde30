/*
 * Holds one named parameter (nome, descricao, valor) under a four-part key. keyToString and key
 * read grupo, empresa, sequencia_id and sequenciaParametro in the same order, so the text parts
 * and the array positions describe the same record.
 */
using Model.Base;
using System;
using System.Text;

namespace Model {
    public class LoteExportacaoEdiParametro : IModel {
        public LoteExportacaoEdiParametro() {
        }
        public int grupo { get; set; }
        public int empresa { get; set; }
        public Int64 sequencia_id { get; set; }
        public int sequenciaParametro { get; set; }
        public string nome { get; set; }
        public string descricao { get; set; }
        public string valor { get; set; }
        public virtual LoteExportacaoEdi sequencia { get; set; }
        /// <summary>
        /// For grupo 1, empresa 2, sequencia_id 3 and sequenciaParametro 4 this returns "grupo 1
        /// empresa 2 sequencia 3 sequenciaparametro 4 " with a trailing space, and sequencia_id is
        /// labelled "sequencia".
        /// </summary>
        public String keyToString() {
		    var b = new StringBuilder();
		    b.AppendFormat("grupo {0} ", this.grupo);
		    b.AppendFormat("empresa {0} ", this.empresa);
		    b.AppendFormat("sequencia {0} ", this.sequencia_id);
		    b.AppendFormat("sequenciaparametro {0} ", this.sequenciaParametro);
		    return b.ToString();
        }

        public Object[] key() {
            var k = new Object[4];
            k.SetValue(this.grupo, 0);
            k.SetValue(this.empresa, 1);
            k.SetValue(this.sequencia_id, 2);
            k.SetValue(this.sequenciaParametro, 3);
            return k;
        }

    }
}
