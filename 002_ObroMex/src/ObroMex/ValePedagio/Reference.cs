// The wsdl.exe "Add Web Reference" proxy of IntegracaoValePedagio.asmx (the maker's EDIWS app, reached at the service parameter URLEDIWS), with only the members its callers use.
namespace ObroMex.ValePedagio {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ValePedagioSoap", Namespace="DrateVio")]
    public partial class ValePedagio : System.Web.Services.Protocols.SoapHttpClientProtocol {

        public ValePedagio() {
            this.Url = global::ObroMex.Properties.Settings.Default.ObroMex_ValePedagio_ValePedagio;
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/Transmitir", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoValePedagio Transmitir(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia) {
            object[] results = this.Invoke("Transmitir", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorSequencia,
                        pSequencia});
            return ((RetornoValePedagio)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/Liberar", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoValePedagio Liberar(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia) {
            object[] results = this.Invoke("Liberar", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorSequencia,
                        pSequencia});
            return ((RetornoValePedagio)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/Sincronizar", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoValePedagio Sincronizar(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia) {
            object[] results = this.Invoke("Sincronizar", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorSequencia,
                        pSequencia});
            return ((RetornoValePedagio)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/Cancelar", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoValePedagio Cancelar(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia) {
            object[] results = this.Invoke("Cancelar", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorSequencia,
                        pSequencia});
            return ((RetornoValePedagio)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ImportarExtrato", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoValePedagio ImportarExtrato(int pGrupo, int pEmpresa) {
            object[] results = this.Invoke("ImportarExtrato", new object[] {
                        pGrupo,
                        pEmpresa});
            return ((RetornoValePedagio)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ImportarPracaPedagio", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoValePedagio ImportarPracaPedagio(int pGrupo, int pEmpresa) {
            object[] results = this.Invoke("ImportarPracaPedagio", new object[] {
                        pGrupo,
                        pEmpresa});
            return ((RetornoValePedagio)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ConsultarCartao", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoValePedagio ConsultarCartao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia) {
            object[] results = this.Invoke("ConsultarCartao", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorSequencia,
                        pSequencia});
            return ((RetornoValePedagio)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/IncluirAtualizarCartao", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoValePedagio IncluirAtualizarCartao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia) {
            object[] results = this.Invoke("IncluirAtualizarCartao", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorSequencia,
                        pSequencia});
            return ((RetornoValePedagio)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/BuscarValorValePedagio", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoValePedagio BuscarValorValePedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia) {
            object[] results = this.Invoke("BuscarValorValePedagio", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorSequencia,
                        pSequencia});
            return ((RetornoValePedagio)(results[0]));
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

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/PagarPedagio", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoValePedagio PagarPedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia) {
            object[] results = this.Invoke("PagarPedagio", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorSequencia,
                        pSequencia});
            return ((RetornoValePedagio)(results[0]));
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class RetornoValePedagio {
        public SituacaoEnvio SituacaoEnvio { get; set; }
        public string MensagemCompleta { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public enum SituacaoEnvio {
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class RetornoWSTag {
        public bool Erro { get; set; }
        public string MensagemCompleta { get; set; }
    }
}
