/*
 * Holds one named parameter of an export destination, with send and parameter type codes, an
 * optional day count, a date kind, a fixed date and a date mask. It is linked back by
 * idExportacaoDocumentoDestino_id and a navigation property. It is identified by id alone.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text;

namespace Model
{
    public class ExportacaoDocumentoDestinoParametro
    {
        public long id { get; set; }

        public long idExportacaoDocumentoDestino_id { get; set; }

        public string descricao { get; set; }

        public DateTime dtInc { get; set; }

        public DateTime? dtAlt { get; set; }

        public string nomeParametro { get; set; }

        public string valorParametro { get; set; }

        public int tipoParametro { get; set; }

        public int tipoParametroEnvio { get; set; }

        public int? quantidadeDias { get; set; }

        public int? tipoData { get; set; }

        /// <summary>
        /// dataFixa is text here, while ExportacaoDocumentoHorarioParametro keeps a DateTime?, so
        /// moving a fixed date between the two needs an explicit parse or format.
        /// </summary>
        public string dataFixa { get; set; }

        public string mascaraData { get; set; }


        public ExportacaoDocumentoDestino idExportacaoDocumentoDestino { get; set; }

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
