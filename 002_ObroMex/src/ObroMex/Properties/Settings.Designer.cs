namespace ObroMex.Properties {
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.9.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://lb.simconsultas.com.br/webservice/service.asmx")]
        public string ObroMex_br_com_simconsultas_lb_SIMConsultasService {
            get {
                return ((string)(this["ObroMex_br_com_simconsultas_lb_SIMConsultasService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:53169/EFDReinf.asmx")]
        public string ObroMex_EFDReinf_EFDReinf {
            get {
                return ((string)(this["ObroMex_EFDReinf_EFDReinf"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.example/Trunk/Dratevio/EDIWS/PEF.asmx")]
        public string ObroMex_PEFWS_PEF {
            get {
                return ((string)(this["ObroMex_PEFWS_PEF"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/Dratevio/EDIWS/DrateVioVirtual2.asmx")]
        public string ObroMex_DrateVioVirtual2_DrateVioVirtual2 {
            get {
                return ((string)(this["ObroMex_DrateVioVirtual2_DrateVioVirtual2"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://lb.simconsultas.com.br/wsnfe/service.asmx")]
        public string ObroMex_SIMConsultasNFeService_SIMConsultasNFeService {
            get {
                return ((string)(this["ObroMex_SIMConsultasNFeService_SIMConsultasNFeService"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/Dratevio/EDIWS/PelvivioRisk.asmx")]
        public string ObroMex_PelvivioRisk_PelvivioRisk {
            get {
                return ((string)(this["ObroMex_PelvivioRisk_PelvivioRisk"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/Dratevio/EDIWS/Interno.asmx")]
        public string ObroMex_Interno_Interno {
            get {
                return ((string)(this["ObroMex_Interno_Interno"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:53169/SimConsulta.asmx")]
        public string ObroMex_WS_SimConsulta_SimConsulta {
            get {
                return ((string)(this["ObroMex_WS_SimConsulta_SimConsulta"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.example/Trunk/Dratevio/EDIWS/IntegracaoValePedagio.asmx")]
        public string ObroMex_ValePedagio_ValePedagio {
            get {
                return ((string)(this["ObroMex_ValePedagio_ValePedagio"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/Dratevio/EDIWS/Gnre.asmx")]
        public string ObroMex_GNRE_Gnre {
            get {
                return ((string)(this["ObroMex_GNRE_Gnre"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:53169/Averbacao.asmx")]
        public string ObroMex_WS_Averbacao_Averbacao {
            get {
                return ((string)(this["ObroMex_WS_Averbacao_Averbacao"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:53169/NFSe.asmx")]
        public string ObroMex_WS_NFSe_NFSe {
            get {
                return ((string)(this["ObroMex_WS_NFSe_NFSe"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/DrateVio/EDIWS/CotacaoEletronica.asmx")]
        public string ObroMex_WS_CotacaoEletronica_CotacaoEletronica {
            get {
                return ((string)(this["ObroMex_WS_CotacaoEletronica_CotacaoEletronica"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/DrateVio/EDIWS/DMSe.asmx")]
        public string ObroMex_DMSe_DMSe {
            get {
                return ((string)(this["ObroMex_DMSe_DMSe"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/DrateVio/EDIWS/DMSe.asmx")]
        public string ObroMex_WS_DMSe_DMSe {
            get {
                return ((string)(this["ObroMex_WS_DMSe_DMSe"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.example/Dratevio/EDIWS/Fusion.asmx")]
        public string ObroMex_WS_Fusion_Fusion {
            get {
                return ((string)(this["ObroMex_WS_Fusion_Fusion"]));
            }
        }
    }
}
