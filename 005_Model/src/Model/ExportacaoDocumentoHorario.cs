/*
 * Describes one schedule of an export definition, linked back by idExportacaoDocumento_id. A
 * schedule has an execution kind, an optional repetition and hour interval, an optional time of
 * day, seven int flags (one per weekday) and the last generation time. It owns the status rows
 * written for it, which it shares with the destination side, and its own parameter rows. The
 * constructor starts both collections empty. It is identified by id alone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;

namespace Model
{
    public class ExportacaoDocumentoHorario : Model.Base.IModel
    {
        public ExportacaoDocumentoHorario() {
            exportacaoDocumentoDestinoHorarioStatus_idExportacaoDocumentoHorario = new List<ExportacaoDocumentoDestinoHorarioStatus>();
            exportacaoDocumentoHorarioParametro_idExportacaoDocumentoHorario = new List<ExportacaoDocumentoHorarioParametro>();
        }
        public long id { get; set; }

        public long idExportacaoDocumento_id { get; set; }

        public DateTime dtinc { get; set; }

        public DateTime? dtAlt { get; set; }

        public DateTime? dtinativo { get; set; }

        public int ativoInativo { get; set; }

        public int tipoExecucao { get; set; }

        public int? tipoRepeticao { get; set; }

        public int? intervaloHoraExecucao { get; set; }

        /// <summary>
        /// TimeSpan? stores only a time of day with no date; null leaves the schedule without a
        /// fixed hour.
        /// </summary>
        public TimeSpan? horaExecucao { get; set; }

        public int segunda { get; set; }

        public int terca { get; set; }

        public int quarta { get; set; }

        public int quinta { get; set; }

        public int sexta { get; set; }

        public int sabado { get; set; }

        public int domingo { get; set; }

        /// <summary>
        /// Nullable, so a schedule with no recorded generation can be told apart from one stamped
        /// with a real date.
        /// </summary>
        public DateTime? dtUltimaGeracao { get; set; }

        public virtual ExportacaoDocumento idExportacaoDocumento { get; set; }
        public virtual ICollection<ExportacaoDocumentoDestinoHorarioStatus> exportacaoDocumentoDestinoHorarioStatus_idExportacaoDocumentoHorario { get; set; }
        public virtual ICollection<ExportacaoDocumentoHorarioParametro> exportacaoDocumentoHorarioParametro_idExportacaoDocumentoHorario { get; set; }


        public string keyToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("id {0} ", id);
            return sb.ToString();
        }

        public object[] key()
        {
            object[] oReturn = new object[1];
            oReturn.SetValue(id, 0);
            return oReturn;
        }
    }
}
