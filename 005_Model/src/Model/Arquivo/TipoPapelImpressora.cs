/*
 * Holds one named altura/largura pair with a customizado flag, keyed by the int id that
 * Relatorio.tipoPapelImpressora_id refers to. It declares no constructor, so every field starts at
 * its type default: altura and largura are required ints that read 0 until set.
 */
using Model.Base;
using System;
using System.Text;

namespace Model.Arquivo
{
    public class TipoPapelImpressora : IModel
    {
        public int id { get; set; }
        public DateTime dtinc { get; set; }
        public DateTime? dtAlt { get; set; }
        public int usuarioInclusao { get; set; }
        public string nome { get; set; }
        public int altura { get; set; }
        public int largura { get; set; }

        public int customizado { get; set; }

        public string keyToString()
        {
            StringBuilder builder = new StringBuilder();
            // id 4 gives "ID 4, ", in ArquivoBinario's comma style rather than Relatorio's.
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
