/*
 * Reads one stored service parameter by service code and parameter name through a DAL repository
 * that is disposed right after the lookup. Failures are logged and then rethrown.
 */
using System;

namespace BLL.Manutencao
{
    public class GerenciamentoServico_Parametro
    {
        /// <summary>O parâmetro gravado para o serviço (manutencao.gerenciamentoservico_parametro), ou null.</summary>
        public Model.Manutencao.GerenciamentoServico_Parametro buscaParametro(int codigoServico, string nomeParametro)
        {
            try
            {
                using (DAL.Repositorio.Manutencao.GerenciamentoServico_Parametro DALParametro = new DAL.Repositorio.Manutencao.GerenciamentoServico_Parametro())
                {
                    return DALParametro.buscarByServico(codigoServico, nomeParametro);
                }
            }
            catch (Exception err)
            {
                Logger.Logger.error(this.ToString(), err);
                // Only the message survives this rethrow; the original exception type and stack
                // trace are kept in the log alone.
                throw new Exception(err.Message);
            }
        }
    }
}
