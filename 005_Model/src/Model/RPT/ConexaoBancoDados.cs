namespace Model.RPT
{
    /// <summary>
    /// Both porta and servidor are plain text and are passed as given, with no validation here.
    /// </summary>
    public class ConexaoBancoDados
    {
        /// <summary>
        /// ip servidor
        /// </summary>
        public string servidor { get; set; }
        /// <summary>
        /// porta do servidor
        /// </summary>
        public string porta { get; set; }
        /// <summary>
        /// nome do banco
        /// </summary>
        public string banco { get; set; }
        /// <summary>
        /// usuario do banco
        /// </summary>
        public string usuario { get; set; }
        /// <summary>
        /// senha do banco
        /// </summary>
        public string senha { get; set; }
    }
}
