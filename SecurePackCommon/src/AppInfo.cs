namespace SecurePackCommon
{
    /// <summary>
    /// Holds fixed product contact details shared by the desktop application and its tools.
    /// </summary>
    public class AppInfo
    {
        #region Public static properties

        public static string Email { get { return "helpdesk@vendor.example"; } }

        #endregion
    }
}
