/*
 * Describes a call of manutencao.fnc_integracao_busca_comando whose only argument is the long
 * idCliente, held in a one-element parametros array.
 */
namespace DAL.Repositorio.FuncaoSchema
{
    public class IntegracaoBuscaComando : Funcao
    {
        public IntegracaoBuscaComando(long idCliente)
        {
            execute(idCliente);
        }
        void execute(long idCliente)
        {
            nome = "manutencao.fnc_integracao_busca_comando";
            this.parametros = new object[]{idCliente};
        }
    }
}
