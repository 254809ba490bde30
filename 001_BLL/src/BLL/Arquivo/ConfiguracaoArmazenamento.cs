/*
 * Reads, inserts and updates storage configurations through a repository that is disposed at the
 * end of each method. Inserts take their id from the repository sequence.
 */
using Model.Arquivo;
using System.Linq;

namespace BLL.Arquivo
{
    public class ConfiguracaoArmazenamento
    {
        public Model.Arquivo.ConfiguracaoArmazenamento buscaPorId(long configuracaoArmazenamentoId)
        {
            Model.Arquivo.ConfiguracaoArmazenamento configuracaoArmazenamento = null;

            using (DAL.Repositorio.Arquivo.ConfiguracaoArmazenamento repository = new DAL.Repositorio.Arquivo.ConfiguracaoArmazenamento())
            {
                // Returns null when no configuration has this id.
                configuracaoArmazenamento = repository.getWhere(x => x.id == configuracaoArmazenamentoId).FirstOrDefault();
            }

            return configuracaoArmazenamento;
        }

        public Model.Arquivo.ConfiguracaoArmazenamento inserir(Model.Arquivo.ConfiguracaoArmazenamento configuracaoArmazenamento)
        {
            using (DAL.Repositorio.Arquivo.ConfiguracaoArmazenamento repository = new DAL.Repositorio.Arquivo.ConfiguracaoArmazenamento())
            {
                // The id is taken from the sequence before the insert, and the object returned by
                // the insert replaces the argument.
                configuracaoArmazenamento.id = repository.sequence();
                configuracaoArmazenamento = repository.inserir(configuracaoArmazenamento);
            }

            return configuracaoArmazenamento;
        }

        public void AtualizarConfiguracaoValidada(Model.Arquivo.ConfiguracaoArmazenamento pConfiguracaoArmazenamento)
        {
            using (DAL.Repositorio.Arquivo.ConfiguracaoArmazenamento _rep = new DAL.Repositorio.Arquivo.ConfiguracaoArmazenamento())
            {
                // Loads the stored row and copies only configuracaovalidada and
                // iddiretorioprincipal onto it, leaving the other columns as they were.
                var configuracaoDb = _rep.get(pConfiguracaoArmazenamento.id);
                configuracaoDb.configuracaovalidada = pConfiguracaoArmazenamento.configuracaovalidada;
                configuracaoDb.iddiretorioprincipal = pConfiguracaoArmazenamento.iddiretorioprincipal;

                _rep.update(configuracaoDb);
            }
        }
    }
}
