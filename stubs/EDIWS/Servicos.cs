// Stand-in for the maker's EDIWS app (a separate ASP.NET app, not in this repository, that commands SEFAZ, ANTT, toll
// and payment administrators, risk managers and Fusion): one class per .asmx the project's proxies call (ObroMex's
// "Web References" and BLL's NFSe), each [WebMethod] with the proxy's SOAP action ("DrateVio/<method>"), parameters
// and result type (the proxies' own types, so the wire form is theirs). No outside work is done: each answer is built
// from what the call sent (see Servico).
using System.Web.Services;

namespace EDIWS
{
    [WebService(Namespace = "DrateVio")]
    public class DrateVioVirtual2 : Servico
    {
        [WebMethod] public ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples CancelamentoDocumentoEletronico(string chaveAcessoWS, int tipoDocumento, int grupo, int empresa, int filial, int unidade, string cnpjCpfCodigo, int diferenciadorNumero, int serie, int numeroSequencia, int codigoUsuario, string justificativa) => Responder<ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples>(new object[] { chaveAcessoWS, tipoDocumento, grupo, empresa, filial, unidade, cnpjCpfCodigo, diferenciadorNumero, serie, numeroSequencia, codigoUsuario, justificativa });
        [WebMethod] public string ConsultarDocumentoEletronico(string chaveAcessoWS, string chaveAcessoDocumento) => Texto(new object[] { chaveAcessoWS, chaveAcessoDocumento });
        [WebMethod] public string ConsultarDocumentoEletronicoTerceiro(string chaveAcessoWS, int grupo, int empresa, int filial, int unidade, string chaveAcessoDocumento) => Texto(new object[] { chaveAcessoWS, grupo, empresa, filial, unidade, chaveAcessoDocumento });
        [WebMethod] public ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples ConsultarNFeDestinatario(int grupo, int empresa, int filial, int unidade) => Responder<ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples>(new object[] { grupo, empresa, filial, unidade });
        [WebMethod] public ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples ConsultarStatusServico(string chaveAcessoWS, int tipoDocumento, int grupo, int empresa, int filial, int unidade) => Responder<ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples>(new object[] { chaveAcessoWS, tipoDocumento, grupo, empresa, filial, unidade });
        [WebMethod] public ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples ConsultarStatusServicoVirtualContigencia(string chaveAcessoWS, int tipoDocumento, int grupo, int empresa, int filial, int unidade, string servicoVirtualContingencia) => Responder<ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples>(new object[] { chaveAcessoWS, tipoDocumento, grupo, empresa, filial, unidade, servicoVirtualContingencia });
        [WebMethod] public ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples DownloadNFeDestinatario(int grupo, int empresa, int filial, int usuarioMark) => Responder<ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples>(new object[] { grupo, empresa, filial, usuarioMark });
        [WebMethod] public ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples DownloadNFeDestinatarioSeq(int grupo, int empresa, int filial, int sequencia) => Responder<ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples>(new object[] { grupo, empresa, filial, sequencia });
        [WebMethod] public ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples DownloadNFeDistribuicaoDFe(int grupo, int empresa, int filial, string chaveAcesso) => Responder<ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples>(new object[] { grupo, empresa, filial, chaveAcesso });
        [WebMethod] public ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2 EnviarEventoCCe(int grupo, int empresa, string uf, long numeroLote) => Responder<ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2>(new object[] { grupo, empresa, uf, numeroLote });
        [WebMethod] public ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2 EnviarLoteDocumentoEletronicoLote(string chaveAcessoWS, int grupo, int empresa, string UF, int tipoDocumento, long numeroLote) => Responder<ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2>(new object[] { chaveAcessoWS, grupo, empresa, UF, tipoDocumento, numeroLote });
        [WebMethod] public string ExportXml(string chaveAcessoWS, int tipoDocumento, string chaveAcessoDocumento) => Texto(new object[] { chaveAcessoWS, tipoDocumento, chaveAcessoDocumento });
        [WebMethod] public string ExportXmlCancelamento(string chaveAcessoWS, int tipoDocumento, string chaveAcessoDocumento) => Texto(new object[] { chaveAcessoWS, tipoDocumento, chaveAcessoDocumento });
        [WebMethod] public string ExportXmlDynamic(int finalidade, int tipoDocumento, int grupo, int empresa, int filial, int unidade, string cnpjCpfCodigo, string dtEmissao, int diferenciadorNumero, int serie, int numeroSequencia) => Texto(new object[] { finalidade, tipoDocumento, grupo, empresa, filial, unidade, cnpjCpfCodigo, dtEmissao, diferenciadorNumero, serie, numeroSequencia });
        [WebMethod] public ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples InutilizarDocumento(string chaveAcessoWS, int tipoDocumento, string chaveAcesso, string justificativa) => Responder<ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples>(new object[] { chaveAcessoWS, tipoDocumento, chaveAcesso, justificativa });
        [WebMethod] public ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples InutilizarFaixa(string chaveAcessoWS, int tipoDocumento, int grupo, int empresa, int filial, int unidade, int serie, int codigoUsuario, int ano, int numeroInicial, int numeroFinal, string justificativa) => Responder<ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples>(new object[] { chaveAcessoWS, tipoDocumento, grupo, empresa, filial, unidade, serie, codigoUsuario, ano, numeroInicial, numeroFinal, justificativa });
        [WebMethod] public ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples[] InutilizarLote(string chaveAcessoWS, int tipoDocumento, int grupo, int empresa, string UF, long numeroLote, string justificativa) => new[] { Responder<ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples>(new object[] { chaveAcessoWS, tipoDocumento, grupo, empresa, UF, numeroLote, justificativa }) };
        [WebMethod] public ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2 RetornoRecepcaoDocumentoEletronicoLote(string chaveAcessoWS, int tipoDocumento, int grupo, int empresa, int filial, int unidade, long numeroRecibo) => Responder<ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2>(new object[] { chaveAcessoWS, tipoDocumento, grupo, empresa, filial, unidade, numeroRecibo });
        [WebMethod] public ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples SincronizarDocumentoEletronico(string chaveAcessoWS, string chaveAcessoDocumento) => Responder<ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples>(new object[] { chaveAcessoWS, chaveAcessoDocumento });
        [WebMethod] public ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples SincronizarEventos(string chaveAcessoWS, string chaveAcessoDocumento) => Responder<ObroMex.DrateVioVirtual2.RetornoDrateVioVirtual2Simples>(new object[] { chaveAcessoWS, chaveAcessoDocumento });
        [WebMethod] public string Versao() => Texto(new object[0]);
    }

