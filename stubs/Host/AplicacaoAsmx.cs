// Stand-in for IIS: the part of the host that lives inside an ASP.NET application domain made by
// ApplicationHost.CreateApplicationHost. An HttpListener on 127.0.0.1 hands each request to HttpRuntime,
// which runs the .asmx handlers the web app's web.config and markup name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace Host
{
    public class AplicacaoAsmx : MarshalByRefObject
    {
        private HttpListener escuta;

        public override object InitializeLifetimeService()
        {
            return null;
        }

        public void Abrir(int porta)
        {
            escuta = new HttpListener();
            escuta.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", porta));
            escuta.Start();
            new Thread(() =>
            {
                while (escuta.IsListening)
                {
                    var contexto = escuta.GetContext();
                    ThreadPool.QueueUserWorkItem(_ => Atender(contexto));
                }
            }) { IsBackground = true }.Start();
        }

        private static void Atender(HttpListenerContext contexto)
        {
            try
            {
                HttpRuntime.ProcessRequest(new PedidoAsmx(contexto));
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                contexto.Response.StatusCode = 500;
                contexto.Response.Close();
            }
        }

        /// <summary>One HTTP request of the listener, as ASP.NET reads and answers it.</summary>
        private class PedidoAsmx : SimpleWorkerRequest
        {
            private readonly HttpListenerContext contexto;
            private readonly MemoryStream resposta = new MemoryStream();
            private readonly byte[] corpo;

            public PedidoAsmx(HttpListenerContext contexto)
                : base(contexto.Request.Url.AbsolutePath.TrimStart('/'), contexto.Request.Url.Query.TrimStart('?'), TextWriter.Null)
            {
                this.contexto = contexto;
                using (var leitura = new MemoryStream())
                {
                    // The whole request body is read before ASP.NET runs and handed over as
                    // preloaded, so ReadEntityBody has nothing left to give; under IIS the body
                    // can be streamed instead.
                    contexto.Request.InputStream.CopyTo(leitura);
                    corpo = leitura.ToArray();
                }
            }

            public override string GetHttpVerbName() { return contexto.Request.HttpMethod; }
            public override string GetRawUrl() { return contexto.Request.RawUrl; }
            public override string GetRemoteAddress() { return contexto.Request.RemoteEndPoint.Address.ToString(); }
            public override string GetLocalAddress() { return contexto.Request.LocalEndPoint.Address.ToString(); }
            public override int GetLocalPort() { return contexto.Request.LocalEndPoint.Port; }

            public override string GetKnownRequestHeader(int index)
            {
                return contexto.Request.Headers[GetKnownRequestHeaderName(index)];
            }

            public override string[][] GetUnknownRequestHeaders()
            {
                var cabecalhos = new List<string[]>();
                foreach (string nome in contexto.Request.Headers)
                    if (GetKnownRequestHeaderIndex(nome) < 0)
                        cabecalhos.Add(new[] { nome, contexto.Request.Headers[nome] });
                return cabecalhos.ToArray();
            }

            public override byte[] GetPreloadedEntityBody() { return corpo; }
            public override bool IsEntireEntityBodyIsPreloaded() { return true; }
            public override int ReadEntityBody(byte[] buffer, int size) { return 0; }

            public override void SendStatus(int statusCode, string statusDescription)
            {
                contexto.Response.StatusCode = statusCode;
            }

            public override void SendKnownResponseHeader(int index, string value)
            {
                SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value);
            }

            public override void SendUnknownResponseHeader(string name, string value)
            {
                if (name.Equals("Content-Length", StringComparison.OrdinalIgnoreCase)) return;
                if (name.Equals("Content-Type", StringComparison.OrdinalIgnoreCase)) contexto.Response.ContentType = value;
                else contexto.Response.Headers[name] = value;
            }

            public override void SendResponseFromMemory(byte[] data, int length) { resposta.Write(data, 0, length); }
            /// <summary>
            /// Flushes send nothing: output collects in resposta and reaches the client only at
            /// EndOfRequest, with Content-Length taken from its size (which is why the header
            /// ASP.NET sends is dropped), whereas IIS sends flushed output at once.
            /// </summary>
            public override void FlushResponse(bool finalFlush) { }

            public override void EndOfRequest()
            {
                contexto.Response.ContentLength64 = resposta.Length;
                resposta.Position = 0;
                resposta.CopyTo(contexto.Response.OutputStream);
                contexto.Response.Close();
            }
        }
    }
}
