// Stand-in for IIS (not to be had here): runs each web-app folder given on the command line
// (its bin/, web.config and .svc markup) in an AppDomain configured by its web.config, on 127.0.0.1.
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

        /// <summary>Opens the web app in its own AppDomain, as IIS did; returns the addresses served.</summary>
        public static string[] Iniciar(string pasta, int porta)
        {
            pasta = Path.GetFullPath(pasta);
            if (Directory.GetFiles(pasta, "*.asmx").Length > 0)
                return IniciarAsmx(pasta, porta);
            var setup = new AppDomainSetup
            {
                ApplicationBase = pasta,
                PrivateBinPath = "bin",
                ConfigurationFile = Path.Combine(pasta, "web.config")
            };
            var dominio = AppDomain.CreateDomain(Path.GetFileName(pasta), null, setup);
            var aplicacao = (AplicacaoWeb)dominio.CreateInstanceFromAndUnwrap(typeof(AplicacaoWeb).Assembly.Location, typeof(AplicacaoWeb).FullName);
            return aplicacao.Abrir(pasta, porta);
        }

        /// <summary>Opens an ASP.NET web app of .asmx services, as IIS did (the host's assembly goes into its bin/ for ASP.NET to load).</summary>
        private static string[] IniciarAsmx(string pasta, int porta)
        {
            var assembly = typeof(AplicacaoAsmx).Assembly.Location;
            var copia = Path.Combine(pasta, "bin", Path.GetFileName(assembly));
            if (!File.Exists(copia) || File.GetLastWriteTimeUtc(copia) < File.GetLastWriteTimeUtc(assembly))
                File.Copy(assembly, copia, true);
            var aplicacao = (AplicacaoAsmx)System.Web.Hosting.ApplicationHost.CreateApplicationHost(typeof(AplicacaoAsmx), "/", pasta);
            aplicacao.Abrir(porta);
            var enderecos = new System.Collections.Generic.List<string>();
            foreach (var asmx in Directory.GetFiles(pasta, "*.asmx"))
                enderecos.Add(string.Format("http://127.0.0.1:{0}/{1}", porta, Path.GetFileName(asmx)));
            return enderecos.ToArray();
        }
    }
}
