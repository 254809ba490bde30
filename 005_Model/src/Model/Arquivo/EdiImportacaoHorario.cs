/*
 * Holds one schedule of an EdiImportacao, tied to it by idEdiImportacao and the
 * ediImportacao_idEdiImportacao reference. It records an execution type, a repetition type, an
 * optional hour interval and time, seven int day fields from segunda to domingo, and
 * dtUltimaGeracao. Its named parameters live in EdiImportacaoHorarioParametro rows, and processed
 * files point to it through EdiImportacaoProcessado.idEdiImportacaoHorario. The constructor starts
 * both collections empty.
 */
using Model.Base;
using System;
using System.Collections.Generic;
using System.Text;

namespace Model.Arquivo
{
    public class EdiImportacaoHorario : IModel
    {
        public EdiImportacaoHorario()
        {
            this.ediImportacaoProcessado_idEdiImportacaoHorario = new List<EdiImportacaoProcessado>();
            this.ediImportacaoHorarioParametro_idImportacaoHorario = new List<EdiImportacaoHorarioParametro>();
        }

        public long id { get; set; }
        public long idEdiImportacao { get; set; }
        public int tipoExecucao { get; set; }
        public int tipoRepeticao { get; set; }
        public DateTime dtinc { get; set; }
        public int? intervaloHoraExecucao { get; set; }
        public DateTime? dtAlt { get; set; }
        /// <summary>
        /// horaExecusao is a nullable TimeSpan, so it has no date part and may be left null.
        /// </summary>
        public TimeSpan? horaExecusao { get; set; }
        public DateTime? dtinativo { get; set; }
        public int segunda { get; set; }
        public int ativo { get; set; }
        public int terca { get; set; }
        public int quarta { get; set; }
        public int quinta { get; set; }
        public int sexta { get; set; }
        public int sabado { get; set; }
        public int domingo { get; set; }
        public DateTime? dtUltimaGeracao { get; set; }


        /// <summary>
        /// Object side of idEdiImportacao; it is the inverse of
        /// EdiImportacao.ediImportacaoHorario_idEdiImportacao.
        /// </summary>
        public virtual EdiImportacao ediImportacao_idEdiImportacao { get; set; }

        public virtual ICollection<EdiImportacaoProcessado> ediImportacaoProcessado_idEdiImportacaoHorario { get; set; }

        public virtual ICollection<EdiImportacaoHorarioParametro> ediImportacaoHorarioParametro_idImportacaoHorario { get; set; }

        public string keyToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat("ID {0}, ", id);
            return builder.ToString();
        }

        public object[] key()
        {
            object[] retorno = new object[1];
            retorno.SetValue(id, 0);
            return retorno;
        }
    }
}
