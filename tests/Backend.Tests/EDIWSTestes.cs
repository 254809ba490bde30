using Xunit;

namespace Backend.Tests
{
    /// <summary>The SolreZo services that go through ObroMex's proxies to the maker's EDIWS app (its stand-in, stubs/EDIWS, at URLEDIWS).</summary>
    [Collection("SolreZo")]
    public class EDIWSTestes : System.IDisposable
    {
        private readonly System.IDisposable urlEdiws = Banco.Parametro(33, "URLEDIWS", Servidor.EDIWS.TrimEnd('/'));

        public void Dispose()
        {
            urlEdiws.Dispose();
        }

        [Theory]
        [InlineData("PEF.svc/EnviarPagamentoAvulso/1/2/701", "EnviarPagamentoAvulso(pGrupo=1, pEmpresa=2, pSequenciaPEF=701)")]
        [InlineData("ValePedagio.svc/ConsultarCartao/1/2/3/4/0/702", "ConsultarCartao(pGrupo=1, pEmpresa=2, pFilial=3, pUnidade=4, pDiferenciadorSequencia=0, pSequencia=702)")]
        [InlineData("SimConsulta.svc/ConsultaSimNFeResumida/1/2/3/3524703", "ConsultaSimNFeResumida(pGrupo=1, pEmpresa=2, pFilial=3, pChaveAcesso=3524703)")]
        [InlineData("CotacaoEletronica.svc/AprovarCotacaoEletronica/1/2/704/705", "AprovarCotacaoEletronica(pGrupo=1, pEmpresa=2, pIDCotacaoEletronica=704, pIDPropostaCotacaoEletronica=705)")]
        [InlineData("DMSe.svc/EnviarLoteDMSe/chave/1/2/SP/57/706", "EnviarLoteDMSe(chaveAcessoWS=chave, pGrupo=1, pEmpresa=2, pUf=SP, pTipodocumento=57, pNumerolote=706)")]
        [InlineData("Fusion.svc/BuscarCargas/1/707", "BuscarCargas(pGrupo=1, pEmpresa=707)")]
        [InlineData("EDIWS.svc/processalotereinf/chave/1/2/SP/3/708/9", "ProcessaLoteReinf(chaveAcessoWS=chave, grupo=1, empresa=2, uf=SP, tipoDocumento=3, numeroLote=708, codigoUsuario=9)")]
        [InlineData("EDIWS.svc/ProcessaLoteGNRE/chave/1/2/SP/709", "ProcessarLoteGNRE(pChaveAcessoWS=chave, pGrupo=1, pEmpresa=2, pUF=SP, pNumeroLote=709)")]
        [InlineData("EDIWS.svc/Averbar/chave/1/2/710", "Averbar(pChaveAcessoWS=chave, pGrupo=1, pEmpresa=2, pSequenciaAverbacao=710)")]
        [InlineData("EDIWS.svc/Enviar/1/2/3/4/0/1/711", "Enviar(pGrupo=1, pEmpresa=2, pFilial=3, pUnidade=4, pDiferenciadorNumero=0, pSerie=1, pNumero=711)")]
        [InlineData("EDIWS.svc/CadastrarMotorista/1/2/3/12345678901/712", "CadastrarMotorista(pGrupo=1, pEmpresa=2, pIdGR=3, pCnpjCpfCodigo=12345678901, pCodigoUsuario=712)")]
        [InlineData("EDIWS.svc/ConsultarDocumentoEletronico/chave/3524713", "ConsultarDocumentoEletronico(chaveAcessoWS=chave, chaveAcessoDocumento=3524713)")]
        [InlineData("Interno.svc/GetCertificados", "<ArrayOfCertificado xmlns=")]
        public void A_resposta_do_EDIWS_volta_pelo_SolreZo(string operacao, string resposta)
        {
            Assert.Contains(resposta, Servidor.Chamar("GET", Servidor.SolreZo + operacao).Corpo);
        }

        [Fact]
        public void Um_valor_que_o_SolreZo_nao_le_nao_chega_ao_EDIWS()
        {
            Assert.Contains("i:nil=\"true\"", Servidor.Chamar("GET", Servidor.SolreZo + "SimConsulta.svc/ConsultaSimNFeCompleta/1/2/3/3524/talvez").Corpo);
        }
    }
}
