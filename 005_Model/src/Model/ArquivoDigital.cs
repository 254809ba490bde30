/*
 * Stores one digital file as a byte array together with its name, date and TipoArquivoDigital,
 * keyed by sequencia alone. nomeTabela and pkTabela are plain strings, so the row the file belongs
 * to is named by text, not by a navigation property.
 */
namespace Model
{
    using System;
    using System.Text;
    using Model.Base;

    public class ArquivoDigital : IModel
    { 
        public ArquivoDigital()
        {
        }
    
        public int sequencia { get; set; }
        public Nullable<System.DateTime> dtinc { get; set; }
        public Nullable<System.DateTime> dtAlt { get; set; }
        public Nullable<int> grupo { get; set; }
        public Nullable<int> empresa { get; set; }
        public Nullable<int> tipoArquivoDigital_id { get; set; }
        public string nomeTabela { get; set; }
        public string pkTabela { get; set; }
        public string nomeArquivo { get; set; }
        public Nullable<System.DateTime> dtArquivo { get; set; }
        /// <summary>
        /// arquivo holds the whole content as one array and may be null; idarquivobinario is a
        /// separate nullable long that this class does not relate to it.
        /// </summary>
        public byte[] arquivo { get; set; }
        public string observacao { get; set; }
        public int padrao { get; set; }
        public Nullable<long> idarquivobinario { get; set; }
    
        public virtual TipoArquivoDigital tipoArquivoDigital { get; set; }

        public string keyToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("sequencia {0} ", this.sequencia);
            return sb.ToString();
        }
    
        /// <summary>
        /// Returns { sequencia }; grupo and empresa are not part of the key.
        /// </summary>
        public object[] key()
        {
            object[] key = new object[1];
            key.SetValue(this.sequencia,0);
            return key;
        }
    }
}
