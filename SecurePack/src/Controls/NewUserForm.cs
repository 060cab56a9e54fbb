/*
 * Collects the details for a new account or edits an existing one in a modal dialog, writing the
 * accepted values into a User object that the caller receives through an out parameter. The
 * constructor picks the mode. Editing fills the fields from the given user and puts a sentinel
 * string in both password boxes. btnOk_Click runs ValidateData, copies every field back into that
 * same User and sets DialogResult to OK. The caller's reference sees those changes only once OK
 * has been accepted. Auto-logging is stored through UsersOperations immediately at that point.
 */
using System;
using System.Windows.Forms;
using SecurePack.Logic;

namespace SecurePack.Controls
{
    public partial class NewUserForm : SForm
    {
        private const int MIN_PASSWORD_LENGTH = 5;
        /// <summary>
        /// Sentinel shown in both password boxes when editing; if the password box still holds it
        /// on OK, the stored hash is left unchanged.
        /// </summary>
        private const string m_FakePasswdString = "o1lfu_d6DnG56g_qwaj8npd30";

        private User m_User;
        /// <summary>
        /// True only when the second constructor gets a non-null user; it turns off the
        /// duplicate-login check, allows keeping the old password and sets the dialog title.
        /// </summary>
        private bool m_IsAccountUpdate;

        public NewUserForm(out User user, bool forceAdmin = false)
        {
            InitializeComponent();
            this.pbDialogLogo.Image = Properties.Resources.MeldeVikLoginLogo;
            m_User = new User();
            // The caller gets the same object this form fills in on OK, so it has no values until
            // the dialog is accepted.
            user = m_User;
            m_IsAccountUpdate = false;
            pnlUserRole.Visible = false;
            pnlAuditPermission.Visible = false;
            tbEmail.Visible = false;
            this.pnlConversionPermissions.Visible = false;
        }

        public NewUserForm(out User updates_user, User user)
        {
            InitializeComponent();
            this.pbDialogLogo.Image = Properties.Resources.MeldeVikLoginLogo;
            m_User = user;
            updates_user = m_User;
            if (user != null)
            {
                // Login is made read-only, so an edit cannot rename the account.
                m_IsAccountUpdate = true;
                tbLogin.ReadOnly = true;
            }
            tbLogin.Value = m_User.Login;
            tbUserFullName.Value = m_User.FullName;
            tbForgottenPasswordHint.Value = m_User.ForgottenPasswordHint;
            tbPassword.Value = m_FakePasswdString;
            tbPasswordCheck.Value = m_FakePasswdString;
            // Role panels are hidden below, but the radio buttons still carry the user's role so
            // GetUserRole returns it unchanged on OK.
            SetUserRole(m_User.Role);
            this.ELCheckBox.Checked = m_User.AuthorisedConversionEL;
            this.LECheckBox.Checked = m_User.AuthorisedConversionLE;
            this.AuditPermissionCheckBox.Checked = m_User.IsAuditor;
            this.tbEmail.Value = m_User.Email;
            SetAutoLoggingCheckBox();
            SetIsBlockedCheckBox();
            // Focus goes to Close, so pressing Enter does not accept the prefilled values by
            // accident.
            this.btnClose.Focus();
            this.btnClose.Select();
            this.pnlUserRole.Visible = false;
            this.pnlAuditPermission.Visible = false;
            this.tbEmail.Visible= false;
            this.pnlConversionPermissions.Visible = false;
        }

        private void SetAutoLoggingCheckBox()
        {
            // Only the logged-in user can see or change their own auto-logging; for anyone else
            // the box is disabled.
            if (m_User.UserGuid == SMainForm._Instance._LoggedUser.UserGuid)
            {
                chkAutoLogging.Checked = SecurePack.Logic.UsersOperations.GetAutoLoggingUserGuid() == m_User.UserGuid;
            }
            else
            {
                chkAutoLogging.Enabled = false;
            }
        }

