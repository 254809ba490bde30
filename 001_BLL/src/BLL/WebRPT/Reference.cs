// The wsdl.exe "Add Web Reference" proxy of WebRPT.asmx (the maker's report server, reached at the service
// parameter URLWEBRPT), with only the members its callers use.
namespace BLL.WebRPT {

    [System.Web.Services.WebServiceBindingAttribute(Name="WebRPTSoap", Namespace="DrateVio")]
    public partial class WebRPT : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// The default endpoint is local; another report server has to be set through Url after
        /// construction and before GerarPDF.
        /// </summary>
        public WebRPT() {
            this.Url = "http://localhost/DrateVio/WebRPT/WebRPT.asmx";
        }

        /// <summary>
        /// In this wrapped document-literal call, the single solicitacao object becomes a child of
        /// a GerarPDF element in the DrateVio namespace. The SOAP action must match the server's
        /// exactly.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/GerarPDF", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetSolicImp GerarPDF(SolicImp solicitacao) {
            object[] results = this.Invoke("GerarPDF", new object[] {
                        solicitacao});
            // The first result element is the deserialized RetSolicImp.
            return ((RetSolicImp)(results[0]));
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class SolicImp {
        /// <summary>
        /// XmlSerializer names each element after its property, so renaming any property in these
        /// types changes the XML the server receives.
        /// </summary>
        public string versao { get; set; }
        public Rpt[] RPT { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class Rpt {
        public string nome { get; set; }
        /// <summary>
        /// The file is sent as base64 text inside the XML, so its whole content travels in the
        /// request body.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] arquivoRPT { get; set; }
        public string caminhoRPT { get; set; }
        /// <summary>
        /// The database connection settings travel in the request itself, one set per Rpt.
        /// </summary>
        public ConexaoBD conexaoBD { get; set; }
        /// <summary>
        /// One entry per nomePDF, each with its own paramList.
        /// </summary>
        public ImpItem[] impList { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class ConexaoBD {
        public string servidor { get; set; }
        public string porta { get; set; }
        public string banco { get; set; }
        public string usuario { get; set; }
        public string senha { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class ImpItem {
        public string nomePDF { get; set; }
        public Param[] paramList { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class Param {
        public string nome { get; set; }
        /// <summary>
        /// Parameter values travel as text, whatever type they have on the server side.
        /// </summary>
        public string value { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class RetSolicImp {
        /// <summary>
        /// Enum values are serialized by member name, so the names in SituacaoProcessamento must
        /// match the text the server sends.
        /// </summary>
        public Enum.SituacaoProcessamento situacaoProcessamento { get; set; }
        /// <summary>
        /// Keep this property name exactly as written, because it is the XML element name.
        /// </summary>
        public string mensagemRespota { get; set; }
        public RetImpItem[] retImpList { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class RetImpItem {
        /// <summary>
        /// Decoded from base64 into the bytes of each generated item.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] arquivoGerado { get; set; }
        public int quantidadeRegistro { get; set; }
    }
}

namespace BLL.WebRPT.Enum {

    /// <summary>
    /// XmlTypeAttribute places the enum in the DrateVio namespace. Its members are matched by name,
    /// so renaming or removing one breaks deserialization of replies that use it.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public enum SituacaoProcessamento {
        Sucesso,
        Erro,
        UmOuMaisDocumentosComErro,
    }
}
