// Stand-in for SIM Consultas (a third-party lookup service: lb.simconsultas.com.br/webservice/service.asmx and
// /wsnfe/service.asmx, both reached at public.empresa_configuracao.urlsimconsultas): the two SOAP methods the project's
// proxies call, ConsultaSincrona (SIMConsultasService) and GetNfe310 (SIMConsultasNFeService), answered from dados.xml:
// the access keys of its clients, a record per parse and key, the NF-e XML by access key.
using System;
using System.IO;
using System.Linq;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Linq;
using ObroMex.br.com.simconsultas.lb;

namespace SimConsultas
{
    [WebService(Namespace = "http://tempuri.org/")]
    public class Servico : WebService
    {
        private static readonly string[] Reservados = { "parse", "erro", "descricao" };

        private static XElement Dados()
        {
            return XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dados.xml")).Root;
        }

        private static bool ClienteValido(XElement dados, string chaveAcesso)
        {
            return dados.Elements("cliente").Any(c => (string)c.Attribute("chave") == chaveAcesso);
        }

        /// <summary>The record of the parse whose keys (its attributes) all equal the values of "K=V&amp;K=V" sent; its
        /// columns plus DataConsulta (now), its erro/descricao as ErrorCode/ErrorDesc. Errors carry one empty row.</summary>
        [WebMethod]
        public DataReturn ConsultaSincrona(string chaveAcesso, string parse, string parametros)
        {
            var dados = Dados();
            if (!ClienteValido(dados, chaveAcesso))
                return Erro(1, "Chave de acesso inválida.");
            var valores = (parametros ?? "").Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split(new[] { '=' }, 2))
                .ToDictionary(p => p[0].Trim().ToUpperInvariant(), p => p.Length > 1 ? p[1].Trim() : "");
            var registros = dados.Elements("consulta").Where(c => (string)c.Attribute("parse") == parse).ToList();
            if (registros.Count == 0)
                return Erro(2, "Parse " + parse + " não habilitado.");
            var registro = registros.FirstOrDefault(c => c.Attributes().Where(a => !Reservados.Contains(a.Name.LocalName)).All(a =>
                valores.ContainsKey(a.Name.LocalName.ToUpperInvariant()) && string.Equals(valores[a.Name.LocalName.ToUpperInvariant()], a.Value, StringComparison.OrdinalIgnoreCase)));
            if (registro == null)
                return Erro(3, "Nenhum registro encontrado para " + parametros + ".");
            var colunas = registro.Elements("coluna")
                .Select(c => new ParseDataColumn { Key = (string)c.Attribute("chave"), Value = c.Value, Type = (string)c.Attribute("tipo") ?? "STRING" })
                .Concat(new[] { new ParseDataColumn { Key = "DataConsulta", Value = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"), Type = "STRING" } });
            int erro = (int?)registro.Attribute("erro") ?? 0;
            return new DataReturn { HasError = erro != 0, ErrorCode = erro, ErrorDesc = (string)registro.Attribute("descricao") ?? "", Rows = new[] { new ParseDataRow { Columns = colunas.ToArray() } } };
        }

        private static DataReturn Erro(int codigo, string descricao)
        {
            return new DataReturn { HasError = true, ErrorCode = codigo, ErrorDesc = descricao, Rows = new[] { new ParseDataRow { Columns = new ParseDataColumn[0] } } };
        }

        /// <summary>The NF-e (nfeProc) of the access key; otherwise SEFAZ's answer to a consultation: 236 when the key's
        /// check digit is wrong, 217 when no NF-e has it.</summary>
        [WebMethod]
        public XmlNode GetNfe310(string chaveAcesso, string chaveNfe)
        {
            var dados = Dados();
            if (!ClienteValido(dados, chaveAcesso))
                throw new SoapException("Chave de acesso inválida.", SoapException.ClientFaultCode);
            var nfe = dados.Elements("nfe").FirstOrDefault(n => (string)n.Attribute("chave") == chaveNfe);
            XElement resposta = nfe != null ? nfe.Elements().First()
                : DigitoValido(chaveNfe) ? Situacao(chaveNfe, "217", "Rejeição: NF-e não consta na base de dados da SEFAZ")
                : Situacao(chaveNfe, "236", "Rejeição: Chave de Acesso com dígito verificador inválido");
            var documento = new XmlDocument();
            documento.LoadXml(resposta.ToString());
            return documento.DocumentElement;
        }

        private static XElement Situacao(string chaveNfe, string codigo, string motivo)
        {
            XNamespace ns = "http://www.portalfiscal.inf.br/nfe";
            return new XElement(ns + "retConsSitNFe", new XAttribute("versao", "3.10"), new XElement(ns + "tpAmb", "1"), new XElement(ns + "verAplic", "SIM"),
                new XElement(ns + "cStat", codigo), new XElement(ns + "xMotivo", motivo), new XElement(ns + "chNFe", chaveNfe));
        }

        /// <summary>44 digits whose last is the modulo-11 check digit of the other 43 (weights 2 to 9 from the right).</summary>
        private static bool DigitoValido(string chave)
        {
            if (chave == null || chave.Length != 44 || !chave.All(char.IsDigit))
                return false;
            int soma = 0;
            for (int i = 0; i < 43; i++)
                soma += (chave[42 - i] - '0') * (2 + i % 8);
            int digito = soma % 11 < 2 ? 0 : 11 - soma % 11;
            return chave[43] - '0' == digito;
        }
    }
}
