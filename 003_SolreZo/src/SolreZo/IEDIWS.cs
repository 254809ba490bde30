/*
 * Declares the main WCF REST contract, grouped by region into Reinf, DrateVio2 documents (which
 * also holds the DFe distribution and service-status calls), GNRE, common calls and risk
 * management, followed by certificates, Averbar and NFSe. Every operation is a GET, so every input
 * is a string path segment bound by name to its parameter, and renaming either side alone stops
 * the host from opening the contract. Many templates start with chaveAcessoWS, but the segment
 * order after it varies, so callers must follow each template. Several imported namespaces each
 * define a type named RetornoWSDrateVio, which is why those return types are fully qualified.
 */
using ObroMex;
using ObroMex.DrateVioVirtual2;
using ObroMex.EFDReinf;
using ObroMex.GNRE;
using ObroMex.Interno;
using ObroMex.WS.Averbacao;
using ObroMex.WS.NFSe;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace SolreZo
{
    [ServiceContract]
    public interface IEDIWS
    {
        #region Reinf
        /// <summary>
        /// Reinf operations return the EFDReinf RetornoWSDrateVio. The batch is addressed by uf,
        /// tipoDocumento and numeroLote, and codigoUsuario comes last.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "processalotereinf/{chaveAcessoWS}/{grupo}/{empresa}/{uf}/{tipoDocumento}/{numeroLote}/{codigoUsuario}")]
        ObroMex.EFDReinf.RetornoWSDrateVio ProcessaLoteReinf(string chaveAcessoWS, string grupo, string empresa, string uf, string tipoDocumento, string numeroLote, string codigoUsuario);

        /// <summary>
        /// This operation works on one declaration, selected by idDeclaracao, instead of a batch.
        /// ConsultaRetornoFechamento below takes exactly the same segments.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "processadeclaracaoreinf/{chaveAcessoWS}/{grupo}/{empresa}/{idDeclaracao}/{codigoUsuario}")]
        ObroMex.EFDReinf.RetornoWSDrateVio ProcessaDeclaracaoReinf(string chaveAcessoWS, string grupo, string empresa, string idDeclaracao, string codigoUsuario);

        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "consultaretornofechamento/{chaveAcessoWS}/{grupo}/{empresa}/{idDeclaracao}/{codigoUsuario}")]
        ObroMex.EFDReinf.RetornoWSDrateVio ConsultaRetornoFechamento(string chaveAcessoWS, string grupo, string empresa, string idDeclaracao, string codigoUsuario);
        #endregion Reinf

        #region DrateVio2
        /// <summary>
        /// Unlike the other batch operations in this region, this one takes no chaveAcessoWS
        /// segment.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "EnviarEventoCCe/{grupo}/{empresa}/{uf}/{numeroLote}")]
        RetornoDrateVioVirtual2 EnviarEventoCCe(string grupo, string empresa, string uf, string numeroLote);

        /// <summary>
        /// The document is identified by eleven segments instead of an access key. dtEmissao
        /// travels as text, so a date written with slashes would add segments and fail to match
        /// this template.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "ExportXmlDynamic/{finalidade}/{tipoDocumento}/{grupo}/{empresa}/{filial}/{unidade}/{cnpjCpfCodigo}/{dtEmissao}/{diferenciadorNumero}/{serie}/{numeroSequencia}")]
        string ExportXmlDynamic(string finalidade, string tipoDocumento, string grupo, string empresa, string filial
                                            , string unidade, string cnpjCpfCodigo, string dtEmissao, string diferenciadorNumero, string serie, string numeroSequencia);

        /// <summary>
        /// Returns the XML as a string value. The document is chosen by tipoDocumento and
        /// chaveAcessoDocumento alone.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "ExportXml/{chaveAcessoWS}/{tipoDocumento}/{chaveAcessoDocumento}")]
        string ExportXml(string chaveAcessoWS, string tipoDocumento, string chaveAcessoDocumento);

        /// <summary>
        /// Takes the same segments as ExportXml and returns the cancellation XML for the same
        /// document key.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "ExportXmlCancelamento/{chaveAcessoWS}/{tipoDocumento}/{chaveAcessoDocumento}")]
        string ExportXmlCancelamento(string chaveAcessoWS, string tipoDocumento, string chaveAcessoDocumento);

        /// <summary>
        /// justificativa is free text in the last path segment, so the caller must percent-encode
        /// spaces, '?' and '#'. The template spells the variable chaveAcessoWs; this matches the
        /// parameter, and WCF compares template variables without regard to case.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "CancelamentoDocumentoEletronico/{chaveAcessoWs}/{tipoDocumento}/{grupo}/{empresa}/{filial}/{unidade}/{cnpjCpfCodigo}/{diferenciadorNumero}/{serie}/{numeroSequencia}/{codigoUsuario}/{justificativa}")]
        RetornoDrateVioVirtual2Simples CancelamentoDocumentoEletronico(string chaveAcessoWs, string tipoDocumento, string grupo, string empresa, string filial,
                                                string unidade, string cnpjCpfCodigo, string diferenciadorNumero, string serie, string numeroSequencia, string codigoUsuario, string justificativa);

        /// <summary>
        /// This operation returns the fuller RetornoDrateVioVirtual2 instead of the Simples
        /// variant. Only EnviarEventoCCe and RetornoRececaoDocumentoEletronicoLote do the same.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "EnviarLoteDocumentoEletronicoLote/{chaveAcessoWS}/{grupo}/{empresa}/{UF}/{tipoDocumento}/{numeroLote}")]
        RetornoDrateVioVirtual2 EnviarLoteDocumentoEletronicoLote(string chaveAcessoWS, string grupo, string empresa, string UF, string tipoDocumento, string numeroLote);

        /// <summary>
        /// Keyed by numeroRecibo together with filial and unidade, not by UF and numeroLote as in
        /// EnviarLoteDocumentoEletronicoLote.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "RetornoRececaoDocumentoEletronicoLote/{chaveAcessoWS}/{tipoDocumento}/{grupo}/{empresa}/{filial}/{unidade}/{numeroRecibo}")]
        RetornoDrateVioVirtual2 RetornoRececaoDocumentoEletronicoLote(string chaveAcessoWS, string tipoDocumento, string grupo, string empresa, string filial, string unidade, string numeroRecibo);

        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "ConsultarDocumentoEletronico/{chaveAcessoWS}/{chaveAcessoDocumento}")]
        string ConsultarDocumentoEletronico(string chaveAcessoWS, string chaveAcessoDocumento);

        /// <summary>
        /// Unlike ConsultarDocumentoEletronico above, this operation needs grupo, empresa, filial
        /// and unidade in addition to the document key.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "ConsultarDocumentoEletronicoTerceiro/{chaveAcessoWS}/{grupo}/{empresa}/{filial}/{unidade}/{chaveAcessoDocumento}")]
        string ConsultarDocumentoEletronicoTerceiro(string chaveAcessoWS, string grupo, string empresa, string filial
            , string unidade, string chaveAcessoDocumento);

        /// <summary>
        /// The template variable and the parameter are both spelled chaveAcessoDocumenento and must
        /// stay identical, ignoring case. Callers never see variable names in the URL, so the
        /// spelling affects only this declaration.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "SincronizarDocumentoEletronico/{chaveAcessoWS}/{chaveAcessoDocumenento}")]
        RetornoDrateVioVirtual2Simples SincronizarDocumentoEletronico(string chaveAcessoWS, string chaveAcessoDocumenento);

        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "SincronizarEventos/{chaveAcessoWS}/{chaveAcessoDocumento}")]
        RetornoDrateVioVirtual2Simples SincronizarEventos(string chaveAcessoWS, string chaveAcessoDocumento);


        /// <summary>
        /// Works on a single document selected by chaveAcesso. InutilizarLote and InutilizarFaixa
        /// below address a batch or a number range instead.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "InutilizarDocumento/{chaveAcessoWS}/{tipoDocumento}/{chaveAcesso}/{justificativa}")]
        RetornoDrateVioVirtual2Simples InutilizarDocumento(string chaveAcessoWS, string tipoDocumento, string chaveAcesso, string justificativa);

        /// <summary>
        /// This is the only Inutilizar operation keyed by batch, and it returns a list of simple
        /// results instead of a single one.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "InutilizarLote/{chaveAcessoWS}/{tipoDocumento}/{grupo}/{empresa}/{UF}/{numeroLote}/{justificativa}")]
        List<RetornoDrateVioVirtual2Simples> InutilizarLote(string chaveAcessoWS, string tipoDocumento, string grupo, string empresa, string UF, string numeroLote, string justificativa);

        /// <summary>
        /// ano, numeroInicial and numeroFinal arrive as strings because path variables must be
        /// strings. The contract itself enforces no numeric form on them, and no order, such as
        /// numeroInicial not exceeding numeroFinal.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "InutilizarFaixa/{chaveAcessoWS}/{tipoDocumento}/{grupo}/{empresa}/{filial}/{unidade}/{serie}/{codigoUsuario}/{ano}/{numeroInicial}/{numeroFinal}/{justificativa}")]
        RetornoDrateVioVirtual2Simples InutilizarFaixa(string chaveAcessoWS, string tipoDocumento, string grupo, string empresa, string filial, string unidade
            , string serie, string codigoUsuario, string ano, string numeroInicial, string numeroFinal, string justificativa);


        #region Distribuição DFe
        /// <summary>
        /// The DFe distribution calls take no chaveAcessoWS and identify the branch by grupo,
        /// empresa and filial. This is the only one that also takes unidade.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "ConsultarNFeDestinatario/{grupo}/{empresa}/{filial}/{unidade}")]
        RetornoDrateVioVirtual2Simples ConsultarNFeDestinatario(string grupo, string empresa, string filial, string unidade);

        /// <summary>
        /// The fourth segment here is usuarioMark, not unidade as in ConsultarNFeDestinatario.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "DownloadNFeDestinatario/{grupo}/{empresa}/{filial}/{usuarioMark}")]
        RetornoDrateVioVirtual2Simples DownloadNFeDestinatario(string grupo, string empresa, string filial, string usuarioMark);

        /// <summary>
        /// This variant is keyed by pSequencia. Its literal prefix DownloadNFeDestinatarioSeq keeps
        /// its template apart from DownloadNFeDestinatario, which has the same number of segments.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "DownloadNFeDestinatarioSeq/{grupo}/{empresa}/{filial}/{pSequencia}")]
        RetornoDrateVioVirtual2Simples DownloadNFeDestinatarioSeq(string grupo, string empresa, string filial, string pSequencia);

        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "DownloadNFeDistribuicaoDFe/{grupo}/{empresa}/{filial}/{chaveAcesso}")]
        RetornoDrateVioVirtual2Simples DownloadNFeDistribuicaoDFe(string grupo, string empresa, string filial, string chaveAcesso);
        #endregion

        #region Consulta Status Serviço
        /// <summary>
        /// ConsultarStatusServicoVirtualContigencia below takes the same segments, plus
        /// servicoVirtualContingencia at the end.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "ConsultarStatusServico/{chaveAcessoWS}/{tipoDocumento}/{grupo}/{empresa}/{filial}/{unidade}")]
        RetornoDrateVioVirtual2Simples ConsultarStatusServico(string chaveAcessoWS, string tipoDocumento, string grupo, string empresa, string filial, string unidade);

        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "ConsultarStatusServicoVirtualContigencia/{chaveAcessoWS}/{tipoDocumento}/{grupo}/{empresa}/{filial}/{unidade}/{servicoVirtualContingencia}")]
        RetornoDrateVioVirtual2Simples ConsultarStatusServicoVirtualContigencia(string chaveAcessoWS, string tipoDocumento, string grupo, string empresa, string filial, string unidade, string servicoVirtualContingencia);
        #endregion

        #endregion DrateVio2

        #region GNRE
        /// <summary>
        /// Returns the GNRE RetornoWSDrateVio, which is a different type from the Reinf and
        /// Averbacao results of the same name.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "ProcessaLoteGNRE/{chaveAcessoWS}/{grupo}/{empresa}/{uf}/{numeroLote}")]
        ObroMex.GNRE.RetornoWSDrateVio ProcessaLoteGNRE(string chaveAcessoWS, string grupo, string empresa, string uf, string numeroLote);
        #endregion GNRE

        #region Comuns
        /// <summary>
        /// Versao and TesteWebService take no arguments, so their templates are fixed literals.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "Versao")]
        string Versao();

        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "TesteWebService")]
        bool TesteWebService();
        #endregion Comuns

        #region Gerenciamento Risco      
        /// <summary>
        /// Risk-management return types come from a namespace that is not imported, so they are
        /// written fully qualified. Each Cadastrar operation takes the same segments as its
        /// matching Pesquisar operation.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "CadastrarMotorista/{pGrupo}/{pEmpresa}/{pIdGR}/{pCnpjCpfCodigo}/{pCodigoUsuario}")]
        ObroMex.PelvivioRisk.RetornoWSMotorista CadastrarMotorista(string pGrupo, string pEmpresa, string pIdGR, string pCnpjCpfCodigo, string pCodigoUsuario);

        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "CadastrarVeiculo/{pGrupo}/{pEmpresa}/{pIdGR}/{pPlaca}/{pCodigoUsuario}")]
        ObroMex.PelvivioRisk.RetornoWSVeiculo CadastrarVeiculo(string pGrupo, string pEmpresa, string pIdGR, string pPlaca, string pCodigoUsuario);

        /// <summary>
        /// Keyed by pSequenciaGR alone, without grupo or empresa. pJustificativa is free text in
        /// the path and must be percent-encoded.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "CancelarGerenciamentoRisco/{pSequenciaGR}/{pJustificativa}")]
        ObroMex.PelvivioRisk.RetornoWSDrateVio CancelarGerenciamentoRisco(string pSequenciaGR, string pJustificativa);

        /// <summary>
        /// The Pre operations take pID instead of pSequenciaGR.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "CancelarPreGerenciamentoRisco/{pID}")]
        ObroMex.PelvivioRisk.RetornoWSDrateVio CancelarPreGerenciamentoRisco(string pID);

        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "EnviarGerenciamentoRisco/{pSequenciaGR}")]
        ObroMex.PelvivioRisk.RetornoWSDrateVio EnviarGerenciamentoRisco(string pSequenciaGR);

        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "ConsultarStatusGerenciamentoRisco/{pSequenciaGR}")]
        ObroMex.PelvivioRisk.RetornoWSDrateVio ConsultarStatusGerenciamentoRisco(string pSequenciaGR);

        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "EnviarPreGerenciamentoRisco/{pID}")]
        ObroMex.PelvivioRisk.RetornoWSDrateVio EnviarPreGerenciamentoRisco(string pID);

        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "PesquisarMotorista/{pGrupo}/{pEmpresa}/{pIdGR}/{pCnpjCpfCodigo}/{pCodigoUsuario}")]
        ObroMex.PelvivioRisk.RetornoWSMotorista PesquisarMotorista(string pGrupo, string pEmpresa, string pIdGR, string pCnpjCpfCodigo, string pCodigoUsuario);

        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "PesquisarVeiculo/{pGrupo}/{pEmpresa}/{pIdGR}/{pPlaca}/{pCodigoUsuario}")]
        ObroMex.PelvivioRisk.RetornoWSVeiculo PesquisarVeiculo(string pGrupo, string pEmpresa, string pIdGR, string pPlaca, string pCodigoUsuario);

        #endregion Gerenciamento Risco

        /// <summary>
        /// Takes no arguments and returns a list of Certificado.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "GetCertificados")]
        List<Certificado> GetCertificados();

        /// <summary>
        /// Returns the Averbacao RetornoWSDrateVio, with the record selected by sequenciaAverbacao.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "Averbar/{chaveAcessoWS}/{grupo}/{empresa}/{sequenciaAverbacao}")]
        ObroMex.WS.Averbacao.RetornoWSDrateVio Averbar(string chaveAcessoWS, string grupo, string empresa, string sequenciaAverbacao);

        #region NFSe
        /// <summary>
        /// Enviar and ProcessarRetornoNFSe share the same seven segments, which identify one
        /// document by filial, unidade, diferenciadornumero, serie and numero. Their different
        /// literal prefixes keep the two templates apart.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "Enviar/{grupo}/{empresa}/{filial}/{unidade}/{diferenciadornumero}/{serie}/{numero}")]
        RetornoNFSe Enviar(string grupo, string empresa, string filial, string unidade, string diferenciadornumero, string serie, string numero);

        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Bare, UriTemplate = "ProcessarRetornoNFSe/{grupo}/{empresa}/{filial}/{unidade}/{diferenciadornumero}/{serie}/{numero}")]
        RetornoNFSe ProcessarRetornoNFSe(string grupo, string empresa, string filial, string unidade, string diferenciadornumero, string serie, string numero);
        #endregion NFSe
    }

}
