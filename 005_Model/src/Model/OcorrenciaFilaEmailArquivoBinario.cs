/*
 * Links a queued e-mail occurrence to a stored binary file under a file name. It is keyed by the
 * pair idOcorrenciaFilaEmail and idArquivoBinario, which keyToString and key return in that order.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text;
using Model.Base;

namespace Model
{
    public class OcorrenciaFilaEmailArquivoBinario : Model.Base.IModel
    {
        public long idOcorrenciaFilaEmail { get; set; }
        public long idArquivoBinario { get; set; }
        public string nomeArquivo { get; set; }

        public string keyToString()
        {
            StringBuilder keyString = new StringBuilder();
            keyString.AppendFormat("idOcorrenciaFilaEmail {0} ", idOcorrenciaFilaEmail);
            keyString.AppendFormat("idArquivoBinario {0} ", idArquivoBinario);
            return keyString.ToString();
        }

        public object[] key()
        {
            // Both elements are boxed longs. A pair 5, 9 prints as "idOcorrenciaFilaEmail 5
            // idArquivoBinario 9 ".
            object[] key = new object[2];
            key.SetValue(idOcorrenciaFilaEmail, 0);
            key.SetValue(idArquivoBinario, 1);

            return key;
        }
    }
}
