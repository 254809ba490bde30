// Stand-in for the maker's NorveTor server (the monitoring server each installation reports to; not in this
// repository), written from its caller BLL.Cliente.integraCliente: POST <AboutValsalio.urlNorveTor>/setcliente with the
// installation's NorveTor login (Basic) and a BLL.NorveTor.Entrada.Cliente in JSON. The server side is the project's
// own BLL.Cliente.atualizaCliente: the client of that login gets the environment and service states sent; the answer
// is its result ("Sucesso", "Sem Login" for an unknown login, "Erro"). Any other resource is not found.
using System;
using System.IO;
using System.Text;
using System.Web;

namespace NorveTor
{
    public class Servidor : IHttpHandler
    {
        public bool IsReusable { get { return true; } }

        public void ProcessRequest(HttpContext contexto)
        {
            contexto.Response.ContentType = "application/json";
            string recurso = contexto.Request.Path.TrimEnd('/');
            if (contexto.Request.HttpMethod != "POST" || !recurso.EndsWith("/setcliente", StringComparison.OrdinalIgnoreCase))
            {
                contexto.Response.StatusCode = 404;
                contexto.Response.Write("\"Recurso não encontrado: " + recurso + "\"");
                return;
            }
            string autorizacao = contexto.Request.Headers["Authorization"] ?? "";
            string[] login = Encoding.UTF8.GetString(Convert.FromBase64String(autorizacao.StartsWith("Basic ") ? autorizacao.Substring(6) : "")).Split(new[] { ':' }, 2);
            BLL.NorveTor.Entrada.Cliente cliente;
            using (StreamReader leitor = new StreamReader(contexto.Request.InputStream, Encoding.UTF8))
                cliente = Newtonsoft.Json.JsonConvert.DeserializeObject<BLL.NorveTor.Entrada.Cliente>(leitor.ReadToEnd());
            cliente.usuario = login[0];
            cliente.senha = login.Length > 1 ? login[1] : "";
            contexto.Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(new BLL.Cliente().atualizaCliente(cliente)));
        }
    }
}
