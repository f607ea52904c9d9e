namespace AltaZo.Properties
{
    /// <summary>
    /// Podesavanja biblioteke: adresa web servisa albeno.wpos.server (WebReference1), koja se moze
    /// promeniti u konfiguraciji programa (applicationSettings, sekcija AltaZo.Properties.Settings).
    /// </summary>
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// The single shared instance is wrapped by Synchronized, so access from several threads
        /// goes through one lock.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/albeno.wpos.server/service.asmx")]
        public string AltaZo_WebReference1_Service
        {
            // The setting is application-scoped and has no setter. It changes only through the
            // configuration file, and the default attribute applies when the file has no entry.
            get { return ((string)(this["AltaZo_WebReference1_Service"])); }
        }
    }
}
