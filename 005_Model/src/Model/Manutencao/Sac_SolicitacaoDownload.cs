using System;
using System.Text;

namespace Model.Manutencao
{
    /// <summary>
    /// Classe de modelo do sac_solicitacaodownload
    /// </summary>
    public class Sac_SolicitacaoDownload : Base.IModel
    {
        /// <summary>
        /// Construtor que inicializa as propriedades
        /// </summary>
        public Sac_SolicitacaoDownload()
        {
        }

        public long id { get; set; }

        public int situacao { get; set; }

        public int grupo { get; set; }

        public int empresa { get; set; }

        public int codigousuario { get; set; }

        /// <summary>
        /// Not nullable, so an unset expiry is DateTime.MinValue.
        /// </summary>
        public DateTime dtexpira { get; set; }

        public DateTime dtinc { get; set; }

        /// <summary>
        /// Stays null until a completion date is assigned.
        /// </summary>
        public Nullable<DateTime> dtconcluido { get; set; }

        /// <summary>
        /// The whole download file is held in memory, so loading this row loads the full byte
        /// content.
        /// </summary>
        public byte[] conteudoarquivodownload { get; set; }


        /// <summary>
        /// Return a key to string
        /// </summary>
        /// <returns></returns>
        public string keyToString()
        {
            var keyString = new StringBuilder();

            // Formats as "id 9 " with a trailing space.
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
