// Stand-ins for the outside REST servers of AutoTrac, EvneRa and Evridex (not to be had here): what every handler of
// this app shares: the path after the handler's folder, JSON bodies read and answered, the app's data files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Script.Serialization;

namespace ServicosRest
{
    public abstract class Servico : IHttpHandler
    {
        public bool IsReusable { get { return true; } }

        public void ProcessRequest(HttpContext contexto)
        {
            var partes = contexto.Request.Path.Trim('/').Split('/').Skip(1).ToArray();
            try
            {
                Atender(contexto, partes);
            }
            catch (Exception e)
            {
                Responder(contexto, 500, new { message = e.Message });
            }
        }

        /// <summary>Answers a request whose path, after the handler's folder, is partes.</summary>
        protected abstract void Atender(HttpContext contexto, string[] partes);

        protected static void Responder(HttpContext contexto, int status, object corpo)
        {
            contexto.Response.StatusCode = status;
            contexto.Response.ContentType = "application/json; charset=utf-8";
            contexto.Response.Write(new JavaScriptSerializer { MaxJsonLength = int.MaxValue }.Serialize(corpo));
        }

        protected static T Ler<T>(HttpContext contexto)
        {
            using (var leitor = new StreamReader(contexto.Request.InputStream))
                return new JavaScriptSerializer().Deserialize<T>(leitor.ReadToEnd());
        }

        /// <summary>A path under the app's App_Data.</summary>
        protected static string Dados(string caminho)
        {
            return Path.Combine(HttpRuntime.AppDomainAppPath, "App_Data", caminho);
        }

        /// <summary>The fields of each line of a data file, less blank and # lines.</summary>
        protected static IEnumerable<string[]> Linhas(string arquivo)
        {
            return File.ReadAllLines(Dados(arquivo)).Where(l => l.Trim().Length > 0 && !l.StartsWith("#")).Select(l => l.Split('|'));
        }
    }
}
