// The wsdl.exe "Add Web Reference" proxy of Interno.asmx (the maker's EDIWS app, reached at the service parameter URLEDIWS), with only the members its callers use.
namespace ObroMex.Interno {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="InternoSoap", Namespace="DrateVio")]
    public partial class Interno : System.Web.Services.Protocols.SoapHttpClientProtocol {

        public Interno() {
            this.Url = global::ObroMex.Properties.Settings.Default.ObroMex_Interno_Interno;
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/GetCertificados", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Certificado[] GetCertificados() {
            object[] results = this.Invoke("GetCertificados", new object[0]);
            return ((Certificado[])(results[0]));
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class Certificado {
    }
}
