namespace AutorizovanaKonverze.Global
{
    /// <summary>
    /// Login of the current user for the whole process; null until SetLoggedUser is called.
    /// </summary>
    public static class LoggedUser
    {
        private static string _login = null;

        public static void SetLoggedUser(string login)
        {
            _login = login;
        }

        public static string GetLogin()
        {
            return _login;
        }
    }
}
