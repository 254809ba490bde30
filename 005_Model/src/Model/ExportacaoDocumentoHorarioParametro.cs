/*
 * Holds one named parameter of a schedule. It carries an optional type, day count, combo option,
 * date kind, fixed date and date mask. It is linked back by idExportacaoDocumentoHorario_id and
 * its virtual navigation property, and is identified by id alone.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text;

namespace Model
{
    public class ExportacaoDocumentoHorarioParametro : Model.Base.IModel
    {
        public ExportacaoDocumentoHorarioParametro() {

        }
        public long id { get; set; }

        public long idExportacaoDocumentoHorario_id { get; set; }

        public string descricao { get; set; }

        public DateTime dtinc { get; set; }

        public DateTime? dtAlt { get; set; }

        public string nomeParametro { get; set; }

        public string valorParametro { get; set; }

        /// <summary>
        /// tipoParametro is nullable here, unlike the int on ExportacaoDocumentoDestinoParametro,
        /// so code handling both kinds must allow for a missing type.
        /// </summary>
        public int? tipoParametro { get; set; }

        public int? quantidadeDias { get; set; }

        public string comBoOpcao { get; set; }

        public int? tipoData { get; set; }

        public DateTime? dataFixa { get; set; }

        public string mascaraData { get; set; }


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
