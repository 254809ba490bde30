/*
 * Holds one integration registration row. It records the grupo, empresa, filial and unidade scope,
 * the cnpj, the credentials and token, the integration type, the environment, and the
 * XmlImportacaoNfse records linked to it through a navigation collection. It implements
 * Base.IModel, so it exposes keyToString and key alongside the mapped columns.
 */
using System;
using System.Collections.Generic;

namespace Model.Integracao
{
    /// <summary>
    /// Classe de modelo do integracao_cadastro
    /// </summary>
    public class CadastroIntegracao : Base.IModel
    {
        /// <summary>
        /// Construtor que inicializa as propriedades
        /// </summary>
        public CadastroIntegracao()
        {
            // Starting with an empty list lets code add or iterate linked XmlImportacaoNfse
            // records on a new instance without a null check. A later setter can still replace the
            // list.
            this.xmlImportacaoNfse_idCadastroIntegracao = new List<XmlImportacaoNfse>();
        }

        public long id { get; set; }

        public DateTime dtinc { get; set; }

        public Nullable<DateTime> dtAlt { get; set; }

        public Nullable<DateTime> dtinativo { get; set; }

        public int ativoInativo { get; set; }

        public int grupo { get; set; }

        public int empresa { get; set; }

        public int filial { get; set; }

        public int unidade { get; set; }

        public string cnpj { get; set; }

        public string usuario { get; set; }

        public string senha { get; set; }

        public string token { get; set; }

        public Model.Enums.Integracao.TipoIntegracao tipoIntegracao { get; set; }

        public Model.Enums.Integracao.Ambiente ambiente { get; set; }

        public string codigoTransportadora { get; set; }

        public string porta { get; set; }


        /// <summary>
        /// Declared virtual, so a subclass such as a lazy-loading proxy can override how these
        /// linked records are obtained.
        /// </summary>
        public virtual System.Collections.Generic.ICollection<XmlImportacaoNfse> xmlImportacaoNfse_idCadastroIntegracao { get; set; }

        /// <summary>
        /// Return a key to string
        /// </summary>
        /// <returns></returns>
        public string keyToString()
        {
            var keyString = new System.Text.StringBuilder();

            return keyString.ToString();
        }

        /// <summary>
        /// Classe que identifica a chave primaria
        /// </summary>
        /// <returns></returns>
        public object[] key()
        {
            object[] _key = new object[0];

            return _key;

        }

    }
}
