// The wsdl.exe "Add Web Reference" proxy of SIM Consultas' SIMConsultasService service (third party, reached at empresa_configuracao.urlsimconsultas), with only the members its callers use.
namespace ObroMex.br.com.simconsultas.lb {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SIMConsultasServiceSoap", Namespace="http://tempuri.org/")]
    public partial class SIMConsultasService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public SIMConsultasService() {
            this.Url = global::ObroMex.Properties.Settings.Default.ObroMex_br_com_simconsultas_lb_SIMConsultasService;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ConsultaSincrona", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataReturn ConsultaSincrona(string chaveAcesso, string parse, string parametros) {
            object[] results = this.Invoke("ConsultaSincrona", new object[] {
                        chaveAcesso,
                        parse,
                        parametros});
            return ((DataReturn)(results[0]));
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class DataReturn {
        
        public bool HasError { get; set; }
        
        public int ErrorCode { get; set; }
        
        public string ErrorDesc { get; set; }
        
        public ParseDataRow[] Rows { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ParseDataRow {
        
        public ParseDataColumn[] Columns { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ParseDataColumn {
        
        public string Key { get; set; }
        
        public string Value { get; set; }
        
        public string Type { get; set; }
    }
}
