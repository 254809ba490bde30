// Stand-in for IIS: the part of the host that lives inside the web app's AppDomain.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel.Web;
using System.Text.RegularExpressions;

namespace Host
{
    public class AplicacaoWeb : MarshalByRefObject
    {
        private readonly List<WebServiceHost> hosts = new List<WebServiceHost>();

        public override object InitializeLifetimeService()
        {
            return null;
        }

        public string[] Abrir(string pasta, int porta)
        {
            var bin = Path.Combine(pasta, "bin");
            var assemblies = Directory.GetFiles(bin, "*.dll").Select(TentaCarregar).Where(a => a != null).ToList();
            var enderecos = new List<string>();
            foreach (var svc in Directory.GetFiles(pasta, "*.svc").OrderBy(f => f))
            {
                // Only the Service attribute of each top-level .svc is read, and every service
                // opens at startup; IIS also honours a Factory attribute and activates services on
                // first request.
                var nomeServico = Regex.Match(File.ReadAllText(svc), "Service\\s*=\\s*\"([^\"]+)\"").Groups[1].Value;
                var tipo = assemblies.Select(a => a.GetType(nomeServico)).FirstOrDefault(t => t != null);
                if (tipo == null)
                    throw new InvalidOperationException(svc + ": classe " + nomeServico + " não encontrada em " + bin);
                var endereco = new Uri(string.Format("http://127.0.0.1:{0}/{1}", porta, Path.GetFileName(svc)));
                var host = new WebServiceHost(tipo, endereco);
                host.Description.Behaviors.Add(new ControleAcesso(host));
                host.Open();
                hosts.Add(host);
                enderecos.Add(endereco.ToString());
            }
            return enderecos.ToArray();
        }

        private static Assembly TentaCarregar(string arquivo)
        {
            try { return Assembly.Load(AssemblyName.GetAssemblyName(arquivo)); }
            catch (Exception) { return null; }
        }
    }
}
