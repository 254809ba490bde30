/*
 * Describes one integration document with its company scope, series and number, access key, plate,
 * valor and dates. It also keeps the situacao and mensagem pair, the dadosEnvio text, and an
 * optional link to a CadastroIntegracao through idCadastroIntegracao_id. Its composition lines
 * hang off documentoIntegracaoComposicao_idDocumento. The single id column is the primary key, and
 * both keyToString and key expose it.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Model.Integracao
{
    /// <summary>
    /// Classe de modelo do integracao_documento
    /// </summary>
    public class DocumentoIntegracao : Base.IModel
    {
        /// <summary>
        /// Construtor que inicializa as propriedades
        /// </summary>
        public DocumentoIntegracao()
        {
            // An empty composition list lets callers add lines to a new document without checking
            // for null first.
            this.documentoIntegracaoComposicao_idDocumento = new List<DocumentoIntegracaoComposicao>();
        }

        public long id { get; set; }

        public Nullable<DateTime> dtinc { get; set; }

        public Nullable<DateTime> dtAlt { get; set; }

        public Model.Enums.Integracao.Situacao situacao { get; set; }

        public string mensagem { get; set; }

        /// <summary>
        /// conhecimento = 0
        /// </summary>
        public int tipoDocumento { get; set; }

        public int grupo { get; set; }

        public int empresa { get; set; }

        public int filial { get; set; }

        public int unidade { get; set; }

        public Nullable<int> diferenciadorNumero { get; set; }

        public Nullable<int> serie { get; set; }

        public Nullable<int> numero { get; set; }

        public string chaveAcesso { get; set; }

        public string cnpjIntegracao { get; set; }

        public string placa { get; set; }

        /// <summary>
        /// Nullable, so a document can be stored with no CadastroIntegracao attached.
        /// </summary>
        public Nullable<long> idCadastroIntegracao_id { get; set; }

        public Nullable<DateTime> dtAutorizacao { get; set; }

        public Nullable<DateTime> dtEmissao { get; set; }

        public double valor { get; set; }

        public string dadosEnvio { get; set; }


        public virtual ICollection<DocumentoIntegracaoComposicao> documentoIntegracaoComposicao_idDocumento { get; set; }


        /// <summary>
        /// Return a key to string
        /// </summary>
        /// <returns></returns>
        public string keyToString()
        {
            var keyString = new StringBuilder();

            // Built from the same id that key() returns; for id 42 the result is "id 42 " with a
            // trailing space.
            keyString.AppendFormat("id {0} ", this.id);

            return keyString.ToString();
        }

        /// <summary>
        /// Classe que identifica a chave primaria
        /// </summary>
        /// <returns></returns>
        public object[] key()
        {
            // One slot because id alone is the primary key; for id 42 it holds the boxed long 42
            // at index 0.
            object[] _key = new object[1];

            _key.SetValue(this.id, 0);

            return _key;

        }

    }
}