        private void SetIsBlockedCheckBox()
        {
            // Administrators see the blocked flag for other accounts, never for their own; the
            // checkbox still shows the stored value either way.
            if (m_User.UserGuid != SMainForm._Instance._LoggedUser.UserGuid && SMainForm._Instance._LoggedUser.Role == User.UserRole.administrator)
            {
                chkBlocked.Visible = true;
            };
            chkBlocked.Checked = UsersOperations.GetUser(m_User.Login).IsBlocked;
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (ValidateData())
            {
                m_User.FullName = tbUserFullName.Value;
                m_User.Login = tbLogin.Value;
                // A new account always gets a hash of the typed password; an edit gets a new hash
                // only when the sentinel was replaced.
                if (!m_IsAccountUpdate || (m_IsAccountUpdate && tbPassword.Value != m_FakePasswdString))
                {
                    m_User.PasswordHash = SecurePackLibrary.Crypto.GetPasswordHash(tbPassword.Value);
                }
                m_User.ForgottenPasswordHint = tbForgottenPasswordHint.Value;
                m_User.Role = GetUserRole();
                m_User.AuthorisedConversionEL = this.ELCheckBox.Checked;
                m_User.AuthorisedConversionLE = this.LECheckBox.Checked;
                m_User.IsAuditor = this.AuditPermissionCheckBox.Checked;
                m_User.Email = this.tbEmail.Value;
                // Checking the box makes this user the auto-login target; unchecking clears it
                // only if this user currently holds it, leaving someone else's setting alone.
                if (chkAutoLogging.Checked)
                {
                    SecurePack.Logic.UsersOperations.SetUsersAutoLogging(m_User);
                }
                else if (SecurePack.Logic.UsersOperations.GetAutoLoggingUserGuid() == m_User.UserGuid)
                {
                    SecurePack.Logic.UsersOperations.ClearUsersAutoLogging();
                }

                m_User.IsBlocked = chkBlocked.Checked;
                // Setting DialogResult closes the modal form; when validation fails the form stays
                // open and m_User is untouched.
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private User.UserRole GetUserRole()
        {
            // Admin wins over bookAdmin, and any other state, including no radio checked, falls
            // back to an ordinary user.
            if (roleRadioAdmin.Checked)
            {
                return User.UserRole.administrator;
            }
            else if (roleRadioBookAdmin.Checked)
            {
                return User.UserRole.bookAdministrator;
            }
            else
            {
                return User.UserRole.user;
            }
        }

        private void SetUserRole(User.UserRole role)
        {
            roleRadioAdmin.Checked = role == User.UserRole.administrator;
            roleRadioBookAdmin.Checked = role == User.UserRole.bookAdministrator;
            roleRadioUser.Checked = role == User.UserRole.user;
        }

        private bool ValidateData()
        {
            if (string.IsNullOrEmpty(tbUserFullName.Value))
            {
                MessageBox.Show("Jméno uživatele musí být zadáno!", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrEmpty(tbLogin.Value))
            {
                MessageBox.Show("Přihlašovací jméno musí být zadáno!", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Duplicate logins are checked only for new accounts, because an edit keeps the same,
            // read-only login.
            if (!m_IsAccountUpdate && UsersOperations.UserExists(tbLogin.Value))
            {
                MessageBox.Show("Zadané přihlašovací jméno již existuje!", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrEmpty(tbPassword.Value))
            {
                MessageBox.Show("Heslo musí být zadáno!", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // When editing with the sentinel still in both boxes, this and the match check below
            // pass, so an unchanged password validates.
            if (tbPassword.Value.Length < MIN_PASSWORD_LENGTH)
            {
                MessageBox.Show("Minimální délka hesla je " + MIN_PASSWORD_LENGTH + " znaků!", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrEmpty(tbPasswordCheck.Value))
            {
                MessageBox.Show("Ověření hesla musí být zadáno!", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrEmpty(tbPassword.Value) || tbPassword.Value != tbPasswordCheck.Value)
            {
                MessageBox.Show("Hodnoty polí Heslo a Ověření hesla se neshodují!", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private void NewUserForm_Load(object sender, EventArgs e)
        {
            // The title is set at load rather than in the constructor; it reflects the mode fixed
            // by whichever constructor ran.
            Text = m_IsAccountUpdate ? "Editace účtu" : "Založení účtu";
        }
    }
}
