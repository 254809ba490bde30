/*
 * Describes a call of manutencao.fnc_informacoes_servico, a schema-qualified function taking no
 * arguments, so parametros is an empty array.
 */
namespace DAL.Repositorio.FuncaoSchema
{
    public class InformacoesServico : Funcao
    {
        public InformacoesServico()
        {
            execute();
        }
        void execute()
        {
            nome = "manutencao.fnc_informacoes_servico";
            this.parametros = new object[]{};
        }
    }
}
