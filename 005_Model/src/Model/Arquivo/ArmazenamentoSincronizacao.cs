/*
 * Holds one storage synchronization row: optional binary-file and digital-file ids, source and
 * destination storage configuration ids, a file type id, a status, a delete flag, a return
 * message, and processing and insert times. For IModel, id alone identifies the row.
 */
using System;
using System.Text;
using Model.Base;

namespace Model.Arquivo
{
    public class ArmazenamentoSincronizacao : IModel
    {
        public ArmazenamentoSincronizacao()
        {
        }

        public long id { get; set; }

        public Nullable<long> idarquivobinario { get; set; }

        public Nullable<int> idarquivodigital { get; set; }

        public int idconfiguracaoarmazenamentoorigem { get; set; }

        public int idconfiguracaoarmazenamentodestino { get; set; }

        public int idtipoarquivobinario { get; set; }

        public int situacao { get; set; }

        public int excluirarquivo { get; set; }

        public string mensagemretorno { get; set; }

        public Nullable<DateTime> dtprocessamento { get; set; }

        public DateTime dtinc { get; set; }

        /// <summary>
        /// Builds a label from id alone. For id 42 it returns "ID 42, ", with a trailing comma and
        /// space.
        /// </summary>
        public string keyToString()
        {
            StringBuilder buf = new StringBuilder();
            buf.AppendFormat("ID {0}, ", this.id);
            return buf.ToString();
        }

        /// <summary>
        /// Returns a one-element array holding id boxed as a long at index 0. This is the same
        /// single field keyToString uses.
        /// </summary>
        public object[] key()
        {
            object[] keyValues = new object[1];
            keyValues.SetValue(this.id, 0);
            return keyValues;
        }
    }
}
