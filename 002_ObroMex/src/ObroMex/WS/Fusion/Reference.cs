// The wsdl.exe "Add Web Reference" proxy of Fusion.asmx (the maker's EDIWS app, reached at the service parameter URLEDIWS), with only the members its callers use.
namespace ObroMex.WS.Fusion {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="FusionSoap", Namespace="DrateVio")]
    public class Fusion : System.Web.Services.Protocols.SoapHttpClientProtocol {

        public Fusion() {
            this.Url = global::ObroMex.Properties.Settings.Default.ObroMex_WS_Fusion_Fusion;
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/EnviarEntrega", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSEnviarEntrega EnviarEntrega(long pID) {
            object[] results = this.Invoke("EnviarEntrega", new object[] {
                        pID});
            return ((RetornoWSEnviarEntrega)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/EnviarCliente", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSEnviarCliente EnviarCliente(int pGrupo, int pEmpresa, string pCnpjCpfCodigo) {
            object[] results = this.Invoke("EnviarCliente", new object[] {
                        pGrupo,
                        pEmpresa,
                        pCnpjCpfCodigo});
            return ((RetornoWSEnviarCliente)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/EnviarMotorista", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSEnviarMotorista EnviarMotorista(int pGrupo, int pEmpresa, string pCnpjCpfCodigo) {
            object[] results = this.Invoke("EnviarMotorista", new object[] {
                        pGrupo,
                        pEmpresa,
                        pCnpjCpfCodigo});
            return ((RetornoWSEnviarMotorista)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/EnviarVeiculo", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSEnviarVeiculo EnviarVeiculo(int pGrupo, int pEmpresa, string pPlaca) {
            object[] results = this.Invoke("EnviarVeiculo", new object[] {
                        pGrupo,
                        pEmpresa,
                        pPlaca});
            return ((RetornoWSEnviarVeiculo)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/BuscarCargas", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSBuscarCargas BuscarCargas(int pGrupo, int pEmpresa) {
            object[] results = this.Invoke("BuscarCargas", new object[] {
                        pGrupo,
                        pEmpresa});
            return ((RetornoWSBuscarCargas)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("DrateVio/ConfirmarUtilizacaoCarga", RequestNamespace="DrateVio", ResponseNamespace="DrateVio", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetornoWSConfirmarUtilizacaoCarga ConfirmarUtilizacaoCarga(long pIDCarga) {
            object[] results = this.Invoke("ConfirmarUtilizacaoCarga", new object[] {
                        pIDCarga});
            return ((RetornoWSConfirmarUtilizacaoCarga)(results[0]));
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class RetornoWSEnviarEntrega {
        public bool erro { get; set; }

        public string mensagem { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class RetornoWSEnviarCliente {
        public bool erro { get; set; }

        public string mensagem { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class RetornoWSEnviarMotorista {
        public bool erro { get; set; }

        public string mensagem { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class RetornoWSEnviarVeiculo {
        public bool erro { get; set; }

        public string mensagem { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class RetornoWSBuscarCargas {
        public bool erro { get; set; }

        public string mensagem { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class RetornoWSConfirmarUtilizacaoCarga {
        public bool erro { get; set; }

        public string mensagem { get; set; }
    }
}
