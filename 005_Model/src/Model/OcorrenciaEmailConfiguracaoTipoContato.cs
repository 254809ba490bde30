/*
 * Links an occurrence e-mail configuration to one contact type, with activation and inclusion
 * dates. Its five-part key repeats grupo, empresa, ocorrencia and tipoDocumento from
 * OcorrenciaEmailConfiguracao and adds tipoContato_id. One configuration can therefore have many
 * rows, one per contact type.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text;

namespace Model
{
    public class OcorrenciaEmailConfiguracaoTipoContato : Model.Base.IModel
    {
        public OcorrenciaEmailConfiguracaoTipoContato() {

        }
        public int grupo { get; set; }

        public int empresa { get; set; }

        public int ocorrencia { get; set; }

        public int tipoDocumento { get; set; }

        public int tipoContato_id { get; set; }

        public DateTime dtinc { get; set; }

        public DateTime? dtAlt { get; set; }

        public int ativoInativo { get; set; }

        public DateTime? dtinativo { get; set; }


        /// <summary>
        /// For (1, 2, 7, 3, 5) the result is "grupo 1 empresa 2 ocorrencia 7 tipodocumento 3
        /// tipocontato 5 ". key returns the same values boxed in that order.
        /// </summary>
        public string keyToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("grupo {0} ", grupo);
            sb.AppendFormat("empresa {0} ", empresa);
            sb.AppendFormat("ocorrencia {0} ", ocorrencia);
            sb.AppendFormat("tipodocumento {0} ", tipoDocumento);
            sb.AppendFormat("tipocontato {0} ", tipoContato_id);
            return sb.ToString();
        }

        public object[] key()
        {
            object[] oReturn = new object[5];
            oReturn.SetValue(grupo, 0);
            oReturn.SetValue(empresa, 1);
            oReturn.SetValue(ocorrencia, 2);
            oReturn.SetValue(tipoDocumento, 3);
            oReturn.SetValue(tipoContato_id, 4);
            return oReturn;
        }
    }
}
