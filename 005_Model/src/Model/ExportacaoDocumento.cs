/*
 * Describes one export definition. It holds its grupo/empresa/filial/unidade scope, file naming
 * and sequencing, an optional report link and alternate ODBC connection settings. Its two
 * collections hold the destinations and the schedules attached to it. ExportacaoDocumentoDestino
 * and ExportacaoDocumentoHorario each point back to it through idExportacaoDocumento_id.
 * keyToString and key both expose only id, so the record is identified by id alone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;

namespace Model
{
    public class ExportacaoDocumento : Model.Base.IModel
    {
        /// <summary>
        /// Starts both child collections as empty lists, so callers can add destinations or
        /// schedules at once without a null check. A setter can still replace either list later.
        /// </summary>
        public ExportacaoDocumento() {
            exportacaoDocumentoDestino_idExportacaoDocumento = new List<ExportacaoDocumentoDestino>();
            exportacaoDocumentoHorario_idExportacaoDocumento = new List<ExportacaoDocumentoHorario>();
        }
        public long id { get; set; }
        public string descricao { get; set; }
        /// <summary>
        /// dtinc is not nullable, so an instance never given a value holds DateTime.MinValue. The
        /// alteration and inactivation dates stay null until set.
        /// </summary>
        public DateTime dtinc { get; set; }
        public DateTime? dtAlt { get; set; }
        public DateTime? dtinativo { get; set; }
        public int ativoInativo { get; set; }
        public int grupo { get; set; }
        public int empresa { get; set; }
        public int filial { get; set; }
        public int unidade { get; set; }
        public int? usuarioInclusao { get; set; }
        public string cnpjCpfCodigo { get; set; }
        public int tipoExportacao { get; set; }
        public Int64 sequenciaArquivo { get; set; }
        public int sequenciaCliente { get; set; }
        public int? sequenciaInicialCliente { get; set; }
        public Int64? idRelatorio_id { get; set; }
        public string nomeArquivo { get; set; }
        public string url { get; set; }
        public string odbcAlternAtivoNome { get; set; }
        public string odbcAlternAtivoUsuario { get; set; }
        public string odbcAlternAtivoSenha { get; set; }
        public string odbcAlternAtivoNomeDataBase { get; set; }
        public int? odbcAlternAtivoPorta { get; set; }
        public string urlTipoArquivoGerado { get; set; }
        public string tipoArquivo { get; set; }
        public int? geraEdi { get; set; }




        public virtual Arquivo.Relatorio idRelatorio { get; set; }


        public virtual ICollection<ExportacaoDocumentoDestino> exportacaoDocumentoDestino_idExportacaoDocumento { get; set; }
        public virtual ICollection<ExportacaoDocumentoHorario> exportacaoDocumentoHorario_idExportacaoDocumento { get; set; }
        public string keyToString()
        {
            StringBuilder sb = new StringBuilder();
            // For id 42 the result is "id 42 ", with a trailing space.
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
