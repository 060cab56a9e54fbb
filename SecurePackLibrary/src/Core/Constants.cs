namespace SecurePackLibrary.Core
{
    public static class Constants
    {
        /// <summary>
        /// User GUID that stands for "all users" in the book filters; no account has it.
        /// </summary>
        public const string ALLUSERSGUID = "00000000-0000-0000-0000-000000000000";
    }
}
