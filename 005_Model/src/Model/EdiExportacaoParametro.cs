/*
 * Holds one parameter definition of an EDI export, keyed by the parent's long sequencia (held in
 * sequencia_id) and sequenciaParametro. key() and keyToString() report both values in that order.
 */
using Model.Base;
using System.Text;

namespace Model
{
    public class EdiExportacaoParametro : IModel
    {
        #region Propriedades
        public long sequencia_id { get; set; }
        public int sequenciaParametro { get; set; }
        public string descricao { get; set; }
        public string nome { get; set; }
        public int tipo { get; set; }
        public string opcoes { get; set; }
        public string mascara { get; set; }
        /// <summary>
        /// preenchimentoObrigatorio is a plain int and reads 0 when not set.
        /// </summary>
        public int preenchimentoObrigatorio { get; set; }
        public string valorPadrao { get; set; }

        public virtual EdiExportacao sequencia { get; set; }
        #endregion

        #region Métodos
        public string keyToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("sequencia {0} ", sequencia_id);
            sb.AppendFormat("sequenciaparametro {0} ", sequenciaParametro);
            return sb.ToString();
        }

        public object[] key()
        {
            // Two slots: the boxed long sequencia_id first, then the boxed int sequenciaParametro.
            object[] retorno = new object[2];
            retorno.SetValue(sequencia_id, 0);
            retorno.SetValue(sequenciaParametro, 1);
            return retorno;
        }
        #endregion
    }
}
