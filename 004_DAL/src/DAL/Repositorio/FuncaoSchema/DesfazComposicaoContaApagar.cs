/*
 * Stores a call of the function named in nome with six int values, grupo through usuario, set once
 * by execute from the constructor; no slot can be null.
 */
namespace DAL.Repositorio.FuncaoSchema
{
    public class DesfazComposicaoContaApagar : Funcao
    {
        public DesfazComposicaoContaApagar(int grupo, int empresa, int filial, int unidade, int sequencia, int usuario)
        {
            execute(grupo, empresa, filial, unidade, sequencia, usuario);
        }

        private void execute(int grupo, int empresa, int filial, int unidade, int sequencia, int usuario)
        {
            nome = "Fnc_desfaz_composicao_contaapagar";
            parametros = new object[] { grupo, empresa, filial, unidade, sequencia, usuario };
        }
    }
}
