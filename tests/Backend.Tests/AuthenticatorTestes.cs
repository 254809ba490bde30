using System;
using System.Text;
using Xunit;

namespace Backend.Tests
{
    /// <summary>Every SolreZo call passes through SolreZo.Authenticator, as the host joins it (web.config serviceAuthorization).</summary>
    [Collection("SolreZo")]
    public class AuthenticatorTestes
    {
        private static string Service1 { get { return Servidor.SolreZo + "Service1.svc/Sintegra/abc"; } }

        [Fact]
        public void Com_validarlogin_so_passa_o_login_basico_valido()
        {
            Servidor.Chamar("GET", Service1);
            var usuario = "ws" + new Random().Next(100000);
            using (Banco.Instalacao(usuario, "segredo"))
            using (Banco.Parametro(33, "validarlogin", "TRUE"))
            {
                Assert.Equal(403, Servidor.Chamar("GET", Service1).Status);
                Assert.Equal(403, Servidor.Chamar("GET", Service1, autorizacao: Basico(usuario, "errada")).Status);
                Assert.Equal(200, Servidor.Chamar("GET", Service1, autorizacao: Basico(usuario, "segredo")).Status);
            }
        }

        [Fact]
        public void ApiDocumento_recusa_sem_token_Bearer()
        {
            Assert.Equal(403, Servidor.Chamar("POST", Servidor.SolreZo + "ApiDocumento.svc/ConsultaDocumentos", "{}").Status);
        }

        [Fact]
        public void ReceberAssociacaoColeta_so_passa_com_o_token_Bearer_valido()
        {
            var url = Servidor.SolreZo + "IntegracaoEvneRa.svc/ReceberAssociacaoColeta";
            var token = Banco.NovoToken();
            Assert.Equal(403, Servidor.Chamar("POST", url, "{}").Status);
            Assert.Equal(403, Servidor.Chamar("POST", url, "{}", autorizacao: "Bearer x" + token).Status);
            Assert.Equal(200, Servidor.Chamar("POST", url, "{}", autorizacao: "Bearer " + token).Status);
        }

        private static string Basico(string usuario, string senha)
        {
            return "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(usuario + ":" + senha));
        }
    }
}
