using System.Linq;

namespace ObroMex.Arquivo
{
    public class Download
    {
        /// <summary>O primeiro documento do download identificado (arquivo.fnc_buscadocumentodownload).</summary>
        public Model.Arquivo.ArquivoBinario download(string identificadorDownload)
        {
            return new BLL.Arquivo.ArquivoBinario().BuscaDocumentodownload(identificadorDownload).FirstOrDefault();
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
