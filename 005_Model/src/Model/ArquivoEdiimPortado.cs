/*
 * Records one ArquivoEdiimPortado entry by a long id, with an identifier string, a
 * cnpjCpfCodigoFornecedor string and the long idImportacaoEdi_id, which has no navigation property
 * here. key() and keyToString use id alone.
 */
namespace Model
{
    using System;
    using System.Text;
    using Model.Base;

    public class ArquivoEdiimPortado : IModel
    { 
        public ArquivoEdiimPortado()
        {
        }
    
        public long id { get; set; }
        public string identificadorArquivo { get; set; }
        public System.DateTime dtinc { get; set; }
        public Nullable<System.DateTime> dtAlt { get; set; }
        public string cnpjCpfCodigoFornecedor { get; set; }
        public long idImportacaoEdi_id { get; set; }

        public string keyToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("id {0} ", this.id);
            return sb.ToString();
        }
    
        /// <summary>
        /// The long id is boxed into index 0, so id 42 gives { 42L }.
        /// </summary>
        public object[] key()
        {
            object[] key = new object[1];
            key.SetValue(this.id,0);
            return key;
        }
    }
}
