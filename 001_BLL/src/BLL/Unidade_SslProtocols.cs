/*
 * Returns the SSL protocol rows configured for one unit by running a raw select through the
 * repository, filtered on the four key columns grupo, empresa, filial and unidade.
 */
using System.Collections.Generic;
using System.Linq;
using Model;

namespace BLL
{
    public class Unidade_SslProtocols
    {
        public List<Model.Unidade_SslProtocols> BuscaProtocolosSsl(int grupo, int empresa, int filial, int unidade)
        {
            List<Model.Unidade_SslProtocols> ret;
            using (DAL.Repositorio.Unidade_SslProtocols repo = new DAL.Repositorio.Unidade_SslProtocols())
            {
                // The four int keys are formatted straight into the SQL text. For example, grupo 1
                // and empresa 2 produce "grupo = 1 and empresa = 2".
                ret = repo.executaSQL<Model.Unidade_SslProtocols>(string.Format("select * from unidade_sslprotocols where grupo = {0} and empresa = {1} and filial = {2} and unidade = {3} ", grupo, empresa, filial, unidade));
                
            }

            return ret;
        }
    }
}
