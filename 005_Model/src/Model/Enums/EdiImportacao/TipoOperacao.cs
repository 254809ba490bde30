namespace Model.Enums.EdiImportacao
{
    /// <summary>
    /// Values 1 to 3 are not used, so casting any of them gives a value Enum.IsDefined rejects.
    /// </summary>
    public enum TipoOperacao
    {
        /// <summary>
        /// Apenas sobreescreve o valor do campo.
        /// </summary>
        Sobreescrever = 0,

        /// <summary>
        /// Apenas soma o valor do campo.
        /// </summary>
        Somar = 4,

        /// <summary>
        /// Apenas subtrair o valor do campo.
        /// </summary>
        Subtrair = 5,

        /// <summary>
        /// Apenas dividir o valor do campo
        /// </summary>
        Dividir = 6,

        /// <summary>
        /// Apenas multiplicar o valor do campo.
        /// </summary>
        Multiplicar = 7,
        /// <summary>
        /// Aliases: SOMAVALOR is 4, SUBTRAIVALOR 5 and SUBSTITUICAOVALOR 0. Because Sobreescrever
        /// is 0, it is also default(TipoOperacao).
        /// </summary>
        SOMAVALOR = Somar,
        SUBTRAIVALOR = Subtrair,
        SUBSTITUICAOVALOR = Sobreescrever,
    }
}
