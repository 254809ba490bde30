/*
 * Stores an imported NFS-e XML as a file name plus its full text, with an int situacao code, a
 * required dtinc and an optional dtAlt. It is linked to a CadastroIntegracao through an optional
 * id and navigation.
 */
using Model.Base;
using System;
using System.Text;

namespace Model.Integracao
{
    public class XmlImportacaoNfse:IModel
    {
        public XmlImportacaoNfse() { }
        public long id { get; set; }
        public long? idCadastroIntegracao_id { get; set; }
        public string nomeArquivo { get; set; }
        public string xmlArquivo { get; set; }
        /// <summary>
        /// A plain int, not an enum like the Situacao fields in NotaFiscalBaixada and
        /// DocumentoIntegracaoComposicao.
        /// </summary>
        public int situacao { get; set; }
        public DateTime dtinc { get; set; }
        public DateTime? dtAlt { get; set; }

        public virtual CadastroIntegracao idCadastroIntegracao { get; set; }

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
