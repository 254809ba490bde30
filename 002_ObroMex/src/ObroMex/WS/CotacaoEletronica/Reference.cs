// The wsdl.exe "Add Web Reference" proxy of CotacaoEletronica.asmx (the maker's EDIWS app, reached at the service parameter URLEDIWS), with only the members its callers use.
namespace ObroMex.WS.CotacaoEletronica {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="CotacaoEletronicaSoap", Namespace="DrateVio")]
    public class CotacaoEletronica : System.Web.Services.Protocols.SoapHttpClientProtocol {

        public CotacaoEletronica() {
            this.Url = global::ObroMex.Properties.Settings.Default.ObroMex_WS_CotacaoEletronica_CotacaoEletronica;
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/EnviarCotacaoEletronica", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSCotacaoEletronico EnviarCotacaoEletronica(int pGrupo, int pEmpresa, long pIDCotacaoEletronica) {
            object[] results = this.Invoke("EnviarCotacaoEletronica", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIDCotacaoEletronica});
            return ((RetornoWSCotacaoEletronico)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ConsultarCotacaoEletronica", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSCotacaoEletronico ConsultarCotacaoEletronica(int pGrupo, int pEmpresa, long pIDCotacaoEletronica) {
            object[] results = this.Invoke("ConsultarCotacaoEletronica", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIDCotacaoEletronica});
            return ((RetornoWSCotacaoEletronico)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/AprovarCotacaoEletronica", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSCotacaoEletronico AprovarCotacaoEletronica(int pGrupo, int pEmpresa, long pIDCotacaoEletronica, long pIDPropostaCotacaoEletronica) {
            object[] results = this.Invoke("AprovarCotacaoEletronica", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIDCotacaoEletronica,
                        pIDPropostaCotacaoEletronica});
            return ((RetornoWSCotacaoEletronico)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/FecharCotacaoEletronica", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSCotacaoEletronico FecharCotacaoEletronica(int pGrupo, int pEmpresa, long pIDCotacaoEletronica) {
            object[] results = this.Invoke("FecharCotacaoEletronica", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIDCotacaoEletronica});
            return ((RetornoWSCotacaoEletronico)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/CadastrarAtualizarUsuarioPortal", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSUsuarioPortal CadastrarAtualizarUsuarioPortal(int pGrupo, int pEmpresa, long pIDUsuarioCompradorPortal) {
            object[] results = this.Invoke("CadastrarAtualizarUsuarioPortal", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIDUsuarioCompradorPortal});
            return ((RetornoWSUsuarioPortal)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/AtualizarPedidoParaEntregue", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSCotacaoEletronico AtualizarPedidoParaEntregue(int pGrupo, int pEmpresa, long pIDPropostaCotacaoEletronica) {
            object[] results = this.Invoke("AtualizarPedidoParaEntregue", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIDPropostaCotacaoEletronica});
            return ((RetornoWSCotacaoEletronico)(results[0]));
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class RetornoWSCotacaoEletronico {
        public SituacaoEnvio SituacaoEnvio { get; set; }

        public string Mensagem { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class RetornoWSUsuarioPortal {
        public SituacaoEnvio SituacaoEnvio { get; set; }

        public string Mensagem { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public enum SituacaoEnvio {
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
    }
}
