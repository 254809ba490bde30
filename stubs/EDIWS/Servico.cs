// Stand-in for the maker's EDIWS app: what every service of the stand-in answers. The real app sends the request on
// to SEFAZ, ANTT, administrators and managers; this one answers at once, as a success that names the operation and
// the values it was sent, so a run shows the request reached it and the answer came back through the project's code.
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Web.Services;

namespace EDIWS
{
    public abstract class Servico : WebService
    {
        /// <summary>"Metodo(nome=valor, ...)": the operation and the values the call sent.</summary>
        protected string Texto(object[] entrada, [CallerMemberName] string metodo = null)
        {
            var parametros = GetType().GetMethod(metodo).GetParameters();
            return metodo + "(" + string.Join(", ", parametros.Select((p, i) => p.Name + "=" + entrada[i])) + ")";
        }

        /// <summary>The proxy's result type: its texts (message, description) carry Texto, its flags say success
        /// (erro false, any other true), its situation stays the first the proxy knows.</summary>
        protected T Responder<T>(object[] entrada, [CallerMemberName] string metodo = null) where T : new()
        {
            var resposta = new T();
            foreach (var propriedade in typeof(T).GetProperties())
            {
                if (propriedade.PropertyType == typeof(string))
                    propriedade.SetValue(resposta, Texto(entrada, metodo));
                else if (propriedade.PropertyType == typeof(bool))
                    propriedade.SetValue(resposta, !propriedade.Name.Equals("erro", StringComparison.OrdinalIgnoreCase));
            }
            return resposta;
        }

        /// <summary>A one-page PDF that lists Texto (the DANFSe the real app renders).</summary>
        protected byte[] Pdf(object[] entrada, [CallerMemberName] string metodo = null)
        {
            using (var saida = new MemoryStream())
            {
                var documento = new iTextSharp.text.Document();
                iTextSharp.text.pdf.PdfWriter.GetInstance(documento, saida);
                documento.Open();
                documento.Add(new iTextSharp.text.Paragraph(Texto(entrada, metodo)));
                documento.Close();
                return saida.ToArray();
            }
        }

        /// <summary>One entry per certificate in this machine's personal store, as the real app lists its own.</summary>
        protected T[] Certificados<T>() where T : new()
        {
            var loja = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            loja.Open(OpenFlags.ReadOnly);
            try { return loja.Certificates.Cast<X509Certificate2>().Select(c => new T()).ToArray(); }
            finally { loja.Close(); }
        }
    }
}
