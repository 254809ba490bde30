namespace Model.Service.Enums
{
    /// <summary>
    /// Same numbers as Model.Enums.TipoExecucao.
    /// </summary>
    public enum TipoExecucao
    {
        /// <summary>
        /// Atendimento do Client Fast.
        /// </summary>
        Intervalo = 1,

        /// <summary>
        /// Onde é verificado dia/hora na importação do arquivo para pegar alguma data e aplicar em alguma regra.
        /// </summary>
        HorarioEspecifico = 2
    }
}
