using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using SecurePackCommon.Logging;

namespace SecurePack
{
    /// <summary>
    /// The machine-wide configuration: the accounts, the auto-login account and the last login.
    /// Stored as XML at Paths.GlobalConfigDirAndFileName.
    /// </summary>
    public class ConfigGlobal
    {
        public UsersConfig Users = new UsersConfig();

        /// <summary>
        /// A missing file gives an empty configuration (first start).
        /// </summary>
        public static ConfigGlobal Load()
        {
            if (!File.Exists(Paths.GlobalConfigDirAndFileName))
                return new ConfigGlobal();

            using (FileStream fs = File.OpenRead(Paths.GlobalConfigDirAndFileName))
            {
                return (ConfigGlobal)new XmlSerializer(typeof(ConfigGlobal)).Deserialize(fs);
            }
        }

        /// <summary>
        /// False when the file could not be written; the error is logged and shown.
        /// </summary>
        public bool Save()
        {
            try
            {
                using (FileStream fs = File.Create(Paths.GlobalConfigDirAndFileName))
                {
                    new XmlSerializer(typeof(ConfigGlobal)).Serialize(fs, this);
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("Globální nastavení se nepodařilo uložit.", ex, true);
                return false;
            }
        }
    }

    public class UsersConfig
    {
        public List<User> UserCollection = new List<User>();
        public string AutoLoggingUserGuid;
        public string LastLoggedUserLogin;

        public bool UserExists(string login)
        {
            return FindUserByLogin(login) != null;
        }

        public void AddUser(User user)
        {
            UserCollection.Add(user);
        }

        public void UpdateUser(User user)
        {
            user.AccountLastUpdateDate = DateTime.Now;
            UserCollection[UserCollection.IndexOf(user)] = user;
        }

        public User GetUser(string login)
        {
            return FindUserByLogin(login);
        }

        public User FindUserByLogin(string login)
        {
            return UserCollection.Find(u => u.Login == login);
        }

        public User FindUserByGuid(string guid)
        {
            return UserCollection.Find(u => u.UserGuid == guid);
        }

        /// <summary>
        /// The guid of the account that logs in without the login dialog, or null.
        /// </summary>
        public string GetAutoLoggingUser()
        {
            return AutoLoggingUserGuid;
        }

        public void SetUsersAutoLogging(User user)
        {
            AutoLoggingUserGuid = user.UserGuid;
        }

        public void ClearUsersAutoLogging()
        {
            AutoLoggingUserGuid = null;
        }
    }
}
