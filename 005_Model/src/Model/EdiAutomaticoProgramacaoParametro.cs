/*
 * Holds one named parameter of an EDI schedule row, keyed by grupo, empresa, sequencia,
 * sequenciaProgramacao_id and nomeParametro. key() and keyToString() report those five values in
 * that order.
 */
using System;
using System.Text;
using Model.Base;
using Model.Utils;
using Model.Enums;

namespace Model
{
    public class EdiAutomaticoProgramacaoParametro : IModel
    {
        #region Propriedades
        public int grupo { get; set; }
        public int empresa { get; set; }
        public int sequencia { get; set; }
        public int sequenciaProgramacao_id { get; set; }
        public string nomeParametro { get; set; }
        public Nullable<System.DateTime> dtinc { get; set; }
        public Nullable<System.DateTime> dtAlt { get; set; }
        public Nullable<int> tipo { get; set; }
        public string valorParametro { get; set; }
        public Nullable<int> quantidadeDias { get; set; }
        public string comBoOpcao { get; set; }
        public string comBoRetorno { get; set; }
        public string descricao { get; set; }
        public Nullable<int> tipoData { get; set; }
        public string mascaraData { get; set; }

        /// <summary>
        /// Points back to the owning schedule row, which lists these rows in its parameter
        /// collection.
        /// </summary>
        public virtual EdiAutomaticoProgramacao sequenciaProgramacao { get; set; }
        #endregion

        #region Métodos
        public string keyToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("grupo {0} ", grupo);
            sb.AppendFormat("empresa {0} ", empresa);
            sb.AppendFormat("sequencia {0} ", sequencia);
            sb.AppendFormat("sequenciaprogramacao {0} ", sequenciaProgramacao_id);
            // nomeParametro is the only string in the key. If it is null, AppendFormat writes an
            // empty string in its place.
            sb.AppendFormat("nomeparametro {0} ", nomeParametro);
            return sb.ToString();
        }

        public object[] key()
        {
            object[] retorno = new object[5];
            retorno.SetValue(grupo, 0);
            retorno.SetValue(empresa, 1);
            retorno.SetValue(sequencia, 2);
            retorno.SetValue(sequenciaProgramacao_id, 3);
            // A null nomeParametro is stored here as a null array element. The int parts are
            // always boxed values.
            retorno.SetValue(nomeParametro, 4);
            return retorno;
        }
        #endregion
    }
}
