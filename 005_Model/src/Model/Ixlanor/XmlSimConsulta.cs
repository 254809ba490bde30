/*
 * Logs one SIM lookup exchange: grupo and empresa, insert and change times, the XML sent and the
 * XML returned, the parser id and parse output, parameters, the access key id, the lookup code,
 * the elapsed time as text, and an error flag with its description.
 */
using System;
using System.Text;
using Model.Base;

namespace Model.Ixlanor
{
    public class XmlSimConsulta : IModel
    {
        public XmlSimConsulta()
        {
        }

        public long id { get; set; }

        public Nullable<int> grupo { get; set; }

        public Nullable<int> empresa { get; set; }

        public DateTime dtinc { get; set; }

        public DateTime dtalt { get; set; }

        public string xmlEnvio { get; set; }

        public string xmlRetornoEnvio { get; set; }

        public string idParser { get; set; }

        public string parse { get; set; }

        public string parametros { get; set; }

        public string idchaveacesso { get; set; }

        public string codigoconsultasim { get; set; }

        public string tempoconsulta { get; set; }

        public bool contemErro { get; set; }

        public string descricaoErro { get; set; }

        /// <summary>
        /// Formats id alone. For id 15 the result is "ID 15, ".
        /// </summary>
        public string keyToString()
        {
            StringBuilder buf = new StringBuilder();
            buf.AppendFormat("ID {0}, ", this.id);
            return buf.ToString();
        }

        /// <summary>
        /// Returns a one-element array with id boxed as a long at index 0.
        /// </summary>
        public object[] key()
        {
            object[] keyValues = new object[1];
            keyValues.SetValue(this.id, 0);
            return keyValues;
        }
    }
}
