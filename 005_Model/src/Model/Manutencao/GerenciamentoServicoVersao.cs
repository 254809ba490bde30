using System;

namespace Model.Manutencao
{
    /// <summary>
    /// Classe de modelo do gerenciamento_servicoversao
    /// </summary>
    public class GerenciamentoServicoVersao : Base.IModel
    {
        /// <summary>
        /// Construtor que inicializa as propriedades
        /// </summary>
        public GerenciamentoServicoVersao()
        {
        }

        public int codigoServico_id { get; set; }

        public long sequencia { get; set; }

        /// <summary>
        /// DateTime is not nullable, so an unset value stays DateTime.MinValue. The same holds for
        /// dtVersao.
        /// </summary>
        public DateTime dtinc { get; set; }

        public Nullable<DateTime> dtAlt { get; set; }

        public string versaoSistema { get; set; }

        public string releaseSistema { get; set; }

        /// <summary>
        /// This is the only nullable part of the system version triple. The other two are strings
        /// and can be null.
        /// </summary>
        public Nullable<int> subReleaseSistema { get; set; }

        public string versao { get; set; }

        public DateTime dtVersao { get; set; }

        public string descricao { get; set; }

        public Nullable<int> usuario { get; set; }

        public string observacaoinStalAcao { get; set; }

 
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
            // The key holds sequencia alone, so sequencia must be unique across every service, not
            // only within one codigoServico_id.
            object[] _key = new object[1];

            _key.SetValue(this.sequencia, 0);

            return _key;

        }

    }
}
