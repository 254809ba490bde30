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
        public void Registra_o_servico_33_e_seus_parametros_na_primeira_chamada()
        {
            Assert.Equal(200, Servidor.Chamar("GET", Service1).Status);
            Assert.Equal("SolreZo", Banco.Consultar("SELECT nome FROM manutencao.gerenciamentoservico WHERE codigoservico = 33"));
            Assert.Equal(4L, Banco.Consultar("SELECT count(*) FROM manutencao.gerenciamentoservico_parametro WHERE codigoservico = 33 "
                + "AND nomeparametro IN ('UtilizaSimConsultaCadastro', 'validarlogin', 'URLEDIWS', 'ApiDocumento')"));
        }

        [Fact]
        public void Com_validarlogin_so_passa_o_login_basico_valido()
        {
            Servidor.Chamar("GET", Service1);
            var usuario = "ws" + new Random().Next(100000);
            Banco.Executar("INSERT INTO public.aboutvalsalio (codigo, criarautoextratorexecutavel, gravardvd, enviarbackupftp, executartriggersanalisegerencial, padraorestricoes, "
                + "utilizarconexaoalternativaodbc, gerarlogedisfiscais, integrarparametros, usuarionorvetor, senhanorvetor, dataultimaverificacaonorvetor) "
                + "VALUES ((SELECT coalesce(max(codigo), 0) + 1 FROM public.aboutvalsalio), 0, 0, 0, 0, 0, 0, 0, 0, @p0, 'segredo', now())", usuario);
            Banco.Parametro(33, "validarlogin", "TRUE");
            try
            {
                Assert.Equal(403, Servidor.Chamar("GET", Service1).Status);
                Assert.Equal(403, Servidor.Chamar("GET", Service1, autorizacao: Basico(usuario, "errada")).Status);
                Assert.Equal(200, Servidor.Chamar("GET", Service1, autorizacao: Basico(usuario, "segredo")).Status);
            }
            finally
            {
                Banco.Parametro(33, "validarlogin", "FALSE");
            }
        }

        [Fact]
        public void ApiDocumento_recusa_sem_token_Bearer()
        {
            Assert.Equal(403, Servidor.Chamar("POST", Servidor.SolreZo + "ApiDocumento.svc/ConsultaDocumentos", "{}").Status);
        }

        [Fact]
        public void Depois_de_um_cliente_SOAP_os_parametros_continuam_lidos_do_banco()
        {
            Servidor.Chamar("GET", Servidor.SolreZo + "Interno.svc/GetCertificados");
            var token = Banco.NovoToken();
            Banco.Parametro(33, "ApiDocumento", "TRUE");
            try
            {
                var resposta = Servidor.Chamar("POST", Servidor.SolreZo + "ApiDocumento.svc/ConsultaDocumentos", "{}", autorizacao: "Bearer " + token);
                Assert.Equal(200, resposta.Status);
                Assert.Contains("Data inicial", resposta.Corpo);
            }
            finally
            {
                Banco.Parametro(33, "ApiDocumento", "FALSE");
            }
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
