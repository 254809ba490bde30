/*
 * Describes a call of fnc_verificamarcacaobomba with seven arguments. quantidade is kept as a
 * decimal between bombaCombustivel and tipoteste, and the rest are ints.
 */
namespace DAL.Repositorio.FuncaoSchema
{
    public class VerificaMarcacaoBomba : Funcao
    {
        public VerificaMarcacaoBomba(int grupo, int emPresa, int filial, int unidade, int bombaCombustivel, decimal quantidade, int tipoteste)
        {
            execute(grupo, emPresa, filial, unidade, bombaCombustivel, quantidade, tipoteste);
        }
        void execute(int grupo, int emPresa, int filial, int unidade, int bombaCombustivel, decimal quantidade,int tipoteste)
        {
            nome = "fnc_verificamarcacaobomba";
            this.parametros = new object[]{grupo, emPresa, filial, unidade, bombaCombustivel, quantidade, tipoteste};
        }
    }
}
