/*
 * Holds a system message identified by tipopropriedaDe and codigo. Its translations go in a
 * collection that the constructor creates, so a new instance starts with an empty, non-null list.
 */
using Model.Base;
using System;
using System.Text;
using System.Collections.Generic;

namespace Model {
    public class MensagemSistema : IModel {
        public MensagemSistema() {
            this.mensagemSistematraducao_codigoMensagem = new List<MensagemSistematraducao>();
        }
        public int tipopropriedaDe { get; set; }
        public int codigo { get; set; }
        public string observacao { get; set; }
        /// <summary>
        /// dtinc is a non-nullable DateTime, so it reads DateTime.MinValue when not set, while
        /// dtAlt reads null.
        /// </summary>
        public DateTime dtinc { get; set; }
        public DateTime? dtAlt { get; set; }
        public virtual ICollection<MensagemSistematraducao> mensagemSistematraducao_codigoMensagem { get; set; }
        /// <summary>
        /// For tipopropriedaDe 1 and codigo 20 this returns "Tipo Propriedade 1, Codigo Mensagem
        /// 20, " with a trailing comma and space.
        /// </summary>
        public String keyToString() {
		    var b = new StringBuilder();
		    b.AppendFormat("Tipo Propriedade {0}, ", this.tipopropriedaDe);
		    b.AppendFormat("Codigo Mensagem {0}, ", this.codigo);
		    return b.ToString();
        }

        public Object[] key() {
            var k = new Object[2];
            k.SetValue(this.tipopropriedaDe, 0);
            k.SetValue(this.codigo, 1);
            return k;
        }

    }
}
