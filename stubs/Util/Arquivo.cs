// Stand-in for the maker's Util library (not served here), written from its callers:
// file helpers (write, read, delete, folders) and the text-file DTO ArquivoTexto.
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Util
{
    /// <summary>Arquivo de texto lido do disco ou de um arquivo compactado.</summary>
    public class ArquivoTexto
    {
        public ArquivoTexto(string nome, string conteudo)
        {
            this.nome = nome;
            this.conteudo = conteudo;
        }

        public string nome { get; set; }
        public string conteudo { get; set; }
    }

    /// <summary>Operações com arquivos e diretórios em disco.</summary>
    public static class Arquivo
    {
        private static readonly Encoding codificacaoPadrao = new UTF8Encoding(false);

        /// <summary>Grava os bytes no caminho (criando o diretório se preciso). Falso quando não há o que gravar.</summary>
        public static bool gravarArquivo(string caminho, byte[] conteudo)
        {
            if (string.IsNullOrEmpty(caminho) || conteudo == null)
                return false;

            criarDiretorioDoArquivo(caminho);
            File.WriteAllBytes(caminho, conteudo);
            return File.Exists(caminho);
        }

        /// <summary>Grava o texto (UTF-8 sem BOM) no caminho (criando o diretório se preciso).</summary>
        public static bool gravarArquivo(string caminho, string conteudo)
        {
            if (string.IsNullOrEmpty(caminho) || conteudo == null)
                return false;

            criarDiretorioDoArquivo(caminho);
            File.WriteAllText(caminho, conteudo, codificacaoPadrao);
            return File.Exists(caminho);
        }

        /// <summary>Grava todo o conteúdo do MemoryStream no caminho (criando o diretório se preciso).</summary>
        public static bool gravarArquivo(string caminho, MemoryStream conteudo)
        {
            if (conteudo == null)
                return false;

            return gravarArquivo(caminho, conteudo.ToArray());
        }

        /// <summary>Cria o diretório e os que faltarem acima dele.</summary>
        public static void createFolder(string caminho)
        {
            if (string.IsNullOrEmpty(caminho))
                return;

            Directory.CreateDirectory(caminho);
        }

        /// <summary>Exclui o arquivo, se existir.</summary>
        public static void excluirArquivo(string caminho)
        {
            if (!string.IsNullOrEmpty(caminho) && File.Exists(caminho))
                File.Delete(caminho);
        }

        /// <summary>Exclui o diretório com todo o seu conteúdo, se existir.</summary>
        public static void excluirDiretorio(string caminho)
        {
            if (!string.IsNullOrEmpty(caminho) && Directory.Exists(caminho))
                Directory.Delete(caminho, true);
        }

        public static bool existeDiretorio(string caminho)
        {
            return !string.IsNullOrEmpty(caminho) && Directory.Exists(caminho);
        }

        public static byte[] FileToByteArray(string caminho)
        {
            return File.ReadAllBytes(caminho);
        }

        public static byte[] buscaArquivoByte(string caminho)
        {
            return File.ReadAllBytes(caminho);
        }

        /// <summary>Conteúdo do arquivo num stream em memória (o arquivo não fica aberto nem travado).</summary>
        public static Stream buscaArquivo(string caminho)
        {
            return new MemoryStream(File.ReadAllBytes(caminho), false);
        }

        /// <summary>Todos os bytes do stream, do início (quando o stream permite voltar) ao fim.</summary>
        public static byte[] generateByteFromStream(Stream stream)
        {
            if (stream == null)
                return null;

            MemoryStream memoria = stream as MemoryStream;
            if (memoria != null)
                return memoria.ToArray();

            if (stream.CanSeek)
                stream.Position = 0;

            using (MemoryStream copia = new MemoryStream())
            {
                stream.CopyTo(copia);
                return copia.ToArray();
            }
        }

        /// <summary>Bytes do texto em UTF-8 (sem BOM).</summary>
        public static byte[] generateByteFromString(string texto)
        {
            if (texto == null)
                return null;

            return codificacaoPadrao.GetBytes(texto);
        }

        /// <summary>Lê um arquivo XML como texto, respeitando o BOM ou a codificação da declaração XML.</summary>
        public static ArquivoTexto ReadXmlFile(FileInfo arquivo)
        {
            if (arquivo == null)
                throw new ArgumentNullException("arquivo");

            return new ArquivoTexto(arquivo.Name, LeitorTexto.decodificar(File.ReadAllBytes(arquivo.FullName)));
        }

        /// <summary>Tenta excluir o arquivo; erros são ignorados. Verdadeiro se o arquivo não existe mais.</summary>
        public static bool TryDeleteFile(string caminho)
        {
            try
            {
                if (string.IsNullOrEmpty(caminho))
                    return false;

                if (File.Exists(caminho))
                    File.Delete(caminho);

                return !File.Exists(caminho);
            }
            catch
            {
                return false;
            }
        }

        private static void criarDiretorioDoArquivo(string caminho)
        {
            string diretorio = Path.GetDirectoryName(Path.GetFullPath(caminho));
            if (!string.IsNullOrEmpty(diretorio))
                Directory.CreateDirectory(diretorio);
        }
    }

    /// <summary>Converte bytes de arquivos de texto em string detectando a codificação.</summary>
    internal static class LeitorTexto
    {
        private static readonly Regex declaracaoXml = new Regex(@"^\s*<\?xml[^>]*\bencoding\s*=\s*[""']([A-Za-z0-9._:\-]+)[""']", RegexOptions.IgnoreCase);

        /// <summary>BOM, senão a codificação da declaração XML, senão UTF-8 (e Latin-1 quando não é UTF-8 válido).</summary>
        internal static string decodificar(byte[] bytes)
        {
            if (bytes == null)
                return null;

            if (bytes.Length >= 3 && bytes[0] == 0xEF && bytes[1] == 0xBB && bytes[2] == 0xBF)
                return new UTF8Encoding(false).GetString(bytes, 3, bytes.Length - 3);
            if (bytes.Length >= 2 && bytes[0] == 0xFF && bytes[1] == 0xFE)
                return Encoding.Unicode.GetString(bytes, 2, bytes.Length - 2);
            if (bytes.Length >= 2 && bytes[0] == 0xFE && bytes[1] == 0xFF)
                return Encoding.BigEndianUnicode.GetString(bytes, 2, bytes.Length - 2);

            // A declaração XML é ASCII: basta olhar o começo do arquivo.
            string inicio = Encoding.ASCII.GetString(bytes, 0, Math.Min(bytes.Length, 200));
            Match declaracao = declaracaoXml.Match(inicio);
            if (declaracao.Success)
            {
                Encoding declarada = null;
                try
                {
                    declarada = Encoding.GetEncoding(declaracao.Groups[1].Value);
                }
                catch (ArgumentException)
                {
                }
                catch (NotSupportedException)
                {
                }
                if (declarada != null)
                    return declarada.GetString(bytes);
            }

            try
            {
                return new UTF8Encoding(false, true).GetString(bytes);
            }
            catch (DecoderFallbackException)
            {
                return latin1().GetString(bytes);
            }
        }

        private static Encoding latin1()
        {
            try
            {
                return Encoding.GetEncoding(28591);
            }
            catch (Exception)
            {
                return Encoding.Default;
            }
        }
    }
}
