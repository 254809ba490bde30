// The client half of the wsdl.exe "Add Web Reference" proxy of Sascar's SasIntegraWS (its data classes stand in
// the two Reference.cs files), with only the operations and types its callers use.
namespace BLL.WS.Sascar {
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SasIntegraWSServiceSoapBinding", Namespace="http://webservice.web.integracao.sascar.com.br/")]
    public partial class SasIntegraWSService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// The constructor sets a fixed default endpoint. Invoke posts to whatever Url holds at
        /// call time, so callers assign Url afterwards to reach the real service.
        /// </summary>
        public SasIntegraWSService() {
            this.Url = "http://localhost/SasIntegra/SasIntegraWSService";
        }

        /// <summary>
        /// Document/literal wrapped style with an empty SOAPAction: the parameters go inside an
        /// element named after the operation in the service namespace, and each child element is
        /// unqualified.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://webservice.web.integracao.sascar.com.br/", ResponseNamespace="http://webservice.web.integracao.sascar.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public macroTd50Tmcd[] obterMacroTd50Tmcd([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string usuario, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string senha, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] tipoTeclado tipoTeclado, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool somenteAtivas) {
            // Invoke sends the arguments in this order, which must match the declared parameter
            // order, and blocks until the response arrives or a SOAP fault raises SoapException.
            object[] results = this.Invoke("obterMacroTd50Tmcd", new object[] {
                        usuario,
                        senha,
                        tipoTeclado,
                        somenteAtivas});
            // Index 0 is the unqualified return element; the cast yields null when results[0] is
            // null.
            return ((macroTd50Tmcd[])(results[0]));
        }

        /// <summary>
        /// Sends the current and new credentials in one call and returns the service's text reply
        /// unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://webservice.web.integracao.sascar.com.br/", ResponseNamespace="http://webservice.web.integracao.sascar.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string atualizarSenha([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string usuario, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string senha, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string novaSenha) {
            object[] results = this.Invoke("atualizarSenha", new object[] {
                        usuario,
                        senha,
                        novaSenha});
            return ((string)(results[0]));
        }
    }

    /// <summary>
    /// Values are serialized by member name, so renaming teclado50 or teclado100 changes the XML
    /// text sent.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservice.web.integracao.sascar.com.br/")]
    public enum tipoTeclado {
        teclado50,
        teclado100,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservice.web.integracao.sascar.com.br/")]
    public partial class macroTd50Tmcd {
        /// <summary>
        /// Element names must match the service's field names; since idMacroTd50Tmcd is a
        /// non-nullable int, a missing element deserializes as 0.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int idMacroTd50Tmcd { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string nome { get; set; }
    }
}
