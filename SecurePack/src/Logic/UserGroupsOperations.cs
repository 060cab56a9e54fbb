#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DBSqlLibrary;
using DBSqlLibrary.DB;
using SecurePack;
using SecurePackCommon.Logging;

#endregion

namespace SecurePack.Logic
{
    public static class UserGroupsOperations
    {
        public static Dictionary<int, string> GetUserGroups(string ownerGuid)
        {
            List<UserGroup> allGroups = DBOperations.GetGroupsForUser(ownerGuid);
            Dictionary<int, string> userGroups = new Dictionary<int, string>();
            foreach (UserGroup g in allGroups)
            {
                // A duplicate group ID from the database would make Add throw.
                userGroups.Add(g.ID, g.Name);
            }
            return userGroups;
        }

        public static List<User> GetUsersInGroup(int groupId)
        {
            List<User> usersInGroup= new List<User>();
            foreach (DBSqlLibrary.DB.User u in DBOperations.GetUsersInGroup(groupId))
            {
                User uyp = new User();
                uyp.UserGuid = u.UserGuid;
                // The numeric role from the database is cast directly. Values outside
                // User.UserRole stay as unnamed enum values.
                uyp.Role = (User.UserRole)u.IdRole;
                uyp.FullName = u.FullName;
                uyp.Login = u.Login;
                uyp.PasswordHash = u.PasswordHash;
                uyp.ForgottenPasswordHint = u.ForgottenPasswordHint;
                uyp.AccountCreationDate = u.AccountCreatedDate;
                uyp.AccountLastUpdateDate = u.AccountLastUpdateDate;
                usersInGroup.Add(uyp);
            }
            return usersInGroup;
        }

        public static int? CreateGroup(string ownerGuid, string groupName)
        {
            // -1 is passed where UpdateGroup passes its own group ID, so here no existing group is
            // exempt from the name clash check. A clash returns null, and nothing is created.
            if (DBOperations.GroupExists(ownerGuid, groupName, -1))
                return null;
            return DBOperations.CreateGroup(ownerGuid, groupName);
        }

        public static void DeleteGroup(int groupId)
        {
            DBOperations.DeleteGroup(groupId);
        }

        /// <summary>
        /// Only the difference is sent: users to add and users to remove. Membership is matched
        /// through User.Equals via Contains.
        /// </summary>
        public static void SaveUsersToGroup(List<User> newUsers, int groupId)
        {

            List<User> oldUsers = GetUsersInGroup(groupId);
            List<string> newUsersNotInGroupUG = new List<string>();

            foreach (User newUser in newUsers)
            {
                if (!oldUsers.Contains(newUser))
                    newUsersNotInGroupUG.Add(newUser.UserGuid);
            }

            List<string> usersToLeaveGroupUG = new List<string>();
            foreach (User oldUser in oldUsers)
            {
                if (!newUsers.Contains(oldUser))
                    usersToLeaveGroupUG.Add(oldUser.UserGuid);
            }

            DBOperations.UpdateUsersInGroup(groupId, newUsersNotInGroupUG, usersToLeaveGroupUG);
        }

        public static bool UpdateGroup(string userGuid, int groupId, string newName)
        {
            // An empty name leaves the group as it is and still reports success. false means only
            // a name clash with another group of the same user.
            if (!String.IsNullOrEmpty(newName))
            {
                if (!DBOperations.GroupExists(userGuid, newName, groupId))
                {
                    DBOperations.UpdateGroup(groupId, newName);
                    return true; // se povedlo prejmenovat skupinu
                }
                return false; // existuje jina skupina s takovym nazvem
            }
            return true; // prazdny nazev neprejmenovava skupinu
        }
    }
}
