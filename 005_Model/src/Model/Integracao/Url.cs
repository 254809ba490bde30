/*
 * One URL per row, classified by an optional TipoUrl and a required Ambiente. It is owned by a
 * CadastroIntegracao through a required long id.
 */
using Model.Base;
using Model.Enums.Integracao;
using System;
using System.Text;

namespace Model.Integracao
{
    public class Url:IModel
    {
        public Url() { }
        public long id { get; set; }
        public DateTime? dtinc { get; set; }
        public DateTime? dtAlt { get; set; }
        public TipoUrl? tipo { get; set; }
        /// <summary>
        /// Non-nullable, so an unset ambiente holds the Ambiente value 0, while tipo stays null.
        /// </summary>
        public Ambiente ambiente { get; set; }
        public long idCadastroIntegracao_id { get; set; }
        public string url { get; set; }

        public string keyToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("id {0} ", id);
            return sb.ToString();
        }

        public object[] key()
        {
            object[] obj = new object[1];
            obj.SetValue(id, 0);
            return obj;
        }
    }
}
