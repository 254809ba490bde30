// Stand-in for the maker's Util library (not served here), written from its callers:
// builds the web proxy that SOAP clients use.
using System;
using System.Net;

namespace Util
{
    public static class Proxy
    {
        /// <summary>
        /// Proxy para o endereço (com ou sem "http://") e a porta informados, com credenciais quando há usuário
        /// ("DOMINIO\usuario" separa o domínio). Null quando não há endereço.
        /// </summary>
        public static IWebProxy createWebProxy(string endereco, int? porta, string usuario, string senha)
        {
            if (string.IsNullOrWhiteSpace(endereco))
                return null;

            string texto = endereco.Trim();
            if (texto.IndexOf("://", StringComparison.Ordinal) < 0)
                texto = "http://" + texto;

            UriBuilder construtor = new UriBuilder(texto);
            if (porta.HasValue && porta.Value > 0)
                construtor.Port = porta.Value;

            WebProxy proxy = new WebProxy(construtor.Uri);
            if (!string.IsNullOrEmpty(usuario))
            {
                int barra = usuario.IndexOf('\\');
                proxy.Credentials = barra > 0
                    ? new NetworkCredential(usuario.Substring(barra + 1), senha, usuario.Substring(0, barra))
                    : new NetworkCredential(usuario, senha);
            }
            return proxy;
        }
    }
}
