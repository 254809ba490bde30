/*
 * Describes a call of fnc_veiculo_buscar_carretas with three arguments: the placa text followed by
 * the integers rebocadorRebocado and ordem.
 */
namespace DAL.Repositorio.FuncaoSchema
{
    public class VeiculoBuscarCarretas : Funcao
    {
        public VeiculoBuscarCarretas(string placa, int rebocadorRebocado, int ordem)
        {
            execute(placa, rebocadorRebocado, ordem);
        }
        void execute(string placa, int rebocadorRebocado, int ordem)
        {
            nome = "fnc_veiculo_buscar_carretas";
            this.parametros = new object[]{placa, rebocadorRebocado, ordem};
        }
    }
}
