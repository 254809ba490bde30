/*
 * How a job runs: at an interval (1) or at a specific time (2).
 */
namespace Model.Enums
{
    public enum TipoExecucao
    {
        Intervalo = 1,
        HorarioEspecifico = 2
    }
}
