/*
 * A single document row under a PreDoccobFatura holding number, emitter CNPJ, dates, access key
 * and a nullable valor.
 */
using Model.Base;
using System;
using System.Text;

namespace Model.ImportacaoModelo
{
    public class PredoccobDocumento:IModel
    {
        public PredoccobDocumento()
        {

        }

        public long id { get; set; }
        /// <summary>
        /// Required long id of the owning row. The navigation below is typed PreDoccobFatura, not
        /// PreDoccob.
        /// </summary>
        public long idPredoccob_id { get; set; }
        public System.DateTime dtinc { get; set; }
        public Nullable<System.DateTime> dtAlt { get; set; }
        /// <summary>
        /// An int here, while PreDoccobFatura.numero is a string.
        /// </summary>
        public int numero { get; set; }
        public string cnpjEmissor { get; set; }
        public Nullable<System.DateTime> dtEmissao { get; set; }
        public string chaveAcesso { get; set; }
        /// <summary>
        /// Nullable, so a document with no stated value stays null rather than 0.
        /// </summary>
        public decimal? valor { get; set; }

        public virtual PreDoccobFatura idPredoccob { get; set; }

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
