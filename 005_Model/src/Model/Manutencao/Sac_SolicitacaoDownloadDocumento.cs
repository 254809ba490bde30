/*
 * Stores one document inside a SAC download request, tied to that request by idsolicitacao. It
 * keeps a situation code, file name and content for each of four artifacts: the XML, the
 * cancellation XML, the document PDF and the invoice PDF. It also holds the issuer and
 * freight-payer identifiers and the invoice reference. XML contents are strings while PDF contents
 * are byte arrays. The id column alone is the primary key used by keyToString and key.
 */
using System;
using System.Text;

namespace Model.Manutencao
{
    /// <summary>
    /// Classe de modelo do sac_solicitacaodownloaddocumento
    /// </summary>
    public class Sac_SolicitacaoDownloadDocumento : Base.IModel
    {
        /// <summary>
        /// Construtor que inicializa as propriedades
        /// </summary>
        public Sac_SolicitacaoDownloadDocumento()
        {
        }

        public long id { get; set; }

        /// <summary>
        /// A plain long with no navigation property, so the owning request has to be looked up
        /// separately.
        /// </summary>
        public long idsolicitacao { get; set; }

        public int situacaoxml { get; set; }

        public int situacaoxmlcancelamento { get; set; }

        public int situacaopdf { get; set; }

        public int situacaofatura { get; set; }

        public string nomearquivoxml { get; set; }

        public string nomearquivoxmlcancelamento { get; set; }

        public string nomearquivopdfdocumento { get; set; }

        public string nomearquivopdffatura { get; set; }

        public string conteudoarquivoxml { get; set; }

        public string conteudoarquivoxmlcancelamento { get; set; }

        public byte[] conteudoarquivopdfdocumento { get; set; }

        public byte[] conteudoarquivopdffatura { get; set; }

        public string cnpjcpfcodigoemissor { get; set; }

        public string cnpjcpfcodigopagadorfrete { get; set; }

        /// <summary>
        /// grupo through numerofatura are all nullable, so a row can be stored without any invoice
        /// reference.
        /// </summary>
        public Nullable<int> grupo { get; set; }

        public Nullable<int> empresa { get; set; }

        public Nullable<int> filialfatura { get; set; }

        public Nullable<int> unidadefatura { get; set; }

        public Nullable<int> sequenciafatura { get; set; }

        public Nullable<int> diferenciadornumerofatura { get; set; }

        public Nullable<int> numerofatura { get; set; }

        public DateTime dtinc { get; set; }


        /// <summary>
        /// Return a key to string
        /// </summary>
        /// <returns></returns>
        public string keyToString()
        {
            var keyString = new StringBuilder();

            // For id 7 this produces "id 7 " with a trailing space.
            keyString.AppendFormat("id {0} ", this.id);

            return keyString.ToString();
        }

        /// <summary>
        /// Classe que identifica a chave primaria
        /// </summary>
        /// <returns></returns>
        public object[] key()
        {
            object[] _key = new object[1];

            _key.SetValue(this.id, 0);

            return _key;

        }

    }
}
