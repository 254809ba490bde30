// Stand-in for the maker's Util library (not served here), written from its callers:
// zip in memory (System.IO.Compression) and reading text files out of .zip and .rar archives (SharpCompress).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text.RegularExpressions;
using SharpCompress.Readers;
using SharpCompress.Readers.Rar;

namespace Util
{
    /// <summary>Um arquivo (nome e bytes) para entrar num .zip.</summary>
    public class ArquivoParaCompactar
    {
        public ArquivoParaCompactar(string nome, byte[] conteudo)
        {
            this.nome = nome;
            this.conteudo = conteudo;
        }

        public string nome { get; set; }
        public byte[] conteudo { get; set; }
    }

    public static class ArquivoCompactado
    {
        /// <summary>Monta um .zip em memória com os arquivos da lista e devolve os seus bytes.</summary>
        public static byte[] CompressZip(List<ArquivoParaCompactar> arquivos)
        {
            if (arquivos == null)
                throw new ArgumentNullException("arquivos");

            using (MemoryStream memoria = new MemoryStream())
            {
                using (ZipArchive zip = new ZipArchive(memoria, ZipArchiveMode.Create, true))
                {
                    foreach (ArquivoParaCompactar arquivo in arquivos)
                    {
                        if (arquivo == null || string.IsNullOrEmpty(arquivo.nome))
                            continue;

                        ZipArchiveEntry entrada = zip.CreateEntry(arquivo.nome.Replace('\\', '/'), CompressionLevel.Optimal);
                        using (Stream destino = entrada.Open())
                        {
                            if (arquivo.conteudo != null)
                                destino.Write(arquivo.conteudo, 0, arquivo.conteudo.Length);
                        }
                    }
                }
                return memoria.ToArray();
            }
        }

        /// <summary>
        /// Lê como texto as entradas do .zip cujo caminho casa com o filtro (sem filtro: todas).
        /// Com <paramref name="recursivo"/>, também procura dentro dos .zip contidos no .zip.
        /// </summary>
        public static IEnumerable<ArquivoTexto> ReadTextFilesFromZipFile(FileInfo arquivo, Regex filtro, bool recursivo)
        {
            if (arquivo == null)
                throw new ArgumentNullException("arquivo");

            List<ArquivoTexto> retorno = new List<ArquivoTexto>();
            using (FileStream stream = arquivo.OpenRead())
            {
                lerZip(stream, filtro, recursivo, retorno);
            }
            return retorno;
        }

        /// <summary>Lê como texto as entradas do .rar cujo caminho casa com o filtro (sem filtro: todas).</summary>
        public static IEnumerable<ArquivoTexto> ReadTextFilesFromRarFile(FileInfo arquivo, Regex filtro)
        {
            if (arquivo == null)
                throw new ArgumentNullException("arquivo");

            List<ArquivoTexto> retorno = new List<ArquivoTexto>();
            using (FileStream stream = arquivo.OpenRead())
            using (RarReader leitor = RarReader.Open(stream, new ReaderOptions { LeaveStreamOpen = true }))
            {
                // Leitura sequencial: funciona também com .rar sólido.
                while (leitor.MoveToNextEntry())
                {
                    if (leitor.Entry.IsDirectory)
                        continue;

                    string caminho = leitor.Entry.Key ?? "";
                    if (filtro != null && !filtro.IsMatch(caminho))
                        continue;

                    using (Stream entrada = leitor.OpenEntryStream())
                    {
                        retorno.Add(new ArquivoTexto(nomeDoCaminho(caminho), LeitorTexto.decodificar(lerTudo(entrada))));
                    }
                }
            }
            return retorno;
        }

        private static void lerZip(Stream stream, Regex filtro, bool recursivo, List<ArquivoTexto> retorno)
        {
            using (ZipArchive zip = new ZipArchive(stream, ZipArchiveMode.Read, true))
            {
                foreach (ZipArchiveEntry entrada in zip.Entries)
                {
                    // Entradas de diretório não têm nome de arquivo.
                    if (string.IsNullOrEmpty(entrada.Name))
                        continue;

                    if (filtro == null || filtro.IsMatch(entrada.FullName))
                    {
                        using (Stream conteudo = entrada.Open())
                        {
                            retorno.Add(new ArquivoTexto(entrada.Name, LeitorTexto.decodificar(lerTudo(conteudo))));
                        }
                    }
                    else if (recursivo && entrada.FullName.EndsWith(".zip", StringComparison.OrdinalIgnoreCase))
                    {
                        using (Stream conteudo = entrada.Open())
                        using (MemoryStream zipInterno = new MemoryStream(lerTudo(conteudo)))
                        {
                            lerZip(zipInterno, filtro, true, retorno);
                        }
                    }
                }
            }
        }

        private static byte[] lerTudo(Stream stream)
        {
            using (MemoryStream memoria = new MemoryStream())
            {
                stream.CopyTo(memoria);
                return memoria.ToArray();
            }
        }

        private static string nomeDoCaminho(string caminho)
        {
            string[] partes = caminho.Split('/', '\\');
            return partes[partes.Length - 1];
        }
    }
}
