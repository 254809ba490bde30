/*
 * Holds one log line of an export batch, keyed by grupo, empresa, sequencia_id and sequenciaLog,
 * with a validation type, description and complement. sequencia references the LoteExportacaoEdi
 * it belongs to, and keyToString and key return the four key values in order.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text;
using Model.Base;

namespace Model
{
    public class LoteExportacaoEdiLog : Model.Base.IModel
    {
        public LoteExportacaoEdiLog() { }



        public int grupo { get; set; }
        public int empresa { get; set; }
        /// <summary>
        /// sequencia_id is long, matching the type of LoteExportacaoEdi.sequencia.
        /// </summary>
        public long sequencia_id { get; set; }
        public int sequenciaLog { get; set; }
        public int? tipoValidacao { get; set; }
        public string descricao { get; set; }
        public string complemento { get; set; }

        public virtual LoteExportacaoEdi sequencia { get; set; }



        public string keyToString()
        {
            StringBuilder keyString = new StringBuilder();
            keyString.AppendFormat("grupo {0} ", grupo);
            keyString.AppendFormat("empresa {0} ", empresa);
            keyString.AppendFormat("sequencia {0} ", sequencia_id);
            // The label "sequencia" is printed for sequencia_id, so the values 1, 2, 10, 3 give
            // "grupo 1 empresa 2 sequencia 10 sequencialog 3 ".
            keyString.AppendFormat("sequencialog {0} ", sequenciaLog);
            return keyString.ToString();
        }

        public object[] key()
        {
            object[] key = new object[4];
            key.SetValue(grupo, 0);
            key.SetValue(empresa, 1);
            key.SetValue(sequencia_id, 2);
            key.SetValue(sequenciaLog, 3);
            
            return key;
        }




    }
}
