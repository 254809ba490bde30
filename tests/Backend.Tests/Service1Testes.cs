/*
 * Calls the SolreZo Service1.svc endpoints over HTTP and checks the XML they return: the GET
 * echoes the last path segment, and the POST data contract gets "Suffix" added to StringValue only
 * when BoolValue is true.
 */
using Xunit;

namespace Backend.Tests
{
    [Collection("SolreZo")]
    public class Service1Testes
    {
        [Fact]
        public void GetData_responde_o_valor_da_uri()
        {
            var r = Servidor.Chamar("GET", Servidor.SolreZo + "Service1.svc/Sintegra/abc");
            Assert.Equal(200, r.Status);
            Assert.Contains("<GetDataResult>You entered: abc</GetDataResult>", r.Corpo);
        }

        [Fact]
        public void GetDataUsingDataContract_acrescenta_Suffix_so_com_BoolValue()
        {
            var com = Servidor.Chamar("POST", Servidor.SolreZo + "Service1.svc/GetDataUsingDataContract", "{\"BoolValue\":true,\"StringValue\":\"abc\"}");
            var sem = Servidor.Chamar("POST", Servidor.SolreZo + "Service1.svc/GetDataUsingDataContract", "{\"BoolValue\":false,\"StringValue\":\"abc\"}");
            Assert.Contains("<StringValue>abcSuffix</StringValue>", com.Corpo);
            Assert.Contains("<StringValue>abc</StringValue>", sem.Corpo);
        }
    }
}
