/*
 * Stores a call of fnc_busca_cavalo with four values in parametros, in the order veiculo, grupo,
 * empresa, dataEmissao, so veiculo leads rather than grupo.
 */
using System;
using Model.FuncaoSchema.Entrada;

namespace DAL.Repositorio.FuncaoSchema
{
    public class BuscaCavalo : Funcao
    {
        public BuscaCavalo(string veiculo, int grupo, int empresa, DateTime dataEmissao)
        {
            execute(veiculo, grupo,  empresa, dataEmissao);
        }

        private void execute(string veiculo, int grupo, int empresa, DateTime dataEmissao)
        {
            nome = "fnc_busca_cavalo";
            parametros = new object[] { veiculo, grupo, empresa , dataEmissao};
        }
    }
}