    [WebService(Namespace = "DrateVio")]
    public class EFDReinf : Servico
    {
        [WebMethod] public ObroMex.EFDReinf.RetornoWSDrateVio ProcessaLoteReinf(string chaveAcessoWS, int grupo, int empresa, string uf, int tipoDocumento, long numeroLote, long codigoUsuario) => Responder<ObroMex.EFDReinf.RetornoWSDrateVio>(new object[] { chaveAcessoWS, grupo, empresa, uf, tipoDocumento, numeroLote, codigoUsuario });
        [WebMethod] public ObroMex.EFDReinf.RetornoWSDrateVio ProcessaDeclaracaoReinf(string chaveAcessoWS, int grupo, int empresa, long idDeclaracao, long codigoUsuario) => Responder<ObroMex.EFDReinf.RetornoWSDrateVio>(new object[] { chaveAcessoWS, grupo, empresa, idDeclaracao, codigoUsuario });
        [WebMethod] public ObroMex.EFDReinf.RetornoWSDrateVio ConsultaRetornoFechamento(string chaveAcessoWS, int grupo, int empresa, long idDeclaracao, long codigoUsuario) => Responder<ObroMex.EFDReinf.RetornoWSDrateVio>(new object[] { chaveAcessoWS, grupo, empresa, idDeclaracao, codigoUsuario });
    }

    [WebService(Namespace = "DrateVio")]
    public class Gnre : Servico
    {
        [WebMethod] public ObroMex.GNRE.RetornoWSDrateVio ProcessarLoteGNRE(string pChaveAcessoWS, int pGrupo, int pEmpresa, string pUF, long pNumeroLote) => Responder<ObroMex.GNRE.RetornoWSDrateVio>(new object[] { pChaveAcessoWS, pGrupo, pEmpresa, pUF, pNumeroLote });
    }

    [WebService(Namespace = "DrateVio")]
    public class Interno : Servico
    {
        [WebMethod] public ObroMex.Interno.Certificado[] GetCertificados() => Certificados<ObroMex.Interno.Certificado>();
    }

