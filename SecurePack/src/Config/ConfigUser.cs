using System;
using System.IO;
using System.Xml.Serialization;
using SecurePack.Logic;
using SecurePackCommon.Logging;

namespace SecurePack
{
    /// <summary>
    /// One account's settings and window layout, stored as XML in that account's config folder
    /// (Paths.UserConfigDirAndFileName for the logged-in account).
    /// </summary>
    public class ConfigUser
    {
        public string UserGuid;
        public string UserLoginName;
        public bool InitialConfigSavedByUser;
        public Config Config = new Config();

        public int MainFormSplitterDistance = 200;
        public int MainFormWindowWidth;
        public int MainFormWindowHeight;
        public int MainFormWindowPositionX;
        public int MainFormWindowPositionY;
        public bool MainFormWindowMaximized;

        public SerializableDictionary<string, BandSettings> SignBandsSettings;
        public SerializableDictionary<string, BandSettings> VerificationBandsSettings;
        public SerializableDictionary<string, BandSettings> AuthorisedConversionELBandsSettings;
        public SerializableDictionary<string, BandSettings> AuthorisedConversionLEBandsSettings;

        public string ModuleSignWizardLastDirectory;
        public string ModuleVerificationWizardLastDirectory;
        public string ModuleConversionToPdfLastDirectory;
        public string ModuleSignGridContextMenuLastDirectory;
        public string ModuleCustomCertManagementGridContextMenuLastDirectory;

        /// <summary>
        /// The settings of the account with this guid; an account that has saved none gets the
        /// defaults.
        /// </summary>
        public static ConfigUser Load(string userGuid)
        {
            User user = UsersOperations.FindUserByGuid(userGuid);
            string fileName = GetFileName(user.Login);
            ConfigUser configUser = new ConfigUser();

            if (File.Exists(fileName))
            {
                using (FileStream fs = File.OpenRead(fileName))
                {
                    configUser = (ConfigUser)new XmlSerializer(typeof(ConfigUser)).Deserialize(fs);
                }
            }

            configUser.UserGuid = user.UserGuid;
            configUser.UserLoginName = user.Login;
            return configUser;
        }

        /// <summary>
        /// False when the file could not be written; the error is logged and shown.
        /// </summary>
        public bool Save()
        {
            try
            {
                using (FileStream fs = File.Create(GetFileName(UserLoginName)))
                {
                    new XmlSerializer(typeof(ConfigUser)).Serialize(fs, this);
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("Uživatelské nastavení se nepodařilo uložit.", ex, true);
                return false;
            }
        }

        /// <summary>
        /// A PDF convertor is available once one is chosen; whether it converts is known when it
        /// runs.
        /// </summary>
        public static bool IsConvertorAvailable(PDFConversionType conversionType)
        {
            return conversionType != PDFConversionType.None;
        }

        /// <summary>
        /// The config file of the given login, beside the logged-in account's (...\Users\login\Config).
        /// </summary>
        private static string GetFileName(string login)
        {
            string dir = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Paths.UserConfigDir)), login, "Config");
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, Paths.UserConfigFileName);
        }
    }
}
