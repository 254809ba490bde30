using System;
using System.Text;

namespace Model.Manutencao
{
    /// <summary>
    /// Classe de modelo do gerenciamento_servico
    /// </summary>
    public class GerenciamentoServico : Base.IModel
    {
        /// <summary>
        /// Construtor que inicializa as propriedades
        /// </summary>
        public GerenciamentoServico()
        {
        }

        public int codigoServico { get; set; }

        public string nome { get; set; }

        public string descricao { get; set; }

        public string versao { get; set; }

        /// <summary>
        /// Nullable, so it stays null until it is first set.
        /// </summary>
        public Nullable<DateTime> dtultiMaExecucao { get; set; }

        public int tipo { get; set; }

        public Nullable<int> status { get; set; }

        public int ativoInativo { get; set; }

        public Nullable<DateTime> dtinativo { get; set; }


        /// <summary>
        /// Return a key to string
        /// </summary>
        /// <returns></returns>
        public string keyToString()
        {
            var keyString = new StringBuilder();

            // The label is lowercase "codigoservico", unlike the property name. For example,
            // service 12 gives "codigoservico 12 ".
            keyString.AppendFormat("codigoservico {0} ", this.codigoServico);

            return keyString.ToString();
        }

        /// <summary>
        /// Classe que identifica a chave primaria
        /// </summary>
        /// <returns></returns>
        public object[] key()
        {
            object[] _key = new object[1];

            // Boxes the int codigoServico as the only key element.
            _key.SetValue(this.codigoServico, 0);

            return _key;

        }

    }
}
