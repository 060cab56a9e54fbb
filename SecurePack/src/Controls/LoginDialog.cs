/*
 * Implements a modal login dialog that checks the entered name and password against the stored
 * account and closes with OK on success. On load it prefills the last logged-in name. When no
 * users exist, it starts a timer whose tick opens the new-account wizard, and cancelling that
 * wizard exits the process. Closing without a successful login asks whether to quit and can cancel
 * the close. Help is requested through an event, and the forgotten-password hint is shown in a
 * message box.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

using SecurePack;
using SecurePack.Logic;

using Infragistics.Win;

namespace SecurePack.Controls
{
	/// <summary>
	/// Przywołuje okno logowania w programie. Po prawidłowym zalogowaniu przekazuje aktualizacja informacji 
	/// o zalogowanym użytkowniku
	/// </summary>
	public partial class LoginDialog : SForm
    {
        private Dictionary<int, string> m_Accounts = new Dictionary<int, string>();

		/// <summary>
		/// Holds the authenticated user, exposed through UserToLog; it stays null until Login
		/// succeeds.
		/// </summary>
		private User userToLog = null;

        /// <summary>
        /// Raised only from the help picture click via OnShowHelpRequest; with no subscribers the
        /// click does nothing.
        /// </summary>
        public event EventHandler<EventArgs> ShowHelpRequest;
        protected virtual void OnShowHelpRequest(object sender, EventArgs e)
        {
            if (ShowHelpRequest != null)
            {
                ShowHelpRequest(sender, e);
            }
        }



        public LoginDialog()
		{
			InitializeComponent();

            pbDialogLogo.Image = Properties.Resources.MeldeVikLoginLogo;
        }

		public User UserToLog
		{
			get { return userToLog; }
		}

        private void btnLogin_Click(object sender, EventArgs e)
        {
            if (Login())
                this.DialogResult = DialogResult.OK;
        }

        private void LoginDialog_Load(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Activate();

            // Přednastavit loginName posledního zalogovaného uživatele           
            string lastLoginName = UsersOperations.GetLastLoggedUserLogin();
            // A null result leaves the login box with its designer value.
            if (lastLoginName != null) tbLogin.Value = lastLoginName;

            // Pouze první spuštění
            if (UsersOperations.GetUserCount() == 0)
            {
                // The wizard is deferred to the timer's tick, so it runs after this load handler
                // has returned rather than inside it.
                NewAccountWizardTimer.Enabled = true;
            }
        }







        #region Metody přihlášení

        // Přihlášení uživatele
        private bool Login()
		{
			#region Kontrola správnosti zadaných údajů
			if (string.IsNullOrEmpty(tbLogin.Value))
			{
				MessageBox.Show(this, "Zadejte uživatelské jméno.", "Přihlášení", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
			if (string.IsNullOrEmpty(tbPassword.Value))
			{
				MessageBox.Show(this, "Zadejte heslo.", "Přihlášení", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
			#endregion

			// získání hashe hesla
            User user = UsersOperations.FindUserByLogin(tbLogin.Value);
            // The blocked check runs before the password check, so a blocked account is reported
            // even when the typed password is wrong.
            if (user != null && user.IsBlocked)
            {
                MessageBox.Show(this, "Tento uživatel je blokovaný. Kontaktujte prosím administrátora.", "Přihlášení", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            // An unknown login and a wrong password produce the same message, because a null user
            // fails this condition too.
            if (!(user != null && SecurePackLibrary.Crypto.VerifyPasswordHash(tbPassword.Value, user.PasswordHash)))
            {
                MessageBox.Show(this, "Heslo není správné. Zadejte prosím správné heslo.", "Přihlášení", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
	        }

            // Setting userToLog only after both checks pass keeps UserToLog null on every failed
            // attempt.
            userToLog = user;
            // An account stored with the old SHA-1 hash is saved below in the salted form.
            user.PasswordHash = SecurePackLibrary.Crypto.GetPasswordHash(tbPassword.Value);

            // Jestliže je zvoleno přihlašování automaticky
            if (chkAutoLogging.Checked)
                UsersOperations.SetUsersAutoLogging(user);

            // Uložit zadaný loginName přihlášeného uživatele do global
            UsersOperations.SetLastLoggedUserLogin(user.Login);
            // The global configuration is saved after the auto-login and last-login updates, so a
            // later start can prefill this name in LoginDialog_Load.
            SMainForm._Instance._ConfigGlobal.Save();            
             
            return true; // Zalogování proběhlo v pořádku    
		}





        #endregion








        #region Obsluha formuláře

        private void pbxHelp_Click(object sender, EventArgs e)
        {
            OnShowHelpRequest(this, new EventArgs()); // Zobrazit okno nápovědy
        }


        /// <summary>
        /// A close by any route other than a successful login, such as the window's close box, asks
        /// for confirmation. Answering No cancels the close and keeps the dialog open. Answering
        /// Yes lets it close with a non-OK result.
        /// </summary>
        private void LoginDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Dotaz na zavření přihlašovacího okna
            if (this.DialogResult != DialogResult.OK)
            {
                DialogResult dialogResult = MessageBox.Show
					("Nebylo provedeno přihlášení, aplikace bude nyní ukončena.\nPřejete si ukončit aplikaci?",
						"Ukončení aplikace", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                if (dialogResult == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        #endregion

       

        private void lblForgottenPassword_Click(object sender, EventArgs e)
        {
            ShowHintForUserPassword();
        }

        // Zobrazit nápovědu k zapomenutému heslu
        private void ShowHintForUserPassword()
        {
            #region Kontrola správnosti zadaných údajů
            // The hint needs only a login name, not a password, and it is shown for any existing
            // account, blocked or not.
            if (string.IsNullOrEmpty(tbLogin.Value))
            {
                MessageBox.Show("Zadejte přihlašovací jméno!", "Nápověda k zapomenutému heslu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            #endregion

            User u = UsersOperations.FindUserByLogin(tbLogin.Value);
            if (u == null)
            {
                MessageBox.Show("Uživatelský účet '" + tbLogin.Value + "' nebyl nalezen!", "Nápověda k zapomenutému heslu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            MessageBox.Show("Vaše nápověda pro případ zapomenutí hesla:\n\n" + u.ForgottenPasswordHint, "Nápověda k zapomenutému heslu", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void NewAccountWizardTimer_Tick(object sender, EventArgs e)
        {
            // The timer is disabled first so it does not tick again while the modal wizard is
            // open.
            NewAccountWizardTimer.Enabled = false;
            LaunchNewAccountWizard();
        }
        private void LaunchNewAccountWizard()
        {
            User newUser;
            // The new user comes back through the out parameter and is used only when the wizard
            // returns OK.
            using (NewUserForm newUserForm = new NewUserForm(out newUser, true))
            {
                // On OK the account is added and the configuration saved, its login is prefilled
                // and focus moves to the password box. Any other result ends the process through
                // Environment.Exit(0).
                if (newUserForm.ShowDialog() == DialogResult.OK)
                {
                    UsersOperations.AddUser(newUser);
                    SMainForm._Instance._ConfigGlobal.Save();
                    tbLogin.Value = newUser.Login;

                    tbPassword.SetInputFocus();
                }
                else
                    Environment.Exit(0); // Bez vytvoření uživatele prostě ukončit tenhle prográmek
            }
        }

        /// <summary>
        /// Focus goes to the password box when Load or the wizard has already filled in a login
        /// name, and otherwise to the login box.
        /// </summary>
        private void LoginDialog_Shown(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tbLogin.Value))
                tbLogin.SetInputFocus();
            else
                tbPassword.SetInputFocus();
        }

    }
}
