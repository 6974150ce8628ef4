namespace Garratix.Properties {
    using System.Configuration;

    /// <summary>
    /// The addresses of the outside web services that the site calls (applicationSettings in Web.config).
    /// </summary>
    internal sealed partial class Settings : ApplicationSettingsBase {
        /// <summary>
        /// One instance is shared by all requests, and Synchronized makes access to it thread-safe.
        /// </summary>
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        /// <summary>
        /// The setting is application-scoped, so it has no setter and its value comes from
        /// applicationSettings. The default applies only when Web.config has no entry under this
        /// name. The indexer key must match the property name, or the lookup fails.
        /// </summary>
        [ApplicationScopedSetting]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("http://127.0.0.1/BellaVia/RequestService.svc")]
        public string Garratix_PWKaraBellaViaWService1_RequestService {
            get {
                return (string)this["Garratix_PWKaraBellaViaWService1_RequestService"];
            }
        }

        /// <summary>
        /// The same rules hold for the settings below.
        /// </summary>
        [ApplicationScopedSetting]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("http://127.0.0.1/BraleraMelvilor/WebService")]
        public string Garratix_BraleraMelvilorWservice_WebService {
            get {
                return (string)this["Garratix_BraleraMelvilorWservice_WebService"];
            }
        }

        [ApplicationScopedSetting]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("http://127.0.0.1/BraleraNiksan/WebService")]
        public string Garratix_BraleraNiksanWservice_WebService {
            get {
                return (string)this["Garratix_BraleraNiksanWservice_WebService"];
            }
        }

        [ApplicationScopedSetting]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("http://127.0.0.1/Mehrafraz/WebService.asmx")]
        public string Garratix_Mehrafraz_IWebService {
            get {
                return (string)this["Garratix_Mehrafraz_IWebService"];
            }
        }
    }
}