    [WebService(Namespace = "DrateVio")]
    public class PEF : Servico
    {
        [WebMethod] public ObroMex.PEFWS.RetornoWSDrateVio EnviarContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF) => Responder<ObroMex.PEFWS.RetornoWSDrateVio>(new object[] { pGrupo, pEmpresa, pSequenciaPEF });
        [WebMethod] public ObroMex.PEFWS.RetornoWSDrateVio EnviarPagamentoAvulso(int pGrupo, int pEmpresa, long pSequenciaPEF) => Responder<ObroMex.PEFWS.RetornoWSDrateVio>(new object[] { pGrupo, pEmpresa, pSequenciaPEF });
        [WebMethod] public ObroMex.PEFWS.RetornoWSDrateVio[] EnviarContratosFretePendentes(int pGrupo, int pEmpresa, int pUsuarioEmissor) => new[] { Responder<ObroMex.PEFWS.RetornoWSDrateVio>(new object[] { pGrupo, pEmpresa, pUsuarioEmissor }) };
        [WebMethod] public ObroMex.PEFWS.RetornoWSDrateVio CancelarContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF, string pMotivoCancelamento) => Responder<ObroMex.PEFWS.RetornoWSDrateVio>(new object[] { pGrupo, pEmpresa, pSequenciaPEF, pMotivoCancelamento });
        [WebMethod] public ObroMex.PEFWS.RetornoWSDrateVio ConsultarContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF) => Responder<ObroMex.PEFWS.RetornoWSDrateVio>(new object[] { pGrupo, pEmpresa, pSequenciaPEF });
        [WebMethod] public ObroMex.PEFWS.RetornoWSDrateVio AtualizarContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF) => Responder<ObroMex.PEFWS.RetornoWSDrateVio>(new object[] { pGrupo, pEmpresa, pSequenciaPEF });
        [WebMethod] public ObroMex.PEFWS.RetornoWSDrateVio EncerrarContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF) => Responder<ObroMex.PEFWS.RetornoWSDrateVio>(new object[] { pGrupo, pEmpresa, pSequenciaPEF });
        [WebMethod] public ObroMex.PEFWS.RetornoWSDrateVio RetificarContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF) => Responder<ObroMex.PEFWS.RetornoWSDrateVio>(new object[] { pGrupo, pEmpresa, pSequenciaPEF });
        [WebMethod] public ObroMex.PEFWS.RetornoWSDrateVio AlterarValoresContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF) => Responder<ObroMex.PEFWS.RetornoWSDrateVio>(new object[] { pGrupo, pEmpresa, pSequenciaPEF });
        [WebMethod] public ObroMex.PEFWS.RetornoWSDrateVio ContratoFretePDF(int pGrupo, int pEmpresa, long pSequenciaPEF, string pDocumentoViagem) => Responder<ObroMex.PEFWS.RetornoWSDrateVio>(new object[] { pGrupo, pEmpresa, pSequenciaPEF, pDocumentoViagem });
        [WebMethod] public ObroMex.PEFWS.RetornoWSDrateVio AlterarSituacaoParcela(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia, int pSituacaoParcela) => Responder<ObroMex.PEFWS.RetornoWSDrateVio>(new object[] { pGrupo, pEmpresa, pFilial, pUnidade, pSequencia, pSituacaoParcela });
        [WebMethod] public ObroMex.PEFWS.RetornoWSDrateVio PagarParcela(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia) => Responder<ObroMex.PEFWS.RetornoWSDrateVio>(new object[] { pGrupo, pEmpresa, pFilial, pUnidade, pSequencia });
        [WebMethod] public ObroMex.PEFWS.RetornoWSDrateVio[] PagarParcelasMarcadas(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pUsuarioMark) => new[] { Responder<ObroMex.PEFWS.RetornoWSDrateVio>(new object[] { pGrupo, pEmpresa, pFilial, pUnidade, pUsuarioMark }) };
        [WebMethod] public ObroMex.PEFWS.RetornoWSDrateVio ConsultarSituacaoParcela(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia) => Responder<ObroMex.PEFWS.RetornoWSDrateVio>(new object[] { pGrupo, pEmpresa, pFilial, pUnidade, pSequencia });
        [WebMethod] public ObroMex.PEFWS.RetornoWSDrateVio AtualizarSituacaoParcela(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia) => Responder<ObroMex.PEFWS.RetornoWSDrateVio>(new object[] { pGrupo, pEmpresa, pFilial, pUnidade, pSequencia });
        [WebMethod] public ObroMex.PEFWS.RetornoWSDrateVio[] AtualizarSituacaoParacelasEmProcessamento(int pGrupo, int pEmpresa, int pFilial, int pUnidade) => new[] { Responder<ObroMex.PEFWS.RetornoWSDrateVio>(new object[] { pGrupo, pEmpresa, pFilial, pUnidade }) };
        [WebMethod] public ObroMex.PEFWS.RetornoWSRoterizacao BuscarValorValePedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCategoriaVeiculo, int pTrajeto, int pIdaVolta, string pCaminho, int pAdministradora) => Responder<ObroMex.PEFWS.RetornoWSRoterizacao>(new object[] { pGrupo, pEmpresa, pFilial, pUnidade, pCategoriaVeiculo, pTrajeto, pIdaVolta, pCaminho, pAdministradora });
        [WebMethod] public ObroMex.PEFWS.RetornoWSRoterizacao IncluirRota(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pTrajeto, int pAdministradora) => Responder<ObroMex.PEFWS.RetornoWSRoterizacao>(new object[] { pGrupo, pEmpresa, pFilial, pUnidade, pTrajeto, pAdministradora });
        [WebMethod] public ObroMex.PEFWS.RetornoWSTag ConsultarTagPedagio(int pGrupo, int pEmpresa, string pNumeroTag, string pPlaca, string pCodigoCadastroFavorecido, int pAdministradora) => Responder<ObroMex.PEFWS.RetornoWSTag>(new object[] { pGrupo, pEmpresa, pNumeroTag, pPlaca, pCodigoCadastroFavorecido, pAdministradora });
        [WebMethod] public ObroMex.PEFWS.RetornoWSTag IncluirAdesaoTagPedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCodigoCadastroFavorecido, string pPlaca, string pCategoriaVeiculo, string pNumeroTAG, int pAdministradora) => Responder<ObroMex.PEFWS.RetornoWSTag>(new object[] { pGrupo, pEmpresa, pFilial, pUnidade, pCodigoCadastroFavorecido, pPlaca, pCategoriaVeiculo, pNumeroTAG, pAdministradora });
        [WebMethod] public ObroMex.PEFWS.RetornoWSRoterizacao ConsultarRNTRC(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCodigoCadastro, int pAdministradora) => Responder<ObroMex.PEFWS.RetornoWSRoterizacao>(new object[] { pGrupo, pEmpresa, pFilial, pUnidade, pCodigoCadastro, pAdministradora });
    }

    [WebService(Namespace = "DrateVio")]
    public class PelvivioRisk : Servico
    {
        [WebMethod] public ObroMex.PelvivioRisk.RetornoWSMotorista CadastrarMotorista(int pGrupo, int pEmpresa, int pIdGR, string pCnpjCpfCodigo, int pCodigoUsuario) => Responder<ObroMex.PelvivioRisk.RetornoWSMotorista>(new object[] { pGrupo, pEmpresa, pIdGR, pCnpjCpfCodigo, pCodigoUsuario });
        [WebMethod] public ObroMex.PelvivioRisk.RetornoWSVeiculo CadastrarVeiculo(int pGrupo, int pEmpresa, int pIdGR, string pPlaca, int pCodigoUsuario) => Responder<ObroMex.PelvivioRisk.RetornoWSVeiculo>(new object[] { pGrupo, pEmpresa, pIdGR, pPlaca, pCodigoUsuario });
        [WebMethod] public ObroMex.PelvivioRisk.RetornoWSRota CadastrarRota(int pGrupo, int pEmpresa, int pIdGR, int pTrajeto, int pCodigoUsuario) => Responder<ObroMex.PelvivioRisk.RetornoWSRota>(new object[] { pGrupo, pEmpresa, pIdGR, pTrajeto, pCodigoUsuario });
        [WebMethod] public ObroMex.PelvivioRisk.RetornoWSDrateVio CancelarGerenciamentoRisco(long pSequenciaGR, string pJustificativa) => Responder<ObroMex.PelvivioRisk.RetornoWSDrateVio>(new object[] { pSequenciaGR, pJustificativa });
        [WebMethod] public ObroMex.PelvivioRisk.RetornoWSDrateVio CancelarPreGerenciamentoRisco(long pID) => Responder<ObroMex.PelvivioRisk.RetornoWSDrateVio>(new object[] { pID });
        [WebMethod] public ObroMex.PelvivioRisk.RetornoWSDrateVio EnviarGerenciamentoRisco(long pSequenciaGR) => Responder<ObroMex.PelvivioRisk.RetornoWSDrateVio>(new object[] { pSequenciaGR });
        [WebMethod] public ObroMex.PelvivioRisk.RetornoWSDrateVio ConsultarStatusGerenciamentoRisco(long pSequenciaGR) => Responder<ObroMex.PelvivioRisk.RetornoWSDrateVio>(new object[] { pSequenciaGR });
        [WebMethod] public ObroMex.PelvivioRisk.RetornoWSDrateVio EnviarPreGerenciamentoRisco(long pID) => Responder<ObroMex.PelvivioRisk.RetornoWSDrateVio>(new object[] { pID });
        [WebMethod] public ObroMex.PelvivioRisk.RetornoWSMotorista PesquisarMotorista(int pGrupo, int pEmpresa, int pIdGR, string pCnpjCpfCodigo, int pCodigoUsuario) => Responder<ObroMex.PelvivioRisk.RetornoWSMotorista>(new object[] { pGrupo, pEmpresa, pIdGR, pCnpjCpfCodigo, pCodigoUsuario });
        [WebMethod] public ObroMex.PelvivioRisk.RetornoWSVeiculo PesquisarVeiculo(int pGrupo, int pEmpresa, int pIdGR, string pPlaca, int pCodigoUsuario) => Responder<ObroMex.PelvivioRisk.RetornoWSVeiculo>(new object[] { pGrupo, pEmpresa, pIdGR, pPlaca, pCodigoUsuario });
    }

    [WebService(Namespace = "DrateVio")]
    public class IntegracaoValePedagio : Servico
    {
        [WebMethod] public ObroMex.ValePedagio.RetornoValePedagio Transmitir(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia) => Responder<ObroMex.ValePedagio.RetornoValePedagio>(new object[] { pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia });
        [WebMethod] public ObroMex.ValePedagio.RetornoValePedagio Liberar(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia) => Responder<ObroMex.ValePedagio.RetornoValePedagio>(new object[] { pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia });
        [WebMethod] public ObroMex.ValePedagio.RetornoValePedagio Sincronizar(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia) => Responder<ObroMex.ValePedagio.RetornoValePedagio>(new object[] { pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia });
        [WebMethod] public ObroMex.ValePedagio.RetornoValePedagio Cancelar(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia) => Responder<ObroMex.ValePedagio.RetornoValePedagio>(new object[] { pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia });
        [WebMethod] public ObroMex.ValePedagio.RetornoValePedagio ImportarExtrato(int pGrupo, int pEmpresa) => Responder<ObroMex.ValePedagio.RetornoValePedagio>(new object[] { pGrupo, pEmpresa });
        [WebMethod] public ObroMex.ValePedagio.RetornoValePedagio ImportarPracaPedagio(int pGrupo, int pEmpresa) => Responder<ObroMex.ValePedagio.RetornoValePedagio>(new object[] { pGrupo, pEmpresa });
        [WebMethod] public ObroMex.ValePedagio.RetornoValePedagio ConsultarCartao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia) => Responder<ObroMex.ValePedagio.RetornoValePedagio>(new object[] { pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia });
        [WebMethod] public ObroMex.ValePedagio.RetornoValePedagio IncluirAtualizarCartao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia) => Responder<ObroMex.ValePedagio.RetornoValePedagio>(new object[] { pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia });
        [WebMethod] public ObroMex.ValePedagio.RetornoValePedagio BuscarValorValePedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia) => Responder<ObroMex.ValePedagio.RetornoValePedagio>(new object[] { pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia });
        [WebMethod] public ObroMex.ValePedagio.RetornoWSTag ConsultarTagPedagio(int pGrupo, int pEmpresa, string pNumeroTag, string pPlaca, string pCodigoCadastroFavorecido, int pAdministradora) => Responder<ObroMex.ValePedagio.RetornoWSTag>(new object[] { pGrupo, pEmpresa, pNumeroTag, pPlaca, pCodigoCadastroFavorecido, pAdministradora });
        [WebMethod] public ObroMex.ValePedagio.RetornoValePedagio PagarPedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia) => Responder<ObroMex.ValePedagio.RetornoValePedagio>(new object[] { pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia });
    }

    [WebService(Namespace = "DrateVio")]
    public class Averbacao : Servico
    {
        [WebMethod] public ObroMex.WS.Averbacao.RetornoWSDrateVio Averbar(string pChaveAcessoWS, int pGrupo, int pEmpresa, long pSequenciaAverbacao) => Responder<ObroMex.WS.Averbacao.RetornoWSDrateVio>(new object[] { pChaveAcessoWS, pGrupo, pEmpresa, pSequenciaAverbacao });
    }

    [WebService(Namespace = "DrateVio")]
    public class CotacaoEletronica : Servico
    {
        [WebMethod] public ObroMex.WS.CotacaoEletronica.RetornoWSCotacaoEletronico EnviarCotacaoEletronica(int pGrupo, int pEmpresa, long pIDCotacaoEletronica) => Responder<ObroMex.WS.CotacaoEletronica.RetornoWSCotacaoEletronico>(new object[] { pGrupo, pEmpresa, pIDCotacaoEletronica });
        [WebMethod] public ObroMex.WS.CotacaoEletronica.RetornoWSCotacaoEletronico ConsultarCotacaoEletronica(int pGrupo, int pEmpresa, long pIDCotacaoEletronica) => Responder<ObroMex.WS.CotacaoEletronica.RetornoWSCotacaoEletronico>(new object[] { pGrupo, pEmpresa, pIDCotacaoEletronica });
        [WebMethod] public ObroMex.WS.CotacaoEletronica.RetornoWSCotacaoEletronico AprovarCotacaoEletronica(int pGrupo, int pEmpresa, long pIDCotacaoEletronica, long pIDPropostaCotacaoEletronica) => Responder<ObroMex.WS.CotacaoEletronica.RetornoWSCotacaoEletronico>(new object[] { pGrupo, pEmpresa, pIDCotacaoEletronica, pIDPropostaCotacaoEletronica });
        [WebMethod] public ObroMex.WS.CotacaoEletronica.RetornoWSCotacaoEletronico FecharCotacaoEletronica(int pGrupo, int pEmpresa, long pIDCotacaoEletronica) => Responder<ObroMex.WS.CotacaoEletronica.RetornoWSCotacaoEletronico>(new object[] { pGrupo, pEmpresa, pIDCotacaoEletronica });
        [WebMethod] public ObroMex.WS.CotacaoEletronica.RetornoWSUsuarioPortal CadastrarAtualizarUsuarioPortal(int pGrupo, int pEmpresa, long pIDUsuarioCompradorPortal) => Responder<ObroMex.WS.CotacaoEletronica.RetornoWSUsuarioPortal>(new object[] { pGrupo, pEmpresa, pIDUsuarioCompradorPortal });
        [WebMethod] public ObroMex.WS.CotacaoEletronica.RetornoWSCotacaoEletronico AtualizarPedidoParaEntregue(int pGrupo, int pEmpresa, long pIDPropostaCotacaoEletronica) => Responder<ObroMex.WS.CotacaoEletronica.RetornoWSCotacaoEletronico>(new object[] { pGrupo, pEmpresa, pIDPropostaCotacaoEletronica });
    }

    [WebService(Namespace = "DrateVio")]
    public class DMSe : Servico
    {
        [WebMethod] public ObroMex.WS.DMSe.RetornoWSDMSe EnviarLoteDMSe(string chaveAcessoWS, int pGrupo, int pEmpresa, string pUf, int pTipodocumento, long pNumerolote) => Responder<ObroMex.WS.DMSe.RetornoWSDMSe>(new object[] { chaveAcessoWS, pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote });
        [WebMethod] public ObroMex.WS.DMSe.RetornoWSDMSe ConsultarCriticaLoteDMSe(string chaveAcessoWS, int pGrupo, int pEmpresa, string pUf, int pTipodocumento, long pNumerolote) => Responder<ObroMex.WS.DMSe.RetornoWSDMSe>(new object[] { chaveAcessoWS, pGrupo, pEmpresa, pUf, pTipodocumento, pNumerolote });
    }

    [WebService(Namespace = "DrateVio")]
    public class Fusion : Servico
    {
        [WebMethod] public ObroMex.WS.Fusion.RetornoWSEnviarEntrega EnviarEntrega(long pID) => Responder<ObroMex.WS.Fusion.RetornoWSEnviarEntrega>(new object[] { pID });
        [WebMethod] public ObroMex.WS.Fusion.RetornoWSEnviarCliente EnviarCliente(int pGrupo, int pEmpresa, string pCnpjCpfCodigo) => Responder<ObroMex.WS.Fusion.RetornoWSEnviarCliente>(new object[] { pGrupo, pEmpresa, pCnpjCpfCodigo });
        [WebMethod] public ObroMex.WS.Fusion.RetornoWSEnviarMotorista EnviarMotorista(int pGrupo, int pEmpresa, string pCnpjCpfCodigo) => Responder<ObroMex.WS.Fusion.RetornoWSEnviarMotorista>(new object[] { pGrupo, pEmpresa, pCnpjCpfCodigo });
        [WebMethod] public ObroMex.WS.Fusion.RetornoWSEnviarVeiculo EnviarVeiculo(int pGrupo, int pEmpresa, string pPlaca) => Responder<ObroMex.WS.Fusion.RetornoWSEnviarVeiculo>(new object[] { pGrupo, pEmpresa, pPlaca });
        [WebMethod] public ObroMex.WS.Fusion.RetornoWSBuscarCargas BuscarCargas(int pGrupo, int pEmpresa) => Responder<ObroMex.WS.Fusion.RetornoWSBuscarCargas>(new object[] { pGrupo, pEmpresa });
        [WebMethod] public ObroMex.WS.Fusion.RetornoWSConfirmarUtilizacaoCarga ConfirmarUtilizacaoCarga(long pIDCarga) => Responder<ObroMex.WS.Fusion.RetornoWSConfirmarUtilizacaoCarga>(new object[] { pIDCarga });
    }

    [WebService(Namespace = "DrateVio")]
    public class NFSe : Servico
    {
        [WebMethod] public ObroMex.WS.NFSe.RetornoNFSe Enviar(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero) => Responder<ObroMex.WS.NFSe.RetornoNFSe>(new object[] { pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero });
        [WebMethod] public ObroMex.WS.NFSe.RetornoNFSe ProcessarRetornoNFSe(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero) => Responder<ObroMex.WS.NFSe.RetornoNFSe>(new object[] { pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero });
        [WebMethod] public byte[] GerarDANFSe(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero) => Pdf(new object[] { pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero });
        [WebMethod] public string PegarXmlEnvioPrefeitura(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero) => Texto(new object[] { pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero });
    }

    [WebService(Namespace = "DrateVio")]
    public class SimConsulta : Servico
    {
        [WebMethod] public ObroMex.WS.SimConsulta.RetornoWSSimConsulta ConsultaSimNFeCompleta(int pGrupo, int pEmpresa, int pFilial, string pChaveAcesso, bool pForcarDownload) => Responder<ObroMex.WS.SimConsulta.RetornoWSSimConsulta>(new object[] { pGrupo, pEmpresa, pFilial, pChaveAcesso, pForcarDownload });
        [WebMethod] public ObroMex.WS.SimConsulta.RetornoWSSimConsulta ConsultaSimNFeResumida(int pGrupo, int pEmpresa, int pFilial, string pChaveAcesso) => Responder<ObroMex.WS.SimConsulta.RetornoWSSimConsulta>(new object[] { pGrupo, pEmpresa, pFilial, pChaveAcesso });
        [WebMethod] public ObroMex.WS.SimConsulta.RetornoWSSimConsulta ConsultaSimSeguroDesemprego(int pGrupo, int pEmpresa, int pFilial, string pPIS) => Responder<ObroMex.WS.SimConsulta.RetornoWSSimConsulta>(new object[] { pGrupo, pEmpresa, pFilial, pPIS });
        [WebMethod] public ObroMex.WS.SimConsulta.RetornoWSSimConsulta ConsultaSimSeguroDesempregoCPF(int pGrupo, int pEmpresa, int pFilial, string pCPF) => Responder<ObroMex.WS.SimConsulta.RetornoWSSimConsulta>(new object[] { pGrupo, pEmpresa, pFilial, pCPF });
        [WebMethod] public ObroMex.WS.SimConsulta.RetornoWSSimConsulta ConsultaANTT(int pGrupo, int pEmpresa, string pCnpjCpf) => Responder<ObroMex.WS.SimConsulta.RetornoWSSimConsulta>(new object[] { pGrupo, pEmpresa, pCnpjCpf });
    }
}
