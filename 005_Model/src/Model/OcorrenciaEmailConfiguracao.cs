/*
 * Holds the e-mail settings for one occurrence and document type: subject, body, copy list, a
 * query with its field list, and int switches per recipient role. The record has no id; grupo,
 * empresa, ocorrencia_id and tipoDocumento together form its key.
 * OcorrenciaEmailConfiguracaoTipoContato repeats these four at the front of its own key.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text;

namespace Model
{
    public class OcorrenciaEmailConfiguracao : Model.Base.IModel
    {
        public OcorrenciaEmailConfiguracao() {

        }
        public int grupo { get; set; }

        public int empresa { get; set; }

        public int ocorrencia_id { get; set; }

        public int tipoDocumento { get; set; }

        public DateTime dtinc { get; set; }

        public DateTime? dtAlt { get; set; }

        public int ativoInativo { get; set; }

        public DateTime? dtinativo { get; set; }

        public string emailAssunto { get; set; }

        public string emailConteudo { get; set; }

        public int emailEnviarRemetente { get; set; }

        public int emailEnviarDestinatario { get; set; }

        public int emailEnviarConsignatario { get; set; }

        public int emailEnviarRedespacho { get; set; }

        public int emailEnviarPagadorFrete { get; set; }

        public int emailEnviarTomadorFrete { get; set; }

        public string emailCopia { get; set; }

        public string emailQuery { get; set; }

        public string emailQueryCampos { get; set; }


        public string keyToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("grupo {0} ", grupo);
            sb.AppendFormat("empresa {0} ", empresa);
            sb.AppendFormat("ocorrencia {0} ", ocorrencia_id);
            sb.AppendFormat("tipodocumento {0} ", tipoDocumento);
            return sb.ToString();
        }

        /// <summary>
        /// Returns the four key parts boxed as ints, in the order grupo, empresa, ocorrencia_id,
        /// tipoDocumento. keyToString prints them in the same order, e.g. "grupo 1 empresa 2
        /// ocorrencia 7 tipodocumento 3 ".
        /// </summary>
        public object[] key()
        {
            object[] oReturn = new object[4];
            oReturn.SetValue(grupo, 0);
            oReturn.SetValue(empresa, 1);
            oReturn.SetValue(ocorrencia_id, 2);
            oReturn.SetValue(tipoDocumento, 3);
            return oReturn;
        }
    }
}
