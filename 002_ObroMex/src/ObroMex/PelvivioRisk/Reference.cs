// The wsdl.exe "Add Web Reference" proxy of PelvivioRisk.asmx (the maker's EDIWS app, reached at the service parameter URLEDIWS), with only the members its callers use.
namespace ObroMex.PelvivioRisk {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PelvivioRiskSoap", Namespace="DrateVio")]
    public class PelvivioRisk : System.Web.Services.Protocols.SoapHttpClientProtocol {

        public PelvivioRisk() {
            this.Url = global::ObroMex.Properties.Settings.Default.ObroMex_PelvivioRisk_PelvivioRisk;
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/CadastrarMotorista", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSMotorista CadastrarMotorista(int pGrupo, int pEmpresa, int pIdGR, string pCnpjCpfCodigo, int pCodigoUsuario) {
            object[] results = this.Invoke("CadastrarMotorista", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGR,
                        pCnpjCpfCodigo,
                        pCodigoUsuario});
            return ((RetornoWSMotorista)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/CadastrarVeiculo", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSVeiculo CadastrarVeiculo(int pGrupo, int pEmpresa, int pIdGR, string pPlaca, int pCodigoUsuario) {
            object[] results = this.Invoke("CadastrarVeiculo", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGR,
                        pPlaca,
                        pCodigoUsuario});
            return ((RetornoWSVeiculo)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/CadastrarRota", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSRota CadastrarRota(int pGrupo, int pEmpresa, int pIdGR, int pTrajeto, int pCodigoUsuario) {
            object[] results = this.Invoke("CadastrarRota", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGR,
                        pTrajeto,
                        pCodigoUsuario});
            return ((RetornoWSRota)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/CancelarGerenciamentoRisco", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio CancelarGerenciamentoRisco(long pSequenciaGR, string pJustificativa) {
            object[] results = this.Invoke("CancelarGerenciamentoRisco", new object[] {
                        pSequenciaGR,
                        pJustificativa});
            return ((RetornoWSDrateVio)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/CancelarPreGerenciamentoRisco", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio CancelarPreGerenciamentoRisco(long pID) {
            object[] results = this.Invoke("CancelarPreGerenciamentoRisco", new object[] {
                        pID});
            return ((RetornoWSDrateVio)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/EnviarGerenciamentoRisco", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio EnviarGerenciamentoRisco(long pSequenciaGR) {
            object[] results = this.Invoke("EnviarGerenciamentoRisco", new object[] {
                        pSequenciaGR});
            return ((RetornoWSDrateVio)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ConsultarStatusGerenciamentoRisco", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio ConsultarStatusGerenciamentoRisco(long pSequenciaGR) {
            object[] results = this.Invoke("ConsultarStatusGerenciamentoRisco", new object[] {
                        pSequenciaGR});
            return ((RetornoWSDrateVio)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/EnviarPreGerenciamentoRisco", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSDrateVio EnviarPreGerenciamentoRisco(long pID) {
            object[] results = this.Invoke("EnviarPreGerenciamentoRisco", new object[] {
                        pID});
            return ((RetornoWSDrateVio)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/PesquisarMotorista", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSMotorista PesquisarMotorista(int pGrupo, int pEmpresa, int pIdGR, string pCnpjCpfCodigo, int pCodigoUsuario) {
            object[] results = this.Invoke("PesquisarMotorista", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGR,
                        pCnpjCpfCodigo,
                        pCodigoUsuario});
            return ((RetornoWSMotorista)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/PesquisarVeiculo", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSVeiculo PesquisarVeiculo(int pGrupo, int pEmpresa, int pIdGR, string pPlaca, int pCodigoUsuario) {
            object[] results = this.Invoke("PesquisarVeiculo", new object[] {
                        pGrupo,
                        pEmpresa,
                        pIdGR,
                        pPlaca,
                        pCodigoUsuario});
            return ((RetornoWSVeiculo)(results[0]));
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class RetornoWSMotorista {
        public SituacaoEnvio SituacaoEnvio { get; set; }

        public string Mensagem { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class RetornoWSVeiculo {
        public SituacaoEnvio SituacaoEnvio { get; set; }

        public string Mensagem { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class RetornoWSRota {
        public SituacaoEnvio SituacaoEnvio { get; set; }

        public string Mensagem { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class RetornoWSDrateVio {
        public SituacaoEnvio SituacaoEnvio { get; set; }

        public string Mensagem { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public enum SituacaoEnvio {
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
    }
}
