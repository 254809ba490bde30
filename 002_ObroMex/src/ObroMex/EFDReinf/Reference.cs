// The wsdl.exe "Add Web Reference" proxy of EFDReinf.asmx (the maker's EDIWS app, reached at the service parameter URLEDIWS), with only the members its callers use.
namespace ObroMex.EFDReinf {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="EFDReinfSoap", Namespace="DrateVio")]
    public class EFDReinf : System.Web.Services.Protocols.SoapHttpClientProtocol {

        public EFDReinf() {
            this.Url = global::ObroMex.Properties.Settings.Default.ObroMex_EFDReinf_EFDReinf;
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ProcessaLoteReinf", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio ProcessaLoteReinf(string chaveAcessoWS, int grupo, int empresa, string uf, int tipoDocumento, long numeroLote, long codigoUsuario) {
            object[] results = this.Invoke("ProcessaLoteReinf", new object[] {
                        chaveAcessoWS,
                        grupo,
                        empresa,
                        uf,
                        tipoDocumento,
                        numeroLote,
                        codigoUsuario});
            return ((RetornoWSDrateVio)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ProcessaDeclaracaoReinf", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio ProcessaDeclaracaoReinf(string chaveAcessoWS, int grupo, int empresa, long idDeclaracao, long codigoUsuario) {
            object[] results = this.Invoke("ProcessaDeclaracaoReinf", new object[] {
                        chaveAcessoWS,
                        grupo,
                        empresa,
                        idDeclaracao,
                        codigoUsuario});
            return ((RetornoWSDrateVio)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ConsultaRetornoFechamento", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio ConsultaRetornoFechamento(string chaveAcessoWS, int grupo, int empresa, long idDeclaracao, long codigoUsuario) {
            object[] results = this.Invoke("ConsultaRetornoFechamento", new object[] {
                        chaveAcessoWS,
                        grupo,
                        empresa,
                        idDeclaracao,
                        codigoUsuario});
            return ((RetornoWSDrateVio)(results[0]));
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class RetornoWSDrateVio {
        public bool sucesso { get; set; }

        public string mensagem { get; set; }
    }
}
