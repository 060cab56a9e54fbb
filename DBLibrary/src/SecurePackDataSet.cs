using System.IO;
using Mono.Data.Sqlite;

namespace DBLibrary
{
    public partial class SecurePackDataSet
    {
        /// <summary>
        /// Creates the database file the adapters connect to (|DataDirectory| as the AppDomain names it)
        /// with the tables it lacks; a database that has them is left as it is.
        /// </summary>
        public static void CreateDatabase()
        {
            using (StreamReader ddl = new StreamReader(typeof(SecurePackDataSet).Assembly.GetManifestResourceStream("DBLibrary.SecurePackDB.sql")))
            using (SqliteConnection conn = new SqliteConnection(Properties.Settings.Default.SecurePackDBConnectionString))
            {
                conn.Open();
                new SqliteCommand(ddl.ReadToEnd(), conn).ExecuteNonQuery();
            }
        }
    }
}
