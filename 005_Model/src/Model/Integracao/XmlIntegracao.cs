/*
 * Log row for one XML exchange. It holds an optional tipoXmlEnvio, the xmlEnvio and xmlRetorno
 * texts, and protocolo, codigo and mensagem strings. It is keyed by a long id that the database
 * generates.
 */
using Model.Base;
using Model.Enums.Integracao;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text;

namespace Model.Integracao
{
    public class XmlIntegracao:IModel
    {
        /// <summary>
        /// Marked as generated by the database on insert, so a new instance's key() returns {0L}
        /// until a value is assigned.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public long id { get; set; }
        public DateTime dtinc { get; set; }
        public DateTime? dtAlt { get; set; }
        public TipoXmlEnvio? tipoXmlEnvio { get; set; }
        public string xmlEnvio { get; set; }
        public string xmlRetorno { get; set; }
        public long? idCadastroIntegracao_id { get; set; }
        public string protocolo { get; set; }
        public string codigo { get; set; }
        public string mensagem { get; set; }

        /// <summary>
        /// This navigation is typed Cadastro, while the foreign id field above is named
        /// idCadastroIntegracao_id.
        /// </summary>
        public virtual Cadastro idCadastro { get; set; }

        public string keyToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("id {0} ", id);
            return sb.ToString();
        }

        public object[] key()
        {
            object[] obj = new object[1];
            obj.SetValue(id, 0);
            return obj;
        }
    }
}
