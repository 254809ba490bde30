/*
 * Holds one translation of a system message under three key fields: tipopropriedaDe_id,
 * codigoMensagem and codigoIdioma_id. It also carries the two message texts and virtual references
 * to a MensagemSistema and an Idioma, each named after one of the key fields.
 */
using Model.Base;
using System;
using System.Text;

namespace Model {
    public class MensagemSistematraducao : IModel {
        public MensagemSistematraducao() {
        }
        public int tipopropriedaDe_id { get; set; }
        public int codigoMensagem { get; set; }
        public int codigoIdioma_id { get; set; }
        public string mensagem { get; set; }
        public string mensagemCliente { get; set; }
        public virtual MensagemSistema tipopropriedaDe { get; set; }
        public virtual Idioma codigoIdioma { get; set; }
        /// <summary>
        /// The first two labels match MensagemSistema.keyToString. For example, 1, 20 and 3 give
        /// "Tipo Propriedade 1, Codigo Mensagem 20, Codigo Idioma 3, ", with a trailing separator.
        /// </summary>
        public String keyToString() {
		    var b = new StringBuilder();
		    b.AppendFormat("Tipo Propriedade {0}, ", this.tipopropriedaDe_id);
		    b.AppendFormat("Codigo Mensagem {0}, ", this.codigoMensagem);
		    b.AppendFormat("Codigo Idioma {0}, ", this.codigoIdioma_id);
		    return b.ToString();
        }

        public Object[] key() {
            var k = new Object[3];
            k.SetValue(this.tipopropriedaDe_id, 0);
            k.SetValue(this.codigoMensagem, 1);
            k.SetValue(this.codigoIdioma_id, 2);
            return k;
        }

    }
}
