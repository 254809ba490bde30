// The wsdl.exe "Add Web Reference" proxy of NFSe.asmx (the maker's EDIWS app, reached at the service parameter
// URLEDIWS), with only the operations its callers use.
namespace BLL.NFSe {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="NFSeSoap", Namespace="DrateVio")]
    public partial class NFSe : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// The constructor sets only a local default endpoint; a call to any other server needs Url
        /// assigned after construction and before the call.
        /// </summary>
        public NFSe() {
            this.Url = "http://localhost/DrateVio/EDIWS/NFSe.asmx";
        }

        /// <summary>
        /// This is a document-literal wrapped call. Its return element is declared base64Binary, so
        /// the proxy decodes the reply into a byte array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/GerarDANFSe", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GerarDANFSe(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero) {
            // Invoke matches this array to the method's parameters by position, so the order
            // pGrupo through pNumero must stay in step with the signature.
            object[] results = this.Invoke("GerarDANFSe", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorNumero,
                        pSerie,
                        pNumero});
            // results[0] holds the return value. A SOAP fault surfaces as an exception from Invoke
            // instead of reaching this line.
            return ((byte[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/PegarXmlEnvioPrefeitura", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string PegarXmlEnvioPrefeitura(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero) {
            // Takes the same seven identifiers as GerarDANFSe, but the reply is deserialized as a
            // plain string rather than base64 bytes.
            object[] results = this.Invoke("PegarXmlEnvioPrefeitura", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorNumero,
                        pSerie,
                        pNumero});
            return ((string)(results[0]));
        }
    }
}
