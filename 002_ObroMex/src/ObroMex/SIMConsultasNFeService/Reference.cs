// The wsdl.exe "Add Web Reference" proxy of SIM Consultas' SIMConsultasNFeService service (third party, reached at empresa_configuracao.urlsimconsultas), with only the members its callers use.
namespace ObroMex.SIMConsultasNFeService {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SIMConsultasNFeServiceSoap", Namespace="http://tempuri.org/")]
    public partial class SIMConsultasNFeService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public SIMConsultasNFeService() {
            this.Url = global::ObroMex.Properties.Settings.Default.ObroMex_SIMConsultasNFeService_SIMConsultasNFeService;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetNfe310", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetNfe310(string chaveAcesso, string chaveNfe) {
            object[] results = this.Invoke("GetNfe310", new object[] {
                        chaveAcesso,
                        chaveNfe});
            return ((System.Xml.XmlNode)(results[0]));
        }
    }
}
