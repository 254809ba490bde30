/*
 * Holds one schedule row of an automatic EDI entry, keyed by grupo, empresa, sequencia_id and
 * sequenciaProgramacao. Each row owns a collection of parameter rows that the constructor starts
 * empty. key() and keyToString() report the four key values in the same order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Model.Base;
using Model.Utils;

namespace Model
{
    public class EdiAutomaticoProgramacao : IModel
    {
        #region Propriedades
        public int grupo { get; set; }
        public int empresa { get; set; }
        public int sequencia_id { get; set; }
        public int sequenciaProgramacao { get; set; }
        public Nullable<System.DateTime> dtinc { get; set; }
        public Nullable<System.DateTime> dtAlt { get; set; }
        /// <summary>
        /// The seven weekday fields are plain ints and read 0 until set. hora, dia, mes and ano are
        /// nullable, so a row can carry weekday values with no time or date parts at all.
        /// </summary>
        public int segunda { get; set; }
        public int terca { get; set; }
        public int quarta { get; set; }
        public int quinta { get; set; }
        public int sExta { get; set; }
        public int sabado { get; set; }
        public int domingo { get; set; }
        public Nullable<TimeSpan> hora { get; set; }
        public Nullable<int> dia { get; set; }
        public Nullable<int> mes { get; set; }
        public Nullable<int> ano { get; set; }
        public Nullable<int> tempotela { get; set; }
        public Nullable<int> temporefresh { get; set; }

        /// <summary>
        /// Points back to the owning EdiAutomatico, which lists this row in its schedule
        /// collection.
        /// </summary>
        public virtual EdiAutomatico sequencia { get; set; }
        public virtual ICollection<EdiAutomaticoProgramacaoParametro> ediAutomaticoProgramacaoParametro_sequenciaProgramacao { get; set; }

        public EdiAutomaticoProgramacao()
        {
            // Starting the parameter list empty lets callers add parameters without first checking
            // for null.
            ediAutomaticoProgramacaoParametro_sequenciaProgramacao = new List<EdiAutomaticoProgramacaoParametro>();
        }
        #endregion

        #region Métodos
        public string keyToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("grupo {0} ", grupo);
            sb.AppendFormat("empresa {0} ", empresa);
            sb.AppendFormat("sequencia {0} ", sequencia_id);
            sb.AppendFormat("sequenciaprogramacao {0} ", sequenciaProgramacao);
            return sb.ToString();
        }

        public object[] key()
        {
            // Four slots in the order grupo, empresa, sequencia_id, sequenciaProgramacao, matching
            // keyToString().
            object[] retorno = new object[4];
            retorno.SetValue(grupo, 0);
            retorno.SetValue(empresa, 1);
            retorno.SetValue(sequencia_id, 2);
            retorno.SetValue(sequenciaProgramacao, 3);
            return retorno;
        }
        #endregion
    }
}
