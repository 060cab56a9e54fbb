using System;

namespace SecurePack
{
    /// <summary>
    /// An account of the program, kept in the global configuration. A new User gets a new guid.
    /// Two User objects are equal when their guids are.
    /// </summary>
    public class User
    {
        public enum UserRole
        {
            user = 0,
            bookAdministrator = 1,
            administrator = 2
        }

        public string UserGuid { get; set; } = Guid.NewGuid().ToString();
        public string Login { get; set; }
        public string FullName { get; set; }
        public string PasswordHash { get; set; }
        public string ForgottenPasswordHint { get; set; }
        public string Email { get; set; }
        public UserRole Role { get; set; }
        public bool IsBlocked { get; set; }
        public bool IsAuditor { get; set; }
        public bool AuthorisedConversionEL { get; set; }
        public bool AuthorisedConversionLE { get; set; }
        public DateTime AccountCreationDate { get; set; } = DateTime.Now;
        public DateTime AccountLastUpdateDate { get; set; } = DateTime.Now;

        public override bool Equals(object obj)
        {
            User user = obj as User;
            return user != null && user.UserGuid == UserGuid;
        }

        public override int GetHashCode()
        {
            return UserGuid.GetHashCode();
        }
    }
}
