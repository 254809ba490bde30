/*
 * Records one execution of an export for a given destination and schedule. Both foreign ids are
 * required, so each row sits in the status collection of one ExportacaoDocumentoDestino and one
 * ExportacaoDocumentoHorario at once. It keeps the generated file name, a nullable situation, send
 * and execution times, an error message, and optional links to EDI batch and report records. The
 * constructor does no work because the class has no collections to start.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text;

namespace Model
{
    public class ExportacaoDocumentoDestinoHorarioStatus : Model.Base.IModel
    {
        public ExportacaoDocumentoDestinoHorarioStatus() {

        }
        public long id { get; set; }

        public long idExportacaoDocumentoDestino_id { get; set; }

        public long idExportacaoDocumentoHorario_id { get; set; }

        public DateTime dtinc { get; set; }

        public DateTime? dtAlt { get; set; }

        public string nomeArquivo { get; set; }

        public Enums.ExportacaoDocumento.SituacaoArquivoExportacao? situacaoArquivo { get; set; }

        public DateTime? dtEnvio { get; set; }

        public DateTime? dtHoraExecucao { get; set; }

        public DateTime? dtHoraExecucaoRegeracao { get; set; }

        public long? idExportacaoArquivo_id { get; set; }

        public string mensagemErro { get; set; }

        public int? grupoLoteExportacaoEDI { get; set; }

        public int? empresaLoteExportacaoEDI { get; set; }

        public long? idLoteExportacaoEDI { get; set; }

        public long? idRelatorio { get; set; }

        public long? idRelatorioUpload { get; set; }

        public string urlRenleren { get; set; }

        /// <summary>
        /// regerar and visualizado are plain int flags with no nullable form, so a new row starts
        /// at 0 for both.
        /// </summary>
        public int regerar { get; set; }

        public int visualizado { get; set; }


        public virtual ExportacaoDocumentoDestino idExportacaoDocumentoDestino { get; set; }
        public virtual ExportacaoDocumentoHorario idExportacaoDocumentoHorario { get; set; }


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
