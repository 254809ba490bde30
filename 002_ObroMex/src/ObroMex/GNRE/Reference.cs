// The wsdl.exe "Add Web Reference" proxy of Gnre.asmx (the maker's EDIWS app, reached at the service parameter URLEDIWS), with only the members its callers use.
namespace ObroMex.GNRE {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="GnreSoap", Namespace="DrateVio")]
    public partial class Gnre : System.Web.Services.Protocols.SoapHttpClientProtocol {

        public Gnre() {
            this.Url = global::ObroMex.Properties.Settings.Default.ObroMex_GNRE_Gnre;
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ProcessarLoteGNRE", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio ProcessarLoteGNRE(string pChaveAcessoWS, int pGrupo, int pEmpresa, string pUF, long pNumeroLote) {
            object[] results = this.Invoke("ProcessarLoteGNRE", new object[] {
                        pChaveAcessoWS,
                        pGrupo,
                        pEmpresa,
                        pUF,
                        pNumeroLote});
            return ((RetornoWSDrateVio)(results[0]));
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class RetornoWSDrateVio {
        // what the SolreZo client reads of the answer; names as the EFD-Reinf lot answer (guess: no WSDL in the repo)
        public bool sucesso { get; set; }

        public string mensagem { get; set; }
    }
}
