using System.Text;

namespace Model.Manutencao
{
    /// <summary>
    /// Classe de modelo do gerenciamento_servico_parametro
    /// </summary>
    public class GerenciamentoServico_Parametro : Base.IModel
    {
        /// <summary>
        /// Construtor que inicializa as propriedades
        /// </summary>
        public GerenciamentoServico_Parametro()
        {
        }

        public int codigoservico { get; set; }

        public string nomeparametro { get; set; }

        public string descricaoparametro { get; set; }

        public int formatoparametro { get; set; }

        public string valorparametro { get; set; }

        public int visivel { get; set; }

        public int lista { get; set; }

        public string agrupador { get; set; }

   
        /// <summary>
        /// Return a key to string
        /// </summary>
        /// <returns></returns>
        public string keyToString()
        {
            var keyString = new StringBuilder();

            // Unlike the other models there is no trailing space, for example "codigoservico 3,
            // nomeparametro limite". A null name formats as empty text.
            keyString.AppendFormat("codigoservico {0}, nomeparametro {1}", this.codigoservico, this.nomeparametro);

            return keyString.ToString();
        }

        /// <summary>
        /// Classe que identifica a chave primaria
        /// </summary>
        /// <returns></returns>
        public object[] key()
        {
            // This is a composite key, and its order matters: codigoservico first, then
            // nomeparametro. A null nomeparametro leaves a null key element.
            object[] _key = new object[2];

            _key.SetValue(this.codigoservico, 0);
            _key.SetValue(this.nomeparametro, 1);

            return _key;

        }

    }
}
