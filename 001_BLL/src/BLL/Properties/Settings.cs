/*
 * Exposes one shared, thread-safe Settings instance. Its single application-scoped string holds
 * the PEF web service address, read from configuration with a built-in fallback.
 */
namespace BLL.Properties {

    // The application settings of BLL's web references (what the Settings designer generated): their default URLs.
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        /// <summary>
        /// Synchronized wraps the instance, so concurrent reads through Default share one locked
        /// object.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        /// <summary>
        /// Application scope means there is no setter; the value comes from the config file or,
        /// when that is absent, from the default attribute.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://ws.example/Trunk/Dratevio/EDIWS/PEF.asmx")]
        public string BLL_PEF_PEF {
            get {
                return ((string)(this["BLL_PEF_PEF"]));
            }
        }
    }
}
