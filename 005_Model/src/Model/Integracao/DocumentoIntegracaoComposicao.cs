/*
 * Links one access key and document type to a DocumentoIntegracao by its nullable long id. It
 * carries a Situacao status that is also nullable.
 */
using System;
using System.Text;
using Model.Base;
using Model.Enums.Integracao;

namespace Model.Integracao
{
    public class DocumentoIntegracaoComposicao : IModel
    {
        public DocumentoIntegracaoComposicao() { }

        public long id { get; set; }
        public DateTime? dtinc { get; set; }
        public DateTime? dtAlt { get; set; }
        public long? idDocumentoIntegracao_id { get; set; }
        public Situacao? situacao { get; set; }
        public string chaveAcesso { get; set; }
        /// <summary>
        /// A plain int? rather than an enum, unlike situacao.
        /// </summary>
        public int? tipoDocumento { get; set; }



        /// <summary>
        /// Navigation to the parent whose id is held in idDocumentoIntegracao_id.
        /// </summary>
        public virtual DocumentoIntegracao idDocumentoIntegracao { get; set; }

        public string keyToString()
        {
            StringBuilder sb = new StringBuilder();
            // For id 10, this yields "id 10 " with a trailing space.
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
