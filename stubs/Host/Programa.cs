// Stand-in for IIS (not to be had here): runs each web-app folder given on the command line
// (its bin/, web.config and .svc markup, or an ASP.NET app of .asmx services or handlers) in an ASP.NET application
// domain configured by its web.config, on 127.0.0.1.
// Usage: mono Host.exe <web-app folder> <port> [<web-app folder> <port> ...]
using System;
using System.IO;
using System.Threading;

namespace Host
{
    public static class Programa
    {
        public static int Main(string[] args)
        {
            if (args.Length == 0 || args.Length % 2 != 0)
            {
                Console.Error.WriteLine("uso: Host.exe <pasta da aplicação web> <porta> [...]");
                return 2;
            }
            for (int i = 0; i < args.Length; i += 2)
                foreach (var endereco in Iniciar(args[i], int.Parse(args[i + 1])))
                    Console.WriteLine("servindo " + endereco);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        /// <summary>Opens the web app in an ASP.NET application domain configured by its web.config, as IIS did
        /// (the host's assembly goes into its bin/ for ASP.NET to load); returns the addresses served.</summary>
        public static string[] Iniciar(string pasta, int porta)
        {
            pasta = Path.GetFullPath(pasta);
            var assembly = typeof(AplicacaoWeb).Assembly.Location;
            var copia = Path.Combine(pasta, "bin", Path.GetFileName(assembly));
            if (!File.Exists(copia) || File.GetLastWriteTimeUtc(copia) < File.GetLastWriteTimeUtc(assembly))
                File.Copy(assembly, copia, true);
            if (Directory.GetFiles(pasta, "*.svc").Length == 0)
            {
                var asmx = (AplicacaoAsmx)System.Web.Hosting.ApplicationHost.CreateApplicationHost(typeof(AplicacaoAsmx), "/", pasta);
                asmx.Abrir(porta);
                var enderecos = new System.Collections.Generic.List<string>();
                foreach (var arquivo in Directory.GetFiles(pasta, "*.asmx"))
                    enderecos.Add(string.Format("http://127.0.0.1:{0}/{1}", porta, Path.GetFileName(arquivo)));
                return enderecos.Count > 0 ? enderecos.ToArray() : new[] { string.Format("http://127.0.0.1:{0}/", porta) };
            }
            var aplicacao = (AplicacaoWeb)System.Web.Hosting.ApplicationHost.CreateApplicationHost(typeof(AplicacaoWeb), "/", pasta);
            return aplicacao.Abrir(pasta, porta);
        }
    }
}
