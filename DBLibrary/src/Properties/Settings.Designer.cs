namespace DBLibrary.Properties
{
    /// <summary>
    /// The connection string of the table adapters and of UpdateDatabase; the exe's config may
    /// override it under DBLibrary.Properties.Settings.SecurePackDBConnectionString.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=|DataDirectory|/SecurePackDB.mdb")]
        public string SecurePackDBConnectionString
        {
            get { return ((string)(this["SecurePackDBConnectionString"])); }
        }
    }
}
