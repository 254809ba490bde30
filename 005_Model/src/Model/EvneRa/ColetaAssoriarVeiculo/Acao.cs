namespace Model.EvneRa.ColetaAssoriarVeiculo
{
    /// <summary>
    /// Ações que podemos realizar em uma coleta_assoriar_veiulo
    /// </summary>
    public enum Acao
    {
        /// <summary>
        /// Associar veículo e motorista na coleta
        /// </summary>
        Associar = 1,

        /// <summary>
        /// Passar a coleta para o próximo status.
        /// </summary>
        Passar = 2,

        /// <summary>
        /// Realizar a coleta.
        /// </summary>
        Realizar = 3,

        /// <summary>
        /// Finalizar a coleta
        /// </summary>
        Finalizar = 4
    }
}
