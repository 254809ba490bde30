/*
 * Records one nota fiscal by access key, optional number and protocolo, with a Situacao and an
 * optional CadastroIntegracao id. No navigation property links it to a parent object.
 */
using Model.Base;
using Model.Enums.Integracao;
using System;
using System.Text;

namespace Model.Integracao
{
    public class NotaFiscalBaixada : IModel
    {
        public NotaFiscalBaixada() { }
        public long id { get; set; }
        public long? idCadastroIntegracao_id { get; set; }
        public DateTime? dtinc { get; set; }
        public DateTime? dtAlt { get; set; }

        public string chaveAcesso { get; set; }

        public int? numeroNotaFiscal { get; set; }

        /// <summary>
        /// A non-nullable enum, so an unset situacao holds the Situacao value 0.
        /// </summary>
        public Situacao situacao { get; set; }

        public string protocolo { get; set; }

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
