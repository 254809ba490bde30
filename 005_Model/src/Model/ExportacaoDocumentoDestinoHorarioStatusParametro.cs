/*
 * Holds one name/value pair tied to a status row only through idExPortdoCDeSthorStat_id. There is
 * no navigation property, so loading the owner takes a separate lookup by that value. It is
 * identified by id alone, as keyToString and key show.
 */
using System.ComponentModel.DataAnnotations;
using System.Text;

namespace Model
{
    public class ExportacaoDocumentoDestinoHorarioStatusParametro : Model.Base.IModel
    {
        public ExportacaoDocumentoDestinoHorarioStatusParametro() {

        }
        public long id { get; set; }

        public string nome { get; set; }

        public string valor { get; set; }

        public long idExPortdoCDeSthorStat_id { get; set; }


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
