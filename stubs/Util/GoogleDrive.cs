// Stand-in for the maker's Google Drive wrapper in its Util library (Google Drive can't be reached here): keeps
// the folders and files of each service account in a local folder, App_Data/GoogleDrive/<account> under the
// application's folder, one subfolder per item id holding "item" (kind, name, parent id) and "conteudo".
using System;
using System.IO;
using System.Linq;

namespace Util
{
    public class GoogleDrive : IDisposable
    {
        private readonly string raiz;

        public GoogleDrive(string emailContaServico, string senhaCertificado, byte[] certificado)
        {
            if (string.IsNullOrEmpty(emailContaServico))
                throw new ArgumentException("Conta de serviço do Google Drive não informada.");
            raiz = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data", "GoogleDrive", emailContaServico);
            Directory.CreateDirectory(raiz);
        }

        public string CriarDiretorio(string nome, string idDiretorioPai)
        {
            return gravaItem("pasta", nome, idDiretorioPai, null);
        }

        public string UpLoad(string nome, string extensao, byte[] conteudo, string idDiretorio)
        {
            return gravaItem("arquivo", string.IsNullOrEmpty(extensao) ? nome : nome + "." + extensao, idDiretorio, conteudo ?? new byte[0]);
        }

        public byte[] Download(string id)
        {
            return File.ReadAllBytes(Path.Combine(raiz, id, "conteudo"));
        }

        public bool ArquivoExiste(string id)
        {
            return !string.IsNullOrEmpty(id) && Directory.Exists(Path.Combine(raiz, id));
        }

        public void Deletar(string id)
        {
            if (ArquivoExiste(id))
                Directory.Delete(Path.Combine(raiz, id), true);
        }

        /// <summary>Os ids dos itens com o nome dado, dentro do diretório dado (em qualquer um quando null).</summary>
        public string[] ProcurarArquivoId(string nome, string idDiretorioPai, bool incluirExcluidos)
        {
            return Directory.GetDirectories(raiz)
                .Select(pasta => new { id = Path.GetFileName(pasta), item = File.ReadAllLines(Path.Combine(pasta, "item")) })
                .Where(x => x.item[1] == nome && (idDiretorioPai == null || x.item[2] == idDiretorioPai))
                .Select(x => x.id).ToArray();
        }

        private string gravaItem(string tipo, string nome, string idDiretorioPai, byte[] conteudo)
        {
            string id = Guid.NewGuid().ToString("N");
            string pasta = Path.Combine(raiz, id);
            Directory.CreateDirectory(pasta);
            if (conteudo != null)
                File.WriteAllBytes(Path.Combine(pasta, "conteudo"), conteudo);
            File.WriteAllLines(Path.Combine(pasta, "item"), new[] { tipo, nome, idDiretorioPai ?? "" });
            return id;
        }

        public void Dispose()
        {
        }
    }
}
