namespace Model.Enums
{
    /// <summary>
    /// No member is 0, so an unset value matches neither keyboard.
    /// </summary>
    public enum TecladoAdministradora
    {
        /// <summary>
        /// Teclado para a instalação padrão GPS-GRO.
        /// </summary>
        TECLADO_TD50 = 1,

        /// <summary>
        /// Teclado para instalação padrão GPS-GRO-BARRAS.
        /// </summary>
        TECLADO_TMCD = 2
    }
}
