/*
 * Lists the column names a SQL query returns by running it through the repository inside a
 * transaction. That transaction is rolled back before the list is returned, so nothing the query
 * changes is kept.
 */
using DAL;
using DAL.Repositorio;
using helperNFe;
using Model;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace BLL
{
    public class OcorrenciaEmailConfiguracao
    {      
        public List<string> colunasSQL(string query)
        {
            using (Transacao transacao = new Transacao())
            {
                List<string> colunas = null;

                using (DAL.Repositorio.OcorrenciaEmailConfiguracao configuracao = new DAL.Repositorio.OcorrenciaEmailConfiguracao(transacao))
                {
                    colunas = configuracao.dynamicListColumnFromSql(query);

                    // deve sempre dar rollback para nunca alterar a base de dados
                    transacao.rollback();
                }

                return colunas;
            }
        }
    }
}
