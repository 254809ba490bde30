/*
 * Fetches one TabelaXml row by integer id through the repository's get method.
 */
namespace BLL
{
    public class TabelaXml
    {
        public Model.TabelaXml buscaTabela(int id)
        {
            return new DAL.Repositorio.TabelaXml().get(id);
        }
    }
}
