namespace Model.RPT
{
    /// <summary>
    /// valor is text whatever type the report parameter has.
    /// </summary>
    public class Parametro
    {
        /// <summary>
        /// nome do parametro que esta no relatorio
        /// </summary>
        public string nome { get; set; }
        /// <summary>
        /// valor que vai substituir o parametro do relatorio
        /// </summary>
        public string valor { get; set; }
    }
}
