// The wsdl.exe "Add Web Reference" proxy of Averbacao.asmx (the maker's EDIWS app, reached at the service parameter URLEDIWS), with only the members its callers use.
namespace ObroMex.WS.Averbacao {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AverbacaoSoap", Namespace="DrateVio")]
    public partial class Averbacao : System.Web.Services.Protocols.SoapHttpClientProtocol {

        public Averbacao() {
            this.Url = global::ObroMex.Properties.Settings.Default.ObroMex_WS_Averbacao_Averbacao;
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/Averbar", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio Averbar(string pChaveAcessoWS, int pGrupo, int pEmpresa, long pSequenciaAverbacao) {
            object[] results = this.Invoke("Averbar", new object[] {
                        pChaveAcessoWS,
                        pGrupo,
                        pEmpresa,
                        pSequenciaAverbacao});
            return ((RetornoWSDrateVio)(results[0]));
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class RetornoWSDrateVio {
        public SituacaoEnvio SituacaoEnvio { get; set; }
        public string MensagemCompleta { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public enum SituacaoEnvio {
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
    }
}
