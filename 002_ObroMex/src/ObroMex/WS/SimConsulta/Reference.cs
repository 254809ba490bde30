// The wsdl.exe "Add Web Reference" proxy of SimConsulta.asmx (the maker's EDIWS app, reached at the service parameter URLEDIWS), with only the members its callers use.
namespace ObroMex.WS.SimConsulta {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SimConsultaSoap", Namespace="DrateVio")]
    public partial class SimConsulta : System.Web.Services.Protocols.SoapHttpClientProtocol {

        public SimConsulta() {
            this.Url = global::ObroMex.Properties.Settings.Default.ObroMex_WS_SimConsulta_SimConsulta;
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ConsultaSimNFeCompleta", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSSimConsulta ConsultaSimNFeCompleta(int pGrupo, int pEmpresa, int pFilial, string pChaveAcesso, bool pForcarDownload) {
            object[] results = this.Invoke("ConsultaSimNFeCompleta", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pChaveAcesso,
                        pForcarDownload});
            return ((RetornoWSSimConsulta)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ConsultaSimNFeResumida", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSSimConsulta ConsultaSimNFeResumida(int pGrupo, int pEmpresa, int pFilial, string pChaveAcesso) {
            object[] results = this.Invoke("ConsultaSimNFeResumida", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pChaveAcesso});
            return ((RetornoWSSimConsulta)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ConsultaSimSeguroDesemprego", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSSimConsulta ConsultaSimSeguroDesemprego(int pGrupo, int pEmpresa, int pFilial, string pPIS) {
            object[] results = this.Invoke("ConsultaSimSeguroDesemprego", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pPIS});
            return ((RetornoWSSimConsulta)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ConsultaSimSeguroDesempregoCPF", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSSimConsulta ConsultaSimSeguroDesempregoCPF(int pGrupo, int pEmpresa, int pFilial, string pCPF) {
            object[] results = this.Invoke("ConsultaSimSeguroDesempregoCPF", new object[] {
                        pGrupo,
                        pEmpresa,
                        pFilial,
                        pCPF});
            return ((RetornoWSSimConsulta)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ConsultaANTT", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSSimConsulta ConsultaANTT(int pGrupo, int pEmpresa, string pCnpjCpf) {
            object[] results = this.Invoke("ConsultaANTT", new object[] {
                        pGrupo,
                        pEmpresa,
                        pCnpjCpf});
            return ((RetornoWSSimConsulta)(results[0]));
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class RetornoWSSimConsulta {
        public bool erro { get; set; }
        public string mensagem { get; set; }
    }
}
