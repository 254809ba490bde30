/*
 * Starts each host folder the tests call once per run on a loopback port, runs single passes of
 * Servicos.exe, and sends HTTP requests whose status and body come back as a Resposta. The lazy
 * properties pick a free port and go through Servir, which records started folders under a lock.
 * Raiz finds the repository root, and both host folders and the process's working directory are
 * resolved from it.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

// the tests share one host and the service parameters in the database (validarlogin, ApiDocumento): one at a time
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Backend.Tests
{
    /// <summary>The SolreZo web app served by the host, once for all tests, as the README's start command serves it.</summary>
    public static class Servidor
    {
        /// <summary>
        /// A folder starts on the first read of its property, and Lazy's default thread-safe mode
        /// runs each factory at most once.
        /// </summary>
        private static readonly Lazy<string> solreZo = new Lazy<string>(() => Abrir("003_SolreZo"));
        private static readonly Lazy<string> obroMex = new Lazy<string>(() => Abrir("002_ObroMex"));
        private static readonly Lazy<string> ediws = new Lazy<string>(() => Abrir("stubs/EDIWS"));

        public static string SolreZo { get { return solreZo.Value; } }
        public static string ObroMex { get { return obroMex.Value; } }
        public static string EDIWS { get { return ediws.Value; } }

        /// <summary>
        /// Maps each started folder to its base URL and is only touched inside the lock.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<string, string> servidos = new System.Collections.Generic.Dictionary<string, string>();

        /// <summary>A stand-in of an outside server, served once for all tests on the port its setting names.</summary>
        public static string Servir(string pasta, int porta)
        {
            lock (servidos)
            {
                if (!servidos.ContainsKey(pasta))
                {
                    Host.Programa.Iniciar(Path.Combine(Raiz(), pasta), porta);
                    // The trailing slash lets callers append paths such as Service1.svc/...
                    // directly.
                    servidos[pasta] = "http://127.0.0.1:" + porta + "/";
                }
                // A folder that is already served keeps its first URL, even if a later call passes
                // another port.
                return servidos[pasta];
            }
        }

        private static string Abrir(string pasta)
        {
            return Servir(pasta, PortaLivre());
        }

        public static string Raiz()
        {
            var pasta = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(pasta, "Directory.Build.props")))
                pasta = Path.GetDirectoryName(pasta.TrimEnd(Path.DirectorySeparatorChar));
            return pasta;
        }

        /// <summary>Runs one pass of a BLL process as the README says (mono 006_Servicos/bin/Servicos.exe processo); returns its exit code.</summary>
        public static int Processo(string processo)
        {
            // The relative path bin/Servicos.exe resolves against the working directory, which is
            // 006_Servicos under the root.
            var inicio = new System.Diagnostics.ProcessStartInfo("mono", "bin/Servicos.exe " + processo)
            {
                WorkingDirectory = Path.Combine(Raiz(), "006_Servicos"),
                UseShellExecute = false
            };
            using (var programa = System.Diagnostics.Process.Start(inicio))
            {
                programa.WaitForExit();
                return programa.ExitCode;
            }
        }

        private static int PortaLivre()
        {
            // Port 0 makes the system pick a free loopback port, which is read back and released
            // so the host can bind to it.
            var escuta = new TcpListener(IPAddress.Loopback, 0);
            escuta.Start();
            var porta = ((IPEndPoint)escuta.LocalEndpoint).Port;
            escuta.Stop();
            return porta;
        }

        public static Resposta Chamar(string metodo, string url, string corpo = null, string tipo = "application/json", string autorizacao = null, string acaoSoap = null)
        {
            var pedido = (HttpWebRequest)WebRequest.Create(url);
            pedido.Method = metodo;
            if (autorizacao != null) pedido.Headers[HttpRequestHeader.Authorization] = autorizacao;
            if (acaoSoap != null) pedido.Headers["SOAPAction"] = acaoSoap;
            if (corpo != null)
            {
                pedido.ContentType = tipo;
                var bytes = Encoding.UTF8.GetBytes(corpo);
                using (var s = pedido.GetRequestStream()) s.Write(bytes, 0, bytes.Length);
            }
            HttpWebResponse resposta;
            // GetResponse throws WebException for error statuses such as 404 or 500. Taking
            // e.Response lets tests check those statuses and bodies, while a failure with no
            // response still throws.
            try { resposta = (HttpWebResponse)pedido.GetResponse(); }
            catch (WebException e) when (e.Response != null) { resposta = (HttpWebResponse)e.Response; }
            using (resposta)
            using (var leitor = new StreamReader(resposta.GetResponseStream()))
                return new Resposta { Status = (int)resposta.StatusCode, Corpo = leitor.ReadToEnd() };
        }
    }

    public class Resposta
    {
        public int Status;
        public string Corpo;
    }
}
