using AutorizovanaKonverze.Database;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace AutorizovanaKonverzeGUI.Controls
{
    /// <summary>
    /// Class for inofmation about logging into Czechpoint
    /// </summary>
    public partial class CzechpointLoginSettings : UserControl
    {
        /// <summary>
        /// User info (password and login for Czechpoint)
        /// </summary>
        private Uzivatel user;

        /// <summary>
        /// Constructor
        /// </summary>
        public CzechpointLoginSettings() : base()
        {
            InitializeComponent();
            
        }

        /// <summary>
        /// Getting user info from database and loading it into UI
        /// </summary>
        /// <param name="editedUserLogin"></param>
        public void SetUser(string editedUserLogin)
        {
            // SetUser must run before LoadUserInfo or SaveChanges, because both dereference user,
            // which stays null until this assignment.
            this.user = DatabaseOperation.GetUser(editedUserLogin);
            LoadUserInfo();

        }

        /// <summary>
        /// Loading user info in UI
        /// </summary>
        private void LoadUserInfo()
        {
            // Shows the stored password in a masked box, so whatever is in the database is loaded
            // back into the control unchanged.
            this.czechpointLoginTxt.Text = user.CzechpointLogin;
            this.czechpointPasswordTxt.Text = user.CzechpointHeslo;
        }

        /// <summary>
        /// Saving changes to database
        /// </summary>
        public void SaveChanges()
        {
            // Only user.Login is taken from the loaded record; login and password come from the
            // text boxes, and the user field is not updated.
            DatabaseOperation.SaveCzechpointSettings(user.Login, czechpointLoginTxt.Text, czechpointPasswordTxt.Text);
        }

        /// <summary>
        /// Returns Czechpoint login
        /// </summary>
        /// <returns></returns>
        public string GetCzechpointLogin()
        {
            return czechpointLoginTxt.Text;
        }

        /// <summary>
        /// Returns Czechpoint password
        /// </summary>
        /// <returns></returns>
        public string GetCzechpointPassword()
        {
            return czechpointPasswordTxt.Text;
        }
    }
}
