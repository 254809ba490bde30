// Stand-in for Sascar's SasIntegraWS SOAP web service (its server, not to be had here), with only the operations
// BLL.Rastreadoras.Sascar calls through BLL.WS.Sascar.SasIntegraWSService: obterMacroTd50Tmcd and atualizarSenha, in
// the proxy's wire form (document/literal, namespace http://webservice.web.integracao.sascar.com.br/, empty
// SOAPAction, so calls are routed by their request element). Logins come from App_Data/usuarios.txt (a changed password
// is kept while the app runs), macros from App_Data/macros.txt; a wrong login is a SOAP fault.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Sascar
{
    [WebService(Namespace = Ns)]
    [SoapDocumentService(RoutingStyle = SoapServiceRoutingStyle.RequestElement)]
    public class SasIntegraWSService : WebService
    {
        public const string Ns = "http://webservice.web.integracao.sascar.com.br/";

        private static readonly Lazy<Dictionary<string, string>> senhas =
            new Lazy<Dictionary<string, string>>(() => Linhas("usuarios.txt").ToDictionary(l => l[0], l => l[1]));

        [WebMethod]
        [SoapDocumentMethod("", RequestNamespace = Ns, ResponseNamespace = Ns, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public macroTd50Tmcd[] obterMacroTd50Tmcd([XmlElement(Form = XmlSchemaForm.Unqualified)] string usuario,
            [XmlElement(Form = XmlSchemaForm.Unqualified)] string senha, [XmlElement(Form = XmlSchemaForm.Unqualified)] tipoTeclado tipoTeclado,
            [XmlElement(Form = XmlSchemaForm.Unqualified)] bool somenteAtivas)
        {
            Autenticar(usuario, senha);
            return Linhas("macros.txt")
                .Where(l => l[0] == tipoTeclado.ToString() && (!somenteAtivas || l[3] == "1"))
                .Select(l => new macroTd50Tmcd { idMacroTd50Tmcd = int.Parse(l[1]), nome = l[2] })
                .ToArray();
        }

        [WebMethod]
        [SoapDocumentMethod("", RequestNamespace = Ns, ResponseNamespace = Ns, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public string atualizarSenha([XmlElement(Form = XmlSchemaForm.Unqualified)] string usuario,
            [XmlElement(Form = XmlSchemaForm.Unqualified)] string senha, [XmlElement(Form = XmlSchemaForm.Unqualified)] string novaSenha)
        {
            Autenticar(usuario, senha);
            if (string.IsNullOrEmpty(novaSenha) || novaSenha == senha)
                return "A nova senha deve ser informada e diferente da atual.";
            lock (senhas.Value) senhas.Value[usuario] = novaSenha;
            return "Login Atualizado com Sucesso! Agora o webservice já esta pronto para utilizacao!";
        }

        private static void Autenticar(string usuario, string senha)
        {
            string certa;
            lock (senhas.Value)
                if (usuario == null || !senhas.Value.TryGetValue(usuario, out certa) || certa != senha)
                    throw new SoapException("Usuario ou senha invalidos.", SoapException.ClientFaultCode);
        }

        private static IEnumerable<string[]> Linhas(string arquivo)
        {
            return File.ReadAllLines(Path.Combine(HttpRuntime.AppDomainAppPath, "App_Data", arquivo))
                .Where(l => l.Trim().Length > 0 && !l.StartsWith("#"))
                .Select(l => l.Split('|'));
        }
    }

    [XmlType(Namespace = SasIntegraWSService.Ns)]
    public enum tipoTeclado
    {
        teclado50,
        teclado100,
    }

    [XmlType(Namespace = SasIntegraWSService.Ns)]
    public class macroTd50Tmcd
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int idMacroTd50Tmcd { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string nome { get; set; }
    }
}
