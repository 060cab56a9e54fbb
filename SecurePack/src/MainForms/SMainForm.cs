using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DBLibrary;

namespace SecurePack
{
    /// <summary>
    /// Base of the main window: the running instance, the logged-in account and the loaded
    /// configurations. The window is published over IPC for later starts, so it lives as long as
    /// the process.
    /// </summary>
    public class SMainForm : Form
    {
        public static SMainForm _Instance;

        public User _LoggedUser { get; set; }
        /// <summary>
        /// The loaded settings of the logged-in account; setting them also applies their
        /// connection settings to the program's downloads.
        /// </summary>
        public ConfigUser _ConfigUser
        {
            get { return configUser; }
            set
            {
                configUser = value;
                configUser.Config.Connection.Apply();
            }
        }
        private ConfigUser configUser;
        public ConfigGlobal _ConfigGlobal { get; private set; }

        /// <summary>
        /// Files handed over from the shell (context menu, drag and drop) in this session.
        /// </summary>
        public List<string> ShellFilesList { get; set; } = new List<string>();

        protected void LoadGlobalConfig()
        {
            _ConfigGlobal = ConfigGlobal.Load();
        }

        protected void LoadUserConfig()
        {
            _ConfigUser = ConfigUser.Load(_LoggedUser.UserGuid);
        }

        /// <summary>
        /// Points |DataDirectory| at the database folder and creates the database there if it
        /// has none yet.
        /// </summary>
        protected void CheckDatabaseFile()
        {
            AppDomain.CurrentDomain.SetData("DataDirectory", Paths.GlobalDatabaseDir);
            SecurePackDataSet.CreateDatabase();
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
