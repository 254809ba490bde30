// The wsdl.exe "Add Web Reference" proxy of DrateVioVirtual2.asmx (the maker's EDIWS app, reached at the service parameter URLEDIWS), with only the members its callers use.
namespace ObroMex.DrateVioVirtual2 {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DrateVioVirtual2Soap", Namespace="DrateVio")]
    public class DrateVioVirtual2 : System.Web.Services.Protocols.SoapHttpClientProtocol {

        public DrateVioVirtual2() {
            this.Url = global::ObroMex.Properties.Settings.Default.ObroMex_DrateVioVirtual2_DrateVioVirtual2;
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/CancelamentoDocumentoEletronico", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoDrateVioVirtual2Simples CancelamentoDocumentoEletronico(string chaveAcessoWS, int tipoDocumento, int grupo, int empresa, int filial, int unidade, string cnpjCpfCodigo, int diferenciadorNumero, int serie, int numeroSequencia, int codigoUsuario, string justificativa) {
            object[] results = this.Invoke("CancelamentoDocumentoEletronico", new object[] {
                        chaveAcessoWS,
                        tipoDocumento,
                        grupo,
                        empresa,
                        filial,
                        unidade,
                        cnpjCpfCodigo,
                        diferenciadorNumero,
                        serie,
                        numeroSequencia,
                        codigoUsuario,
                        justificativa});
            return ((RetornoDrateVioVirtual2Simples)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ConsultarDocumentoEletronico", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ConsultarDocumentoEletronico(string chaveAcessoWS, string chaveAcessoDocumento) {
            object[] results = this.Invoke("ConsultarDocumentoEletronico", new object[] {
                        chaveAcessoWS,
                        chaveAcessoDocumento});
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ConsultarDocumentoEletronicoTerceiro", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ConsultarDocumentoEletronicoTerceiro(string chaveAcessoWS, int grupo, int empresa, int filial, int unidade, string chaveAcessoDocumento) {
            object[] results = this.Invoke("ConsultarDocumentoEletronicoTerceiro", new object[] {
                        chaveAcessoWS,
                        grupo,
                        empresa,
                        filial,
                        unidade,
                        chaveAcessoDocumento});
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ConsultarNFeDestinatario", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoDrateVioVirtual2Simples ConsultarNFeDestinatario(int grupo, int empresa, int filial, int unidade) {
            object[] results = this.Invoke("ConsultarNFeDestinatario", new object[] {
                        grupo,
                        empresa,
                        filial,
                        unidade});
            return ((RetornoDrateVioVirtual2Simples)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ConsultarStatusServico", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoDrateVioVirtual2Simples ConsultarStatusServico(string chaveAcessoWS, int tipoDocumento, int grupo, int empresa, int filial, int unidade) {
            object[] results = this.Invoke("ConsultarStatusServico", new object[] {
                        chaveAcessoWS,
                        tipoDocumento,
                        grupo,
                        empresa,
                        filial,
                        unidade});
            return ((RetornoDrateVioVirtual2Simples)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ConsultarStatusServicoVirtualContigencia", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoDrateVioVirtual2Simples ConsultarStatusServicoVirtualContigencia(string chaveAcessoWS, int tipoDocumento, int grupo, int empresa, int filial, int unidade, string servicoVirtualContingencia) {
            object[] results = this.Invoke("ConsultarStatusServicoVirtualContigencia", new object[] {
                        chaveAcessoWS,
                        tipoDocumento,
                        grupo,
                        empresa,
                        filial,
                        unidade,
                        servicoVirtualContingencia});
            return ((RetornoDrateVioVirtual2Simples)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/DownloadNFeDestinatario", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoDrateVioVirtual2Simples DownloadNFeDestinatario(int grupo, int empresa, int filial, int usuarioMark) {
            object[] results = this.Invoke("DownloadNFeDestinatario", new object[] {
                        grupo,
                        empresa,
                        filial,
                        usuarioMark});
            return ((RetornoDrateVioVirtual2Simples)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/DownloadNFeDestinatarioSeq", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoDrateVioVirtual2Simples DownloadNFeDestinatarioSeq(int grupo, int empresa, int filial, int sequencia) {
            object[] results = this.Invoke("DownloadNFeDestinatarioSeq", new object[] {
                        grupo,
                        empresa,
                        filial,
                        sequencia});
            return ((RetornoDrateVioVirtual2Simples)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/DownloadNFeDistribuicaoDFe", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoDrateVioVirtual2Simples DownloadNFeDistribuicaoDFe(int grupo, int empresa, int filial, string chaveAcesso) {
            object[] results = this.Invoke("DownloadNFeDistribuicaoDFe", new object[] {
                        grupo,
                        empresa,
                        filial,
                        chaveAcesso});
            return ((RetornoDrateVioVirtual2Simples)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/EnviarEventoCCe", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoDrateVioVirtual2 EnviarEventoCCe(int grupo, int empresa, string uf, long numeroLote) {
            object[] results = this.Invoke("EnviarEventoCCe", new object[] {
                        grupo,
                        empresa,
                        uf,
                        numeroLote});
            return ((RetornoDrateVioVirtual2)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/EnviarLoteDocumentoEletronicoLote", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoDrateVioVirtual2 EnviarLoteDocumentoEletronicoLote(string chaveAcessoWS, int grupo, int empresa, string UF, int tipoDocumento, long numeroLote) {
            object[] results = this.Invoke("EnviarLoteDocumentoEletronicoLote", new object[] {
                        chaveAcessoWS,
                        grupo,
                        empresa,
                        UF,
                        tipoDocumento,
                        numeroLote});
            return ((RetornoDrateVioVirtual2)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ExportXml", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ExportXml(string chaveAcessoWS, int tipoDocumento, string chaveAcessoDocumento) {
            object[] results = this.Invoke("ExportXml", new object[] {
                        chaveAcessoWS,
                        tipoDocumento,
                        chaveAcessoDocumento});
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ExportXmlCancelamento", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ExportXmlCancelamento(string chaveAcessoWS, int tipoDocumento, string chaveAcessoDocumento) {
            object[] results = this.Invoke("ExportXmlCancelamento", new object[] {
                        chaveAcessoWS,
                        tipoDocumento,
                        chaveAcessoDocumento});
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ExportXmlDynamic", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ExportXmlDynamic(int finalidade, int tipoDocumento, int grupo, int empresa, int filial, int unidade, string cnpjCpfCodigo, string dtEmissao, int diferenciadorNumero, int serie, int numeroSequencia) {
            object[] results = this.Invoke("ExportXmlDynamic", new object[] {
                        finalidade,
                        tipoDocumento,
                        grupo,
                        empresa,
                        filial,
                        unidade,
                        cnpjCpfCodigo,
                        dtEmissao,
                        diferenciadorNumero,
                        serie,
                        numeroSequencia});
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/InutilizarDocumento", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoDrateVioVirtual2Simples InutilizarDocumento(string chaveAcessoWS, int tipoDocumento, string chaveAcesso, string justificativa) {
            object[] results = this.Invoke("InutilizarDocumento", new object[] {
                        chaveAcessoWS,
                        tipoDocumento,
                        chaveAcesso,
                        justificativa});
            return ((RetornoDrateVioVirtual2Simples)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/InutilizarFaixa", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoDrateVioVirtual2Simples InutilizarFaixa(string chaveAcessoWS, int tipoDocumento, int grupo, int empresa, int filial, int unidade, int serie, int codigoUsuario, int ano, int numeroInicial, int numeroFinal, string justificativa) {
            object[] results = this.Invoke("InutilizarFaixa", new object[] {
                        chaveAcessoWS,
                        tipoDocumento,
                        grupo,
                        empresa,
                        filial,
                        unidade,
                        serie,
                        codigoUsuario,
                        ano,
                        numeroInicial,
                        numeroFinal,
                        justificativa});
            return ((RetornoDrateVioVirtual2Simples)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/InutilizarLote", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoDrateVioVirtual2Simples[] InutilizarLote(string chaveAcessoWS, int tipoDocumento, int grupo, int empresa, string UF, long numeroLote, string justificativa) {
            object[] results = this.Invoke("InutilizarLote", new object[] {
                        chaveAcessoWS,
                        tipoDocumento,
                        grupo,
                        empresa,
                        UF,
                        numeroLote,
                        justificativa});
            return ((RetornoDrateVioVirtual2Simples[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/RetornoRecepcaoDocumentoEletronicoLote", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoDrateVioVirtual2 RetornoRecepcaoDocumentoEletronicoLote(string chaveAcessoWS, int tipoDocumento, int grupo, int empresa, int filial, int unidade, long numeroRecibo) {
            object[] results = this.Invoke("RetornoRecepcaoDocumentoEletronicoLote", new object[] {
                        chaveAcessoWS,
                        tipoDocumento,
                        grupo,
                        empresa,
                        filial,
                        unidade,
                        numeroRecibo});
            return ((RetornoDrateVioVirtual2)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/SincronizarDocumentoEletronico", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoDrateVioVirtual2Simples SincronizarDocumentoEletronico(string chaveAcessoWS, string chaveAcessoDocumento) {
            object[] results = this.Invoke("SincronizarDocumentoEletronico", new object[] {
                        chaveAcessoWS,
                        chaveAcessoDocumento});
            return ((RetornoDrateVioVirtual2Simples)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/SincronizarEventos", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoDrateVioVirtual2Simples SincronizarEventos(string chaveAcessoWS, string chaveAcessoDocumento) {
            object[] results = this.Invoke("SincronizarEventos", new object[] {
                        chaveAcessoWS,
                        chaveAcessoDocumento});
            return ((RetornoDrateVioVirtual2Simples)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/Versao", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Versao() {
            object[] results = this.Invoke("Versao", new object[0]);
            return ((string)(results[0]));
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class RetornoDrateVioVirtual2 {
        public SituacaoProcessamento SituacaoProcessamento { get; set; }

        public string Mensagem { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class RetornoDrateVioVirtual2Simples {
        public bool CodigoRetorno { get; set; }

        public string DescricaoRetorno { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public enum SituacaoProcessamento {
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,

        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
    }
}
