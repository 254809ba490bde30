// The wsdl.exe "Add Web Reference" proxy of NFSe.asmx (the maker's EDIWS app, reached at the service parameter URLEDIWS), with only the members its callers use.
namespace ObroMex.WS.NFSe {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="NFSeSoap", Namespace="DrateVio")]
    public class NFSe : System.Web.Services.Protocols.SoapHttpClientProtocol {

        public NFSe() {
            this.Url = global::ObroMex.Properties.Settings.Default.ObroMex_WS_NFSe_NFSe;
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/Enviar", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoNFSe Enviar(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero) {
            object[] results = this.Invoke("Enviar", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorNumero,
                        pSerie,
                        pNumero});
            return ((RetornoNFSe)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ProcessarRetornoNFSe", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoNFSe ProcessarRetornoNFSe(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero) {
            object[] results = this.Invoke("ProcessarRetornoNFSe", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pUnidade,
                        pDiferenciadorNumero,
                        pSerie,
                        pNumero});
            return ((RetornoNFSe)(results[0]));
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class RetornoNFSe {
        public SituacaoProcessamento SituacaoProcessamento { get; set; }

        public SituacaoArquivo SituacaoNFSe { get; set; }

        public string Mensagem { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public enum SituacaoProcessamento {
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public enum SituacaoArquivo {
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
    }
}
