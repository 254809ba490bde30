/*
 * Describes one storage configuration row, keyed by the int id that
 * ArquivoBinario.idconfiguracaoarmazenamento refers to. Like ArquivoBinario, it has
 * tipoarmazenamento and caminhoarmazenamento, plus a service-account email, certificate bytes with
 * their password, and a main directory name and id. The constructor sets nothing, so the int flags
 * start at 0 and dtinc at DateTime.MinValue until assigned.
 */
using Model.Base;
using System;
using System.Text;

namespace Model.Arquivo
{
    public class ConfiguracaoArmazenamento : IModel
    {
        public ConfiguracaoArmazenamento()
        {

        }
        public int id { get; set; }
        public int tipoarmazenamento { get; set; }
        public int tipoautenticacaogoogleapi { get; set; }
        public string emailcontaservico { get; set; }
        public byte[] certificadodigital { get; set; }
        public string senhacertificadodigital { get; set; }
        public string caminhoarmazenamento { get; set; }
        public string diretorioprincipal { get; set; }
        public string iddiretorioprincipal { get; set; }
        public int configuracaovalidada { get; set; }
        public int codigousuario { get; set; }
        public int ativoinativo { get; set; }
        public DateTime? dtinativo { get; set; }
        public DateTime? dtalt { get; set; }
        public DateTime dtinc { get; set; }

        public string keyToString()
        {
            StringBuilder builder = new StringBuilder();
            // For example, id 3 gives "ID 3, ", with a trailing comma.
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
