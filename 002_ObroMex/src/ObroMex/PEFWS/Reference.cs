// The wsdl.exe "Add Web Reference" proxy of PEF.asmx (the maker's EDIWS app, reached at the service parameter URLEDIWS), with only the members its callers use.
namespace ObroMex.PEFWS {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PEFSoap", Namespace="DrateVio")]
    public partial class PEF : System.Web.Services.Protocols.SoapHttpClientProtocol {

        public PEF() {
            this.Url = global::ObroMex.Properties.Settings.Default.ObroMex_PEFWS_PEF;
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/EnviarContratoFrete", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio EnviarContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF) {
            object[] results = this.Invoke("EnviarContratoFrete", new object[] {
                        pGrupo,
                        pEmpresa,
                        pSequenciaPEF});
            return ((RetornoWSDrateVio)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/EnviarPagamentoAvulso", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio EnviarPagamentoAvulso(int pGrupo, int pEmpresa, long pSequenciaPEF) {
            object[] results = this.Invoke("EnviarPagamentoAvulso", new object[] {
                        pGrupo,
                        pEmpresa,
                        pSequenciaPEF});
            return ((RetornoWSDrateVio)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/EnviarContratosFretePendentes", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio[] EnviarContratosFretePendentes(int pGrupo, int pEmpresa, int pUsuarioEmissor) {
            object[] results = this.Invoke("EnviarContratosFretePendentes", new object[] {
                        pGrupo,
                        pEmpresa,
                        pUsuarioEmissor});
            return ((RetornoWSDrateVio[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/CancelarContratoFrete", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio CancelarContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF, string pMotivoCancelamento) {
            object[] results = this.Invoke("CancelarContratoFrete", new object[] {
                        pGrupo,
                        pEmpresa,
                        pSequenciaPEF,
                        pMotivoCancelamento});
            return ((RetornoWSDrateVio)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ConsultarContratoFrete", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio ConsultarContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF) {
            object[] results = this.Invoke("ConsultarContratoFrete", new object[] {
                        pGrupo,
                        pEmpresa,
                        pSequenciaPEF});
            return ((RetornoWSDrateVio)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/AtualizarContratoFrete", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio AtualizarContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF) {
            object[] results = this.Invoke("AtualizarContratoFrete", new object[] {
                        pGrupo,
                        pEmpresa,
                        pSequenciaPEF});
            return ((RetornoWSDrateVio)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/EncerrarContratoFrete", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio EncerrarContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF) {
            object[] results = this.Invoke("EncerrarContratoFrete", new object[] {
                        pGrupo,
                        pEmpresa,
                        pSequenciaPEF});
            return ((RetornoWSDrateVio)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/RetificarContratoFrete", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio RetificarContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF) {
            object[] results = this.Invoke("RetificarContratoFrete", new object[] {
                        pGrupo,
                        pEmpresa,
                        pSequenciaPEF});
            return ((RetornoWSDrateVio)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/AlterarValoresContratoFrete", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio AlterarValoresContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF) {
            object[] results = this.Invoke("AlterarValoresContratoFrete", new object[] {
                        pGrupo,
                        pEmpresa,
                        pSequenciaPEF});
            return ((RetornoWSDrateVio)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ContratoFretePDF", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio ContratoFretePDF(int pGrupo, int pEmpresa, long pSequenciaPEF, string pDocumentoViagem) {
            object[] results = this.Invoke("ContratoFretePDF", new object[] {
                        pGrupo,
                        pEmpresa,
                        pSequenciaPEF,
                        pDocumentoViagem});
            return ((RetornoWSDrateVio)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/AlterarSituacaoParcela", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio AlterarSituacaoParcela(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia, int pSituacaoParcela) {
            object[] results = this.Invoke("AlterarSituacaoParcela", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pSequencia,
                        pSituacaoParcela});
            return ((RetornoWSDrateVio)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/PagarParcela", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio PagarParcela(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia) {
            object[] results = this.Invoke("PagarParcela", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pSequencia});
            return ((RetornoWSDrateVio)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/PagarParcelasMarcadas", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio[] PagarParcelasMarcadas(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pUsuarioMark) {
            object[] results = this.Invoke("PagarParcelasMarcadas", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pUsuarioMark});
            return ((RetornoWSDrateVio[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ConsultarSituacaoParcela", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio ConsultarSituacaoParcela(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia) {
            object[] results = this.Invoke("ConsultarSituacaoParcela", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pSequencia});
            return ((RetornoWSDrateVio)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/AtualizarSituacaoParcela", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio AtualizarSituacaoParcela(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia) {
            object[] results = this.Invoke("AtualizarSituacaoParcela", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pSequencia});
            return ((RetornoWSDrateVio)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/AtualizarSituacaoParacelasEmProcessamento", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio[] AtualizarSituacaoParacelasEmProcessamento(int pGrupo, int pEmpresa, int pFilial, int pUnidade) {
            object[] results = this.Invoke("AtualizarSituacaoParacelasEmProcessamento", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade});
            return ((RetornoWSDrateVio[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/BuscarValorValePedagio", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSRoterizacao BuscarValorValePedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCategoriaVeiculo, int pTrajeto, int pIdaVolta, string pCaminho, int pAdministradora) {
            object[] results = this.Invoke("BuscarValorValePedagio", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pCategoriaVeiculo,
                        pTrajeto,
                        pIdaVolta,
                        pCaminho,
                        pAdministradora});
            return ((RetornoWSRoterizacao)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/IncluirRota", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSRoterizacao IncluirRota(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pTrajeto, int pAdministradora) {
            object[] results = this.Invoke("IncluirRota", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pTrajeto,
                        pAdministradora});
            return ((RetornoWSRoterizacao)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ConsultarTagPedagio", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSTag ConsultarTagPedagio(int pGrupo, int pEmpresa, string pNumeroTag, string pPlaca, string pCodigoCadastroFavorecido, int pAdministradora) {
            object[] results = this.Invoke("ConsultarTagPedagio", new object[] {
                        pGrupo,
                        pEmpresa,
                        pNumeroTag,
                        pPlaca,
                        pCodigoCadastroFavorecido,
                        pAdministradora});
            return ((RetornoWSTag)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/IncluirAdesaoTagPedagio", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSTag IncluirAdesaoTagPedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCodigoCadastroFavorecido, string pPlaca, string pCategoriaVeiculo, string pNumeroTAG, int pAdministradora) {
            object[] results = this.Invoke("IncluirAdesaoTagPedagio", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pCodigoCadastroFavorecido,
                        pPlaca,
                        pCategoriaVeiculo,
                        pNumeroTAG,
                        pAdministradora});
            return ((RetornoWSTag)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ConsultarRNTRC", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSRoterizacao ConsultarRNTRC(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCodigoCadastro, int pAdministradora) {
            object[] results = this.Invoke("ConsultarRNTRC", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pCodigoCadastro,
                        pAdministradora});
            return ((RetornoWSRoterizacao)(results[0]));
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class RetornoWSDrateVio {
        public bool Sucesso { get; set; }
        public SituacaoEnvio SituacaoEnvio { get; set; }
        public string MensagemCompleta { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public enum SituacaoEnvio {
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class RetornoWSRoterizacao {
        // what the SolreZo client reads of the answer; names as IntegracaoValePedagio's RetornoWSTag (guess: no WSDL in the repo)
        public bool Erro { get; set; }

        public string MensagemCompleta { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class RetornoWSTag {
        // as IntegracaoValePedagio's RetornoWSTag
        public bool Erro { get; set; }

        public string MensagemCompleta { get; set; }
    }
}
