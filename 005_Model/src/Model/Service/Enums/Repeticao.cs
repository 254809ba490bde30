namespace Model.Service.Enums
{
    /// <summary>
    /// Numbers match Model.Enums.Repeticao, so a cast between the two keeps its meaning. Minuto and
    /// Hora repeat by interval; the others run at a set time on a chosen day.
    /// </summary>
    public enum Repeticao
    {
        /// <summary>
        /// Repetição Client Fast - Realizará a execução em minutos.
        /// </summary>
        Minuto = 1,

        /// <summary>
        /// Repetição Client Fast - Realizará a execução em horas.
        /// </summary>
        Hora = 2,

        /// <summary>
        /// Repetição a cada dia x horario.
        /// </summary>
        Diariamente = 3,

        /// <summary>
        /// Repetição a cada semana x horario e dia da semana.
        /// </summary>
        Semanalmente = 4,

        /// <summary>
        /// Repetição a cada mes x horario e dia do mes.
        /// </summary>
        Mensalmente = 5,

        /// <summary>
        /// Repetição a cada ano x horario e dia do ano.
        /// </summary>
        Anualmente = 6
    }
}
