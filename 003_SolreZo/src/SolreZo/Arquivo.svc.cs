/*
 * Serves file operations over WCF web endpoints. It streams stored binaries by download identifier
 * or numeric id, produces JPEG thumbnails, reads and writes files under ~/FileServer/Uploads, and
 * forwards SAC download generation and storage maintenance to ObroMex classes. Methods that return
 * a stream set Content-Disposition and Content-Type on WebOperationContext.Current before
 * returning, so they need a web operation context. Upload-folder methods resolve names through
 * CaminhoUpload, and when it yields null they do nothing. Lookup methods return null when the
 * binary is not found.
 */
using ObroMex.Arquivo;
using Model.Arquivo;
using Model.Enums;
using Model.SACDownload;
using Util;
using Logger;
using System;
using System.IO;
using System.Net.Http;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Channels;
using System.ServiceModel.Web;
using System.Web;
using System.Web.Hosting;
using Model.Arquivo.Armazenamento;
using ObroMex.SACDownload;
using System.Drawing;
using System.Drawing.Imaging;

namespace SolreZo
{
    public class Arquivo : IArquivo
    {
        /// <summary>
        /// Looks up the binary by download identifier. When found, the filename header joins the
        /// name and extension without quotes and the bytes are wrapped in a MemoryStream. Returns
        /// null when nothing is found. Exceptions are not caught here.
        /// </summary>
        public Stream ExportaArquivo(string identificadorDownload)
        {
            ArquivoBinario arquivoBinario = new ObroMex.Arquivo.Download().download(identificadorDownload);
            if (arquivoBinario != null)
            {
                string headerInfo = "attachment; filename=" + arquivoBinario.nomeArquivo + "." + arquivoBinario.extensao;
                WebOperationContext.Current.OutgoingResponse.Headers["Content-Disposition"] = headerInfo;
                WebOperationContext.Current.OutgoingResponse.ContentType = "application/octet-stream";

                return new MemoryStream(arquivoBinario.conteudoArquivo);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Streams a file from the uploads folder. A file that does not exist yet is first created
        /// empty, so a missing name yields an empty download instead of an error. Returns null when
        /// the name resolves outside the uploads root.
        /// </summary>
        public Stream DownloadFile(string fileName, string fileExtension)
        {
            string pathFile = CaminhoUpload(fileName + "." + fileExtension);
            if (pathFile == null)
            {
                return null;
            }

            // Creates any missing intermediate folders so that File.Create cannot fail on a nested
            // name such as a/b.txt.
            Directory.CreateDirectory(Path.GetDirectoryName(pathFile));
            if (!File.Exists(pathFile))
            {
                FileStream fileStreamCreate = File.Create(pathFile);
                fileStreamCreate.Close();
                fileStreamCreate.Dispose();
            }

            string headerInfo = "attachment; filename=" + fileName + "." + fileExtension;
            WebOperationContext.Current.OutgoingResponse.Headers["Content-Disposition"] = headerInfo;
            WebOperationContext.Current.OutgoingResponse.ContentType = "application/octet-stream";

            // The FileStream is not disposed here. It is handed back as the response body.
            return File.OpenRead(pathFile);
        }
        
        /// <summary>
        /// Copies the request stream into the uploads folder in 8 KB chunks. FileMode.Create
        /// overwrites an existing file of the same name. A name resolving outside the uploads root
        /// is ignored without any response.
        /// </summary>
        public void UploadFile(string fileName, Stream stream)
        {
            string pathFile = CaminhoUpload(fileName);
            if (pathFile == null)
            {
                return;
            }

            Directory.CreateDirectory(Path.GetDirectoryName(pathFile));

            int bufferSize = 0;
            using (FileStream fileStream = new FileStream(pathFile, FileMode.Create))
            {
                int read;
                byte[] buffer = new byte[8192];

                // Read returns 0 only at end of stream, so each partial read is written with its
                // actual length.
                while ((read = stream.Read(buffer, 0, buffer.Length)) != 0)
                {
                    fileStream.Write(buffer, 0, read);
                    bufferSize += read;
                }
            }
        }

        /// <summary>
        /// Resolves a name against the uploads root and returns the full path, or null when the
        /// result is not under the root. The root is normalised to end with exactly one separator.
        /// With root C:\site\FileServer\Uploads\, "a.txt" is accepted, but "..\web.config"
        /// collapses to C:\site\FileServer\web.config and is rejected. A sibling such as UploadsX
        /// fails the prefix check thanks to that trailing separator. A rooted name makes
        /// Path.Combine return it unchanged, so it is rejected too. Case is ignored.
        /// </summary>
        private static string CaminhoUpload(string nome)
        {
            string raiz = Path.GetFullPath(HostingEnvironment.MapPath("~/FileServer/Uploads")).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string caminho = Path.GetFullPath(Path.Combine(raiz, nome));
            return caminho.StartsWith(raiz, StringComparison.OrdinalIgnoreCase) ? caminho : null;
        }

        /// <summary>
        /// Parses the URL strings: the request id as long, pCriarPasta as an int cast to
        /// CriarPasta, and each include or merge flag as int. The enum cast does not reject
        /// undefined numbers. Any parse or downstream exception is logged and yields null.
        /// </summary>
        public RetGerarArquivoDownloadSAC GerarArquivoDownloadSAC(string pIdSolicitacaoDownload, string pCriarPasta
                           , string pIncluirXMLEmissao, string pIncluirXMLCancelamento, string pIncluirPDFEmissao
                           , string pIncluirPDFFatura, string pMesclarPDFEmissao, string pMesclarIncluirFatura)
        {
            RetGerarArquivoDownloadSAC retGerarArquivoDownloadSAC = null;
            try
            {
                retGerarArquivoDownloadSAC = 
                    new SACDownload().GerarArquivoDownloadSAC(
                        long.Parse(pIdSolicitacaoDownload), 
                        (CriarPasta)int.Parse(pCriarPasta),
                        int.Parse(pIncluirXMLEmissao),
                        int.Parse(pIncluirXMLCancelamento),
                        int.Parse(pIncluirPDFEmissao),
                        int.Parse(pIncluirPDFFatura),
                        int.Parse(pMesclarPDFEmissao),
                        int.Parse(pMesclarIncluirFatura)
                    );
            }
            catch (Exception e) { Logger.Logger.error(ToString(), e); }
            return retGerarArquivoDownloadSAC;
        }

        /// <summary>
        /// Returns a JPEG thumbnail of a stored binary. Width and height default to 46 when missing
        /// or "0". A non-numeric size or id throws inside the try, is logged, and yields null.
        /// </summary>
        public Stream GetArquivoBinarioImagemMiniatura(string pId, string pWidth, string pHeight)
        {
            try
            {
                Logger.Logger.debug(this.ToString(), "GetArquivoBinarioImagemMiniatura, Id: " + (pId == null ? "Não Informado" : pId), null);

                int iWidth = 0;
                if (string.IsNullOrEmpty(pWidth) || pWidth == "0") { iWidth = 46; } else { iWidth = Convert.ToInt32(pWidth); }

                int iHeight = 0;
                if (string.IsNullOrEmpty(pHeight) || pHeight == "0") { iHeight = 46; } else { iHeight = Convert.ToInt32(pHeight); }

                HelperImage helperImage = new HelperImage();
                ArquivoBinario arquivoBinario = new Download().getArquivoBinario(Convert.ToInt64(pId));
                if (arquivoBinario != null)
                {
                    Stream streamOriginal = new MemoryStream(arquivoBinario.conteudoArquivo);
                    // Whatever the original format, the thumbnail is saved as JPEG below, which is
                    // why the filename gets a .jpg extension.
                    Image image = helperImage.GetThumbnail(streamOriginal, iWidth, iHeight);

                    MemoryStream output = new MemoryStream();
                    image.Save(output, ImageFormat.Jpeg);
                    // Rewinds after writing so the response is read from the first byte. Without
                    // this the stream would appear empty.
                    output.Position = 0;

                    string headerInfo ="attachment; filename=" + arquivoBinario.nomeArquivo + ".jpg";
                    WebOperationContext.Current.OutgoingResponse.Headers["Content-Disposition"] = headerInfo;
                    WebOperationContext.Current.OutgoingResponse.ContentType = "application/octet-stream";
                    
                    return output;
                }
                else
                {
                    Logger.Logger.debug(this.ToString(), "Processo Abortado! Arquivo binário de id " + pId + " não encontrado.", null);
                    return null;
                }
                
            }
            catch (Exception e) { Logger.Logger.error(ToString(), e); return null; }
        }

        /// <summary>
        /// Passes explicit nulls, so the overload's optional defaults are not applied. The
        /// disposition is just filename="...", with no "attachment;" prefix, and the content type
        /// falls back to application/octet-stream.
        /// </summary>
        public Stream GetArquivoBinario(string pId)
        { return GetArquivoBinarioHeaderInfo(pId, null, null); }

        /// <summary>
        /// Streams a stored binary by numeric id with a caller-chosen disposition prefix and
        /// content type. The content type uses ';' where '/' is meant, and every ';' is turned into
        /// '/', so "image;png" becomes image/png. Missing binaries log a warning and return null.
        /// Exceptions, including a non-numeric id, are logged and return null.
        /// </summary>
        public Stream GetArquivoBinarioHeaderInfo(string pId, string pHeaderInfo = "attachment;", string pContentType = "application;octet-stream")
        {
            try
            {
                Logger.Logger.debug(this.ToString(), "GetArquivoBinario, Id: " + (pId == null ? "Não Informado" : pId), null);

                ArquivoBinario arquivoBinario = new ObroMex.Arquivo.Armazenamento().GetArquivoBinario(Convert.ToInt64(pId));
                if (arquivoBinario != null)
                {
                    
                    Stream output = new MemoryStream(arquivoBinario.conteudoArquivo);
                                        
                    string headerInfo = "";
                    if (!string.IsNullOrEmpty(pHeaderInfo))
                    {
                        headerInfo += pHeaderInfo;
                    }

                    // The prefix is joined with no separator, so it must end with ';' itself, as
                    // "attachment;" does. With name "nota" and extension "pdf" the header becomes
                    // attachment;filename="nota.pdf".
                    headerInfo += "filename=\"" + arquivoBinario.nomeArquivo;
                    // With no extension the name is sent alone, without a trailing dot.
                    if (!string.IsNullOrEmpty(arquivoBinario.extensao))
                    {
                        headerInfo += "."+ arquivoBinario.extensao;
                    }

                    headerInfo += "\"";

                    WebOperationContext.Current.OutgoingResponse.Headers["Content-Disposition"] = headerInfo;

                    if (string.IsNullOrEmpty(pContentType))
                    {
                        pContentType = "application;octet-stream";
                    }
                    WebOperationContext.Current.OutgoingResponse.ContentType = pContentType.Replace(";", "/");

                    return output;
                }
                else
                {
                    Logger.Logger.warning(this.ToString(), "Processo Abortado! Arquivo binário de id " + pId + " não encontrado.", null);
                    return null;
                }
                
            }
            catch (Exception e) { Logger.Logger.error(ToString(), e); return null; }
        }

        /// <summary>
        /// This and the next two operations forward to a new Armazenamento instance. Unlike the
        /// retrieval methods above, they neither catch nor log exceptions.
        /// </summary>
        public ValidarConfiguracaoArmazenamentoResponse ValidarConfiguracaoArmazenamento(ValidarConfiguracaoArmazenamentoRequest pValidarConfiguracaoArmazenamentoRequest)
        {
            return new ObroMex.Arquivo.Armazenamento().ValidarConfiguracaoArmazenamento(pValidarConfiguracaoArmazenamentoRequest);
        }

        public SincronizarArmazenamentoResponse SincronizarArmazenamento(string pId)
        {
            return new ObroMex.Arquivo.Armazenamento().SincronizarArmazenamento(pId);
        }

        public ExcluirArquivoBinarioResponse ExcluirArquivoBinario(string pId)
        {
            return new ObroMex.Arquivo.Armazenamento().ExcluirArquivoBinario(pId);
        }
    }
}
