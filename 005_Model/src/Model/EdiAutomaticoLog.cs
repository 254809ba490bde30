/*
 * Records one log entry of an automatic EDI entry, keyed by grupo, empresa, the parent's sequencia
 * (held in sequencia_id) and sequenciaLog. key() and keyToString() report those four values in
 * that order.
 */
using System;
using System.Text;
using Model.Base;
using Model.Enums;

namespace Model
{
    public class EdiAutomaticoLog : IModel
    {
        #region Propriedades
        public int grupo { get; set; }
        public int empresa { get; set; }
        public int sequencia_id { get; set; }
        public int sequenciaLog { get; set; }
        public Nullable<System.DateTime> dtinc { get; set; }
        public Nullable<System.DateTime> dtAlt { get; set; }
        public Nullable<int> sequenciaProgramacao { get; set; }
        public string nomeArquivo { get; set; }
        /// <summary>
        /// Status fields are nullable enums, so an entry can leave any of them unset. Null here is
        /// distinct from every enum member.
        /// </summary>
        public Nullable<SituacaoArquivoEdiAutomatico> situacaoArquivo { get; set; }
        public Nullable<SituacaoEmail> situacaoEmail { get; set; }
        public Nullable<SituacaoFtp> situacaoFtp { get; set; }
        public Nullable<System.DateTime> dtEnvioArquivo { get; set; }
        public string complemento { get; set; }
        public Nullable<System.DateTime> dtInclusao { get; set; }
        public string assuntoEmail { get; set; }
        public string textoEmail { get; set; }

        public virtual EdiAutomatico sequencia { get; set; }
        #endregion

        #region Métodos
        /// <summary>
        /// Keys 1, 2, 3, 4 give "grupo 1 empresa 2 sequencia 3 sequencialog 4 ", with a trailing
        /// space.
        /// </summary>
        public string keyToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("grupo {0} ", grupo);
            sb.AppendFormat("empresa {0} ", empresa);
            sb.AppendFormat("sequencia {0} ", sequencia_id);
            sb.AppendFormat("sequencialog {0} ", sequenciaLog);
            return sb.ToString();
        }

        public object[] key()
        {
            // Four slots in key order. Changing the key means changing the length and the indexes
            // together.
            object[] retorno = new object[4];
            retorno.SetValue(grupo, 0);
            retorno.SetValue(empresa, 1);
            retorno.SetValue(sequencia_id, 2);
            retorno.SetValue(sequenciaLog, 3);
            return retorno;
        }
        #endregion
    }
}
