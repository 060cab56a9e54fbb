/*
 * Static facade that forwards each user-management call to the Users object in the global
 * configuration of the main form's singleton instance. It keeps no state of its own, so every read
 * and write goes to that shared object. Changes made here are visible to any other code that reads
 * the configuration, and each call requires the main form instance and its configuration to exist
 * already.
 */
using AutorizovanaKonverzeGlobals;

using SecurePackCommon;

namespace SecurePack.Logic
{
    public static class UsersOperations
    {
        public static int GetUserCount()
        {
            return SMainForm._Instance._ConfigGlobal.Users.UserCollection.Count;
        }

        public static User[] GetUsers()
        {
            return SMainForm._Instance._ConfigGlobal.Users.UserCollection.ToArray();
        }

        public static User[] GetUsers( bool ignore )
        {
            return SMainForm._Instance._ConfigGlobal.Users.UserCollection.ToArray();
        }

        public static bool UserExists( string login )
        {
            return SMainForm._Instance._ConfigGlobal.Users.UserExists( login );
        }

        public static void AddUser( User user )
        {
            SMainForm._Instance._ConfigGlobal.Users.AddUser( user );
        }

        public static void UpdateUser( User user )
        {
            SMainForm._Instance._ConfigGlobal.Users.UpdateUser( user );
        }

        public static User GetUser( string login )
        {
            return SMainForm._Instance._ConfigGlobal.Users.GetUser( login );
        }

        public static User FindUserByLogin( string login )
        {
            return SMainForm._Instance._ConfigGlobal.Users.FindUserByLogin( login );
        }

        public static User FindUserByGuid( string guid )
        {
            return SMainForm._Instance._ConfigGlobal.Users.FindUserByGuid( guid );
        }

        /// <summary>
        /// Returns the stored identifier string of the auto-login user, not a User object. It can
        /// be matched with FindUserByGuid.
        /// </summary>
        public static string GetAutoLoggingUserGuid()
        {
            return SMainForm._Instance._ConfigGlobal.Users.GetAutoLoggingUser();
        }

        public static void SetUsersAutoLogging( User user )
        {
            SMainForm._Instance._ConfigGlobal.Users.SetUsersAutoLogging( user );
        }

        public static void ClearUsersAutoLogging()
        {
            SMainForm._Instance._ConfigGlobal.Users.ClearUsersAutoLogging();
        }

        /// <summary>
        /// Writes straight to the shared configuration object; any persistence is left to that
        /// object.
        /// </summary>
        public static void SetLastLoggedUserLogin( string login )
        {
            SMainForm._Instance._ConfigGlobal.Users.LastLoggedUserLogin = login;
        }

        public static string GetLastLoggedUserLogin()
        {
            return SMainForm._Instance._ConfigGlobal.Users.LastLoggedUserLogin;
        }
    }
}
