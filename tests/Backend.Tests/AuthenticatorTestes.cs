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

        private static void ValidarLogin(string valor)
        {
            Banco.Executar("UPDATE manutencao.gerenciamentoservico_parametro SET valorparametro = @p0 WHERE codigoservico = 33 AND nomeparametro = 'validarlogin'", valor);
        }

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
            ValidarLogin("TRUE");
            try
            {
                Assert.Equal(403, Servidor.Chamar("GET", Service1).Status);
                Assert.Equal(403, Servidor.Chamar("GET", Service1, autorizacao: Basico(usuario, "errada")).Status);
                Assert.Equal(200, Servidor.Chamar("GET", Service1, autorizacao: Basico(usuario, "segredo")).Status);
            }
            finally
            {
                ValidarLogin("FALSE");
            }
        }

        [Fact]
        public void ApiDocumento_recusa_sem_token_Bearer()
        {
            Assert.Equal(403, Servidor.Chamar("POST", Servidor.SolreZo + "ApiDocumento.svc/ConsultaDocumentos", "{}").Status);
        }

        private static string Basico(string usuario, string senha)
        {
            return "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(usuario + ":" + senha));
        }
    }
}
