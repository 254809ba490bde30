/*
 * Reads, inserts, updates and deletes ArmazenamentoSincronizacao records. Each method opens its
 * own repository in a using block, so the repository is disposed before the method returns.
 * Inserts take their id from the repository sequence. Updates and deletes reload the stored row by
 * the caller's id and act on that loaded row, not on the object passed in.
 */
using Logger;
using Model.Arquivo;
using System.Linq;

namespace BLL.Arquivo
{
    public class ArmazenamentoSincronizacao
    {
        /// <summary>
        /// Returns null when no row has the given id, and the first match otherwise.
        /// </summary>
        public Model.Arquivo.ArmazenamentoSincronizacao buscaPorId(long armazenamentoSincronizacaoId)
        {
            Model.Arquivo.ArmazenamentoSincronizacao resultado = null;

            using (DAL.Repositorio.Arquivo.ArmazenamentoSincronizacao repositorio = new DAL.Repositorio.Arquivo.ArmazenamentoSincronizacao())
            {
                resultado = repositorio.getWhere(x => x.id == armazenamentoSincronizacaoId).FirstOrDefault();
            }

            return resultado;
        }

        public Model.Arquivo.ArmazenamentoSincronizacao inserir(Model.Arquivo.ArmazenamentoSincronizacao armazenamentoSincronizacao)
        {
            using (DAL.Repositorio.Arquivo.ArmazenamentoSincronizacao repositorio = new DAL.Repositorio.Arquivo.ArmazenamentoSincronizacao())
            {
                // The sequence value overwrites any id the caller set. The method returns the
                // object handed back by inserir, not necessarily the argument instance.
                armazenamentoSincronizacao.id = (long)repositorio.sequence();
                armazenamentoSincronizacao = repositorio.inserir(armazenamentoSincronizacao);
            }

            return armazenamentoSincronizacao;
        }

        public void AtualizarSituacaoRegistro(Model.Arquivo.ArmazenamentoSincronizacao pArmazenamentoSincronizacao)
        {
            using (DAL.Repositorio.Arquivo.ArmazenamentoSincronizacao repositorio = new DAL.Repositorio.Arquivo.ArmazenamentoSincronizacao())
            {
                // Only situacao, mensagemretorno and dtprocessamento are copied onto the loaded
                // row, so any other field changed on the argument is not saved.
                var armazenamentoSincronizacao = repositorio.get(pArmazenamentoSincronizacao.id);

                armazenamentoSincronizacao.situacao = pArmazenamentoSincronizacao.situacao;
                armazenamentoSincronizacao.mensagemretorno = pArmazenamentoSincronizacao.mensagemretorno;
                armazenamentoSincronizacao.dtprocessamento = pArmazenamentoSincronizacao.dtprocessamento;

                repositorio.update(armazenamentoSincronizacao);
            }
        }

        public void ExcluirRegistro(Model.Arquivo.ArmazenamentoSincronizacao pArmazenamentoSincronizacao)
        {
            using (DAL.Repositorio.Arquivo.ArmazenamentoSincronizacao repositorio = new DAL.Repositorio.Arquivo.ArmazenamentoSincronizacao())
            {
                // The row is fetched by id first, so the delete acts on the repository's own
                // instance rather than on the caller's object.
                var armazenamentoSincronizacao = repositorio.get(pArmazenamentoSincronizacao.id);

                repositorio.delete(armazenamentoSincronizacao);
            }
        }


    }
}
