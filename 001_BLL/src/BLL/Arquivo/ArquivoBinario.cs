/*
 * Business-layer access to stored binary files. Each method opens its own repository in a using
 * block, does one lookup, insert, update, delete or repository query, and disposes the repository
 * before returning. Single-row lookups return the first match or null. `inserir` takes the new id
 * from the repository sequence before saving. Rows from the download and digital-receipt queries
 * are copied into new lists.
 */
using Model.Arquivo;
using Model.FuncaoSchema.Saida;
using System.Collections.Generic;
using System.Linq;

namespace BLL.Arquivo
{
    public class ArquivoBinario
    {
        public Model.Arquivo.ArquivoBinario buscaPorId(long arquivoBinarioId)
        {
            Model.Arquivo.ArquivoBinario arquivoBinario = null;

            using (DAL.Repositorio.Arquivo.ArquivoBinario repository = new DAL.Repositorio.Arquivo.ArquivoBinario())
            {
                // FirstOrDefault runs inside the using block, so the query finishes before the
                // repository is disposed; no match yields null.
                arquivoBinario = repository.getWhere(x => x.id == arquivoBinarioId).FirstOrDefault();
            }

            return arquivoBinario;
        }

        public Model.Arquivo.ArquivoBinario buscaLogoEmpresa(long grupo, long empresa)
        {
            Model.Arquivo.ArquivoBinario arquivoBinario = null;

            using (DAL.Repositorio.Arquivo.ArquivoBinario repository = new DAL.Repositorio.Arquivo.ArquivoBinario())
            {
                // A row must match the group, the company and tipoArquivo_id 3; if several match,
                // whichever the query returns first is used.
                arquivoBinario = repository.getWhere(x => x.grupo == grupo && x.empresa == empresa && x.tipoArquivo_id == 3).FirstOrDefault();
            }

            return arquivoBinario;
        }

        public Model.Arquivo.ArquivoBinario inserir(Model.Arquivo.ArquivoBinario arquivoBinario)
        {
            using (DAL.Repositorio.Arquivo.ArquivoBinario repository = new DAL.Repositorio.Arquivo.ArquivoBinario())
            {
                // The id comes from the same repository's sequence just before the insert, and the
                // object returned by the insert replaces the argument.
                arquivoBinario.id = (long)repository.sequence();
                arquivoBinario = repository.inserir(arquivoBinario);
            }

            return arquivoBinario;
        }

        /// <summary>
        /// Gives the repository's sequence value as a long, using its own short-lived repository
        /// scope.
        /// </summary>
        public long sequence()
        {
            using (DAL.Repositorio.Arquivo.ArquivoBinario repository = new DAL.Repositorio.Arquivo.ArquivoBinario())
            {
                return (long)repository.sequence();
            }
        }

        public Model.Arquivo.ArquivoBinario buscaDACTEConhecimento(int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, int serie, int numero)
        {
            Model.Arquivo.ArquivoBinario arquivoBinario = null;

            using (DAL.Repositorio.Arquivo.ArquivoBinario repository = new DAL.Repositorio.Arquivo.ArquivoBinario())
            {
                // All seven document keys must match, along with tipoArquivo_id 1.
                arquivoBinario = repository.getWhere(x => x.grupo == grupo && x.empresa == empresa && x.filial == filial && x.unidade == unidade && x.diferenciadorNumero == diferenciadorNumero && x.serie == serie && x.numeroSequencia == numero && x.tipoArquivo_id == 1).FirstOrDefault(); //DACTE
            }

            return arquivoBinario;
        }

        public List<Model.Arquivo.ArquivoBinario> BuscaDocumentodownload(string identificadorDownload)
        {
            List<Model.Arquivo.ArquivoBinario> retorno = new List<Model.Arquivo.ArquivoBinario>();

            using (DAL.Repositorio.Arquivo.ArquivoBinario repository = new DAL.Repositorio.Arquivo.ArquivoBinario())
            {
                foreach (BuscaDocumentodownload item in repository.BuscaDocumentodownload(identificadorDownload))
                {
                    // A null idarquivobinario or tipoarmazenamento becomes its type's default
                    // value, while a null tamanho stays null; an empty query result gives an empty
                    // list.
                    retorno.Add(new Model.Arquivo.ArquivoBinario
                    {
                        id = item.idarquivobinario.GetValueOrDefault(),
                        tipoarmazenamento = item.tipoarmazenamento.GetValueOrDefault(),
                        conteudoArquivo = item.conteudoarquivo,
                        nomeArquivo = item.nomearquivo,
                        extensao = item.extensao,
                        tamanho = item.tamanho == null ? default(long?) : item.tamanho
                    });
                }
            }

            return retorno;
        }

        public void AtualizarConfiguracaoArmazenamento(Model.Arquivo.ArquivoBinario pArquivoBinario)
        {
            using (DAL.Repositorio.Arquivo.ArquivoBinario _rep = new DAL.Repositorio.Arquivo.ArquivoBinario())
            {
                // The stored row is loaded by id and only its four storage fields are overwritten,
                // so every other column keeps its saved value; the id must exist.
                var arquivoDb = _rep.get(pArquivoBinario.id);
                arquivoDb.tipoarmazenamento = pArquivoBinario.tipoarmazenamento;
                arquivoDb.idconfiguracaoarmazenamento = pArquivoBinario.idconfiguracaoarmazenamento;
                arquivoDb.conteudoArquivo = pArquivoBinario.conteudoArquivo;
                arquivoDb.caminhoarmazenamento = pArquivoBinario.caminhoarmazenamento;

                _rep.update(arquivoDb);
            }
        }

        public void ExcluirRegistro(long pId)
        {
            using (DAL.Repositorio.Arquivo.ArquivoBinario _rep = new DAL.Repositorio.Arquivo.ArquivoBinario())
            {
                // The row is loaded first because delete takes the entity rather than the key.
                var arquivoDb = _rep.get(pId);

                _rep.delete(arquivoDb);
            }
        }

        public List<DocumentoNotaFiscalProcessarComprovanteDigital> AtualizaDtComprovanteDigital(int pUsuario
            , int pTipoDocumento
            , int pGrupo
            , int pEmpresa
            , int pFilial
            , int pUnidade
            , int pDiferenciadorNumero
            , int pSerie
            , int pNumero)
        {
            List<DocumentoNotaFiscalProcessarComprovanteDigital> retorno = new List<DocumentoNotaFiscalProcessarComprovanteDigital>();
            // The nine keys and the user go to the repository query unchanged, and each returned
            // row is added to a new list.
            using (DAL.Repositorio.Arquivo.ArquivoBinario repository = new DAL.Repositorio.Arquivo.ArquivoBinario())
            {
                foreach (DocumentoNotaFiscalProcessarComprovanteDigital item in repository.AtualizaDtComprovanteDigital(
                    pUsuario
                    , pTipoDocumento
                    , pGrupo
                    , pEmpresa
                    , pFilial
                    , pUnidade
                    , pDiferenciadorNumero
                    , pSerie
                    , pNumero))
                {
                    retorno.Add(item);
                }

            }

            return retorno;
        }
    }
}
