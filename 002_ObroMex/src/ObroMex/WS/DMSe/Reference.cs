// The wsdl.exe "Add Web Reference" proxy of DMSe.asmx (the maker's EDIWS app, reached at the service parameter URLEDIWS), with only the members its callers use.
namespace ObroMex.WS.DMSe {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DMSeSoap", Namespace="DrateVio")]
    public class DMSe : System.Web.Services.Protocols.SoapHttpClientProtocol {

        public DMSe() {
            this.Url = global::ObroMex.Properties.Settings.Default.ObroMex_WS_DMSe_DMSe;
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/EnviarLoteDMSe", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDMSe EnviarLoteDMSe(string chaveAcessoWS, int pGrupo, int pEmpresa, string pUf, int pTipodocumento, long pNumerolote) {
            object[] results = this.Invoke("EnviarLoteDMSe", new object[] {
                        chaveAcessoWS,
                        pGrupo,
                        pEmpresa,
                        pUf,
                        pTipodocumento,
                        pNumerolote});
            return ((RetornoWSDMSe)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ConsultarCriticaLoteDMSe", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDMSe ConsultarCriticaLoteDMSe(string chaveAcessoWS, int pGrupo, int pEmpresa, string pUf, int pTipodocumento, long pNumerolote) {
            object[] results = this.Invoke("ConsultarCriticaLoteDMSe", new object[] {
                        chaveAcessoWS,
                        pGrupo,
                        pEmpresa,
                        pUf,
                        pTipodocumento,
                        pNumerolote});
            return ((RetornoWSDMSe)(results[0]));
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class RetornoWSDMSe {
        public SituacaoLoteDmse SituacaoLoteDmse { get; set; }

        public string Mensagem { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public enum SituacaoLoteDmse {
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
    }
}
