using System.Linq;

namespace ObroMex.Arquivo
{
    public class Download
    {
        /// <summary>O primeiro documento do download identificado (arquivo.fnc_buscadocumentodownload); o conteúdo de um
        /// arquivo em disco ou no Google Drive é lido pelo Armazenamento.</summary>
        public Model.Arquivo.ArquivoBinario download(string identificadorDownload)
        {
            // Only the first document found is used. When nothing matches, arquivoBinario is null
            // and null is returned.
            Model.Arquivo.ArquivoBinario arquivoBinario = new BLL.Arquivo.ArquivoBinario().BuscaDocumentodownload(identificadorDownload).FirstOrDefault();
            // Content kept outside the database is read by id through Armazenamento and replaces
            // conteudoArquivo. Rows stored in the database keep the content the query brought.
            if (arquivoBinario != null && arquivoBinario.tipoarmazenamento != (int)Model.Arquivo.Armazenamento.TipoArmazenamento.BancoDados)
            {
                arquivoBinario.conteudoArquivo = new Armazenamento().GetArquivoBinario(arquivoBinario.id).conteudoArquivo;
            }
            return arquivoBinario;
        }

        public Model.Arquivo.ArquivoBinario getArquivoBinario(long id)
        {
            return new BLL.Arquivo.ArquivoBinario().buscaPorId(id);
        }

        public void ExcluirArquivoBinario(long id)
        {
            new BLL.Arquivo.ArquivoBinario().ExcluirRegistro(id);
        }
    }
}
