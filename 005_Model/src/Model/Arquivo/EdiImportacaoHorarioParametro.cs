/*
 * Stores one typed name/value parameter (nome, valor, tipoParametro) of an EdiImportacaoHorario.
 * It is linked by idImportacaoHorario_id and the idImportacaoHorario reference, the inverse of the
 * schedule's ediImportacaoHorarioParametro_idImportacaoHorario collection.
 */
using Model.Base;
using Model.Enums;
using System.Text;

namespace Model.Arquivo
{
    public class EdiImportacaoHorarioParametro :IModel
    {
        public EdiImportacaoHorarioParametro()
        {
        }

        public long id { get; set; }
        public long idImportacaoHorario_id { get; set; }
        public string nome { get; set; }
        public string valor { get; set; }
        public TipoParametroImportacao tipoParametro { get; set; }

        public virtual EdiImportacaoHorario idImportacaoHorario { get; set; }
        public string keyToString()
        {
            var builder = new StringBuilder();
            // This prints a lowercase label with no comma, so id 5 gives "id 5 ".
            builder.AppendFormat("id {0} ", id);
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
