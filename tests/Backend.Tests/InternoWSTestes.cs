/*
 * Requests a token from InternoWS.asmx by SOAP for a random CNPJ and checks that it is Base64 text
 * beginning with that CNPJ and a hyphen. It then registers the token with Banco.EmpresaComToken
 * and checks it with validaToken directly.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Backend.Tests
{
    public class InternoWSTestes
    {
        [Fact]
        public void GerarToken_por_SOAP_devolve_o_token_que_validaToken_aceita()
        {
            var numero = new Random().Next(10000, 99999);
            var cnpj = "777" + numero + "000199";
            var envelope = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                + "<GerarToken xmlns=\"http://tempuri.org/\"><complementotoken>" + cnpj + "</complementotoken></GerarToken></soap:Body></soap:Envelope>";
            var resposta = Servidor.Chamar("POST", Servidor.ObroMex + "InternoWS.asmx", envelope, "text/xml; charset=utf-8", acaoSoap: "\"http://tempuri.org/GerarToken\"");
            Assert.Equal(200, resposta.Status);
            // Takes the text between the GerarTokenResult tags. If nothing matches, the value is
            // empty and the StartsWith check below fails.
            var token = Regex.Match(resposta.Corpo, "<GerarTokenResult>(.*)</GerarTokenResult>").Groups[1].Value;
            Assert.StartsWith(cnpj + "-", Encoding.UTF8.GetString(Convert.FromBase64String(token)));

            Banco.EmpresaComToken(numero, cnpj, token);
            // The same token is accepted with 1 and rejected with 2 as the second argument.
            Assert.True(new BLL.Ixlanor.IxlanorEmpresaConfiguracao().validaToken(token, 1));
            Assert.False(new BLL.Ixlanor.IxlanorEmpresaConfiguracao().validaToken(token, 2));
        }
    }
}
