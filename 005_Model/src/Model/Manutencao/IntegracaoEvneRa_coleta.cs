using System;
using System.Text;

namespace Model.Manutencao
{
    /// <summary>
    /// Classe de modelo do integracaoevnera_coleta
    /// </summary>
    public class IntegracaoEvneRa_coleta : Base.IModel
    {
        /// <summary>
        /// Construtor que inicializa as propriedades
        /// </summary>
        public IntegracaoEvneRa_coleta()
        {
        }

        public long Id { get; set; }

        public int Situacao { get; set; }

        public string MensagemRetorno { get; set; }

        public int Grupo { get; set; }

        public int Empresa { get; set; }

        public int Filial { get; set; }

        public int Unidade { get; set; }

        /// <summary>
        /// These are non-nullable ints, unlike the nullable series and number in
        /// DocumentoIntegracao, so an unset value reads as 0.
        /// </summary>
        public int DiferenciadorNumero { get; set; }

        public int Serie { get; set; }

        public int Numero { get; set; }

        /// <summary>
        /// The raw request and response text are stored as strings and are not parsed by this
        /// model.
        /// </summary>
        public string JsonEnvio { get; set; }

        public string JsonRetorno { get; set; }

        /// <summary>
        /// Required. DtAlt stays null until the row is changed.
        /// </summary>
        public DateTime DtInc { get; set; }

        public Nullable<DateTime> DtAlt { get; set; }


        /// <summary>
        /// Return a key to string
        /// </summary>
        /// <returns></returns>
        public string keyToString()
        {
            var keyString = new StringBuilder();

            // Uses an uppercase "ID" label with no trailing space, for example "ID 7".
            keyString.AppendFormat("ID {0}", this.Id);

            return keyString.ToString();
        }

        /// <summary>
        /// Classe que identifica a chave primaria
        /// </summary>
        /// <returns></returns>
        public object[] key()
        {
            object[] _key = new object[1];

            _key.SetValue(this.Id, 0);

            return _key;

        }

    }
}
