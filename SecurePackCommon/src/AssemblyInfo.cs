namespace SecurePackCommon
{
    using System.Reflection;
    using System.Text;

    public class AssemblyInfo
    {
        #region Public static functions

        public static string _ApplicationVersion
        {
            get
            {
                return Assembly.GetEntryAssembly().GetName().Version.ToString(fieldCount: 4);
            }
        }

        public static string _ApplicationVersionWithReleaseDate
        {
            get
            {
                StringBuilder result = new StringBuilder();
                const string appVersion = "2.0.51";
                result.Append(appVersion);
                result.Append(" (");
                result.Append(AppReleaseDate.ReleaseDate);
                result.Append(")");
                return result.ToString();
            }
        }
        #endregion
    }
}
