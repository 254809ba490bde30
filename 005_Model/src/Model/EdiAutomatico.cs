/*
 * Holds the settings of one automatic EDI entry, keyed by grupo, empresa and sequencia, together
 * with delivery settings and two child collections: log rows and schedule rows. The constructor
 * creates both collections empty so rows can be added at once. key() and keyToString() expose the
 * three key values in one fixed order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Model.Base;
using Model.Enums;

namespace Model
{
    public class EdiAutomatico : IModel
    {
        #region Propriedades
        public int grupo { get; set; }
        public int empresa { get; set; }
        public int sequencia { get; set; }
        public Nullable<System.DateTime> dtinc { get; set; }
        public Nullable<System.DateTime> dtAlt { get; set; }
        public string cnpjCpfCodigo { get; set; }
        public Nullable<int> vinculo_id { get; set; }
        public string nomeRelatorio { get; set; }
        public string diretorioExportacao { get; set; }
        public string nomeArquivo { get; set; }
        public string emailDestinatario { get; set; }
        public string servidorFtpDestinatario { get; set; }
        /// <summary>
        /// The FTP port and connection type are int? and may be null. The model applies no default
        /// or range check, so any consumer must handle null and out-of-range values itself.
        /// </summary>
        public Nullable<int> portaServidorFtpDestinatario { get; set; }
        public Nullable<int> tipoConexaoFtpDestinatario { get; set; }
        public string usuarioFtpDestinatario { get; set; }
        public string senhaFtpDestinatario { get; set; }
        public Nullable<int> eliMinarArquivoAposEnvio { get; set; }
        public Nullable<int> ativoInativo { get; set; }
        public int tipo { get; set; }
        public Nullable<int> sequenciaInicialCliente { get; set; }
        public Nullable<System.DateTime> dtinativo { get; set; }
        public string textoEmail { get; set; }
        public string assuntoEmail { get; set; }
        public Nullable<int> sequenciaExecucao { get; set; }
        public string emailRetorno { get; set; }
        public string nomeOdbcAlternAtivo { get; set; }
        public string usuarioOdbcAlternAtivo { get; set; }
        public string senhaOdbcAlternAtivo { get; set; }
        public string nomeDataBaseAlternAtivo { get; set; }
        public string descricao { get; set; }

        public virtual CadastroVinculo vinculo { get; set; }
        public virtual ICollection<EdiAutomaticoLog> ediAutomaticoLog_sequencia { get; set; }
        public virtual ICollection<EdiAutomaticoProgramacao> ediAutomaticoProgramacao_sequencia { get; set; }

        /// <summary>
        /// Both child collections start as empty Lists, so a new instance never exposes null for
        /// them unless a caller later assigns null.
        /// </summary>
        public EdiAutomatico()
        {
            ediAutomaticoLog_sequencia = new List<EdiAutomaticoLog>();
            ediAutomaticoProgramacao_sequencia = new List<EdiAutomaticoProgramacao>();
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Parts are separated by single spaces and the text ends with one. For example, keys 1, 2,
        /// 3 give "grupo 1 empresa 2 sequencia 3 ".
        /// </summary>
        public string keyToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("grupo {0} ", grupo);
            sb.AppendFormat("empresa {0} ", empresa);
            sb.AppendFormat("sequencia {0} ", sequencia);
            return sb.ToString();
        }

        public object[] key()
        {
            // Three slots match the three key fields, and the order grupo, empresa, sequencia is
            // the positional contract of the returned array. The length and the indexes must
            // change together when the key changes.
            object[] retorno = new object[3];
            retorno.SetValue(grupo, 0);
            retorno.SetValue(empresa, 1);
            retorno.SetValue(sequencia, 2);
            return retorno;
        }
        #endregion
    }
}
