/*
 * A dialog that shows the text of the current user's error log file in a read-only editor and
 * offers reload, copy, save, mail and delete actions on it. The constructor loads the log once,
 * and the Load event starts a timer that loads it again when no load is running. LoadLog picks the
 * user from cboUser when it is visible, otherwise the logged-in user; LoadLogForUser then reads
 * the local file for that user or passes any other user to LoadFromDb. m_ErrorLog holds the last
 * text read, and every action refuses to run while it is null or empty.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using SecurePackLibrary;
using SecurePack.Logic;
using SecurePack.Controls;
using SecurePackCommon;
using SecurePackCommon.Logging;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using DBSqlLibrary.DB;

namespace SecurePack
{
    /// <summary>Zobrazuje protokol událostí aplikace.</summary>
    public class ErrorLogOverviewForm : Controls.SForm
    {
        /// <summary>
        /// Holds the text last read from the log file; empty or null means there is nothing to
        /// copy, save, send or delete.
        /// </summary>
        private string m_ErrorLog = null;
        /// <summary>
        /// True while LoadFromFile runs, so the timer does not start a second load over it.
        /// </summary>
        private bool m_LoadingData = false;
        /// <summary>
        /// Counts timer ticks; timer1_Tick stops the timer once this reaches 10 without having
        /// started a load.
        /// </summary>
        private int m_TimerRound = 0;

        /// <summary>
        /// The designer layout already matches the checked state of chkSwitch: buttons visible and
        /// the editor ending above them at y = 34 + 259 = 293.
        /// </summary>
        public ErrorLogOverviewForm()
        {
            InitializeComponent();
            chkSwitch.DrawFilter = Logic.AppUITweaks.HideFocusRect;
            // The designer also sets Checked to true, so this keeps the layout in which the
            // buttons are shown and the editor is the shorter height.
            chkSwitch.Checked = true;

            // cboUser is still hidden here, so this first load always reads the logged-in user's
            // own log file.
            LoadLog();
        }

        /// <summary>
        /// Only administrators get the user picker; for everyone else the form stays limited to
        /// their own log.
        /// </summary>
        private void LoadForAdmin()
        {
            // Making cboUser visible is what switches LoadLog from the logged-in user's GUID to
            // the combo's value.
            if( SMainForm._Instance._LoggedUser.Role == User.UserRole.administrator )
            {
                cboUser.Visible = true;
                lblUsers.Visible = true;

                PopulateUsersCombo();
            }
        }

        private void PopulateUsersCombo()
        {
            // With ValueMember set to UserGuid, cboUser.Value is the user's GUID, which LoadLog
            // and cboUser_SelectionChanged pass on as text.
            cboUser.ValueMember = "UserGuid";
            cboUser.DisplayMember = "FullName";

            cboUser.DataSource = UsersOperations.GetUsers();

            // Preselects the logged-in user so the list opens on the log already shown.
            cboUser.SelectedText = SMainForm._Instance._LoggedUser.FullName;
        }

        private void ErrorLogOverviewForm_Load( object sender, EventArgs e )
        {
            // Starts the delayed reload. At 250 ms per tick and at most 10 rounds it gives up
            // after about 2.5 s.
            timer1.Enabled = true;
        }

        private void btnClose_Click( object sender, EventArgs e )
        {
            this.Close();
        }

        #region Ovladače: Soubor, e-mail, schránka, smazání

        private void btnSaveToFile_Click( object sender, EventArgs e )
        {
            SaveToFile();
        }

        private void btnCopyToClipboard_Click( object sender, EventArgs e )
        {
            // m_ErrorLog is empty when the file was missing or had no lines, so there is nothing
            // to copy.
            if( string.IsNullOrEmpty( m_ErrorLog ) )
            {
                MessageBox.Show( "Protokol chyb je prázdný!", "Protokol chyb", MessageBoxButtons.OK, MessageBoxIcon.Information );
                return;
            }

            // Copies the cached text, which after LoadFromFile is the same as the editor's text.
            Clipboard.SetText( m_ErrorLog, TextDataFormat.Text );
        }

        private void btnSendViaEmail_Click( object sender, EventArgs e )
        {
            if( string.IsNullOrEmpty( m_ErrorLog ) )
            {
                MessageBox.Show( "Protokol chyb je prázdný!", "Protokol chyb", MessageBoxButtons.OK, MessageBoxIcon.Information );
                return;
            }

            // The mail attaches the log file on disk, not the text shown in the editor.
            string attachment = Paths.UserConfigErrorLogFileName;

            // The recipient is AppInfo.Email. SendToDefaultEmailClient repeats the empty check, so
            // it also refuses when it is called directly.
            SendToDefaultEmailClient( AppInfo.Email, "Protokol chyb", "Dobrý den, v příloze zasíláme protokol chyb aplikace MeldeVik...\n\n", attachment );
        }

        #endregion

        #region Práce se souborem

        /// <summary>
        /// Reads the current user's log file and shows it scrolled to the end, where the newest
        /// entries are.
        /// </summary>
        private void LoadFromFile()
        {
            m_LoadingData = true;

            // These editor settings are applied again before each load, so they hold even if
            // something changed them since the designer set them.
            ultraTextEditor1.AlwaysInEditMode = true;
            ultraTextEditor1.Multiline = true;
            ultraTextEditor1.ReadOnly = true;
            ultraTextEditor1.Scrollbars = ScrollBars.Both;
            ultraTextEditor1.TabStop = false;
            ultraTextEditor1.WordWrap = false;
            ultraTextEditor1.Focus();

            try
            {
                // Both are cleared first so that a missing file, caught below, leaves an empty
                // editor and an empty cache instead of the previous user's text.
                m_ErrorLog = string.Empty;
                ultraTextEditor1.Text = string.Empty;

                // FileShare.ReadWrite lets the file be read while the logger still has it open for
                // writing.
                using( FileStream f = new FileStream( Paths.UserConfigErrorLogFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite ) )
                {
                    // This StreamReader constructor still detects a byte-order mark. Without one,
                    // the text is decoded with the system's default code page.
                    using( StreamReader sr = new StreamReader( f, System.Text.Encoding.Default ) )
                    {
                        System.Text.StringBuilder sb = new System.Text.StringBuilder();
                        // Reading line by line and calling AppendLine turns every line ending into
                        // Environment.NewLine and adds one at the end. For example, a file holding
                        // "a\nb" becomes "a\r\nb\r\n".
                        while( !sr.EndOfStream )
                        {
                            string s = sr.ReadLine();
                            sb.AppendLine( s );
                        }
                        m_ErrorLog = sb.ToString();
                        ultraTextEditor1.Text = m_ErrorLog;
                        // Moving the caret to the end and scrolling to it brings the newest lines
                        // into view.
                        ultraTextEditor1.SelectionStart = ultraTextEditor1.TextLength;
                        ultraTextEditor1.ScrollToCaret();
                        ultraTextEditor1.Focus();
                    }
                }
            }
            catch( FileNotFoundException )
            {   // Log je prázdný, nic není
            }
            catch( Exception ex )
            {
                // Errors other than a missing file are reported through the shared logger before
                // the form is closed.
                SecurePackCommon.Logging.Log.Error( ex, true );
                // Any other read failure is logged and, once the form has a handle, the form is
                // closed rather than left showing a partial log.
                if( IsHandleCreated )
                    Close();
            }
            finally
            {
                // Cleared on every path, so the timer can go on to reload after a failed read.
                m_LoadingData = false;
            }
        }

        /// <summary>
        /// Writes the cached text, not the file on disk. File.WriteAllText saves it as UTF-8
        /// without a byte-order mark, whatever encoding the log file was read in.
        /// </summary>
        private void SaveToFile()
        {
            if( string.IsNullOrEmpty( m_ErrorLog ) )
            {
                MessageBox.Show( "Protokol chyb je prázdný!", "Protokol chyb", MessageBoxButtons.OK, MessageBoxIcon.Information );
                return;
            }

            try
            {
                using( SaveFileDialog ofd = new SaveFileDialog() )
                {
                    ofd.DefaultExt = ".log";
                    ofd.RestoreDirectory = true;
                    ofd.Title = "Uložení protokolu chyb";
                    ofd.CheckPathExists = true;
                    ofd.AutoUpgradeEnabled = true;
                    // Offers the name "MeldeVik_Error"; DefaultExt adds ".log" if the user types
                    // no extension.
                    ofd.FileName = string.Format( "{0}_{1}", "MeldeVik", "Error" );
                    // The dialog opens in the user's Documents folder. RestoreDirectory puts the
                    // process's current directory back after the dialog closes.
                    ofd.InitialDirectory = Environment.GetFolderPath( Environment.SpecialFolder.Personal );

                    if( ofd.ShowDialog() == DialogResult.OK )
                    {
                        File.WriteAllText( ofd.FileName, m_ErrorLog );
                        MessageBox.Show( "Soubor byl úspěšně uložen.", "Protokol chyb", MessageBoxButtons.OK, MessageBoxIcon.Information );
                    }
                }
            }
            catch( Exception ex )
            {
                // Write or dialog errors are only logged. The user sees no message, just no
                // success box.
                SecurePackCommon.Logging.Log.Error( ex, true );
            }
        }

        /// <summary>
        /// Builds a MapiMailMessage with one recipient and one attached file path, then calls its
        /// ShowDialog. Any exception it throws is logged and not shown to the user.
        /// </summary>
        private void SendToDefaultEmailClient( string address, string subject, string body, string attach )
        {
            if( string.IsNullOrEmpty( m_ErrorLog ) )
            {
                MessageBox.Show( "Protokol chyb je prázdný!", "Protokol chyb", MessageBoxButtons.OK, MessageBoxIcon.Information );
                return;
            }

            try
            {
                SecurePackCommon.Logging.MapiMailMessage m = new SecurePackCommon.Logging.MapiMailMessage( subject, body );
                m.Recipients.Add( address );
                m.Files.Add( attach );
                m.ShowDialog();
            }
            catch( Exception ex )
            {
                SecurePackCommon.Logging.Log.Error( ex, true );
            }

            return;
        }

        #endregion

        private void btnReload_Click( object sender, EventArgs e )
        {
            LoadLog();
        }

        private void LoadLog()
        {
            // cboUser becomes visible only through LoadForAdmin, so for non-administrators this
            // always takes the logged-in user's branch.
            if( cboUser.Visible )
            {
                LoadLogForUser( cboUser.Value.ToString() );
            }
            else
            {
                LoadLogForUser( SMainForm._Instance._LoggedUser.UserGuid );
            }
        }

        private void chkSwitch_CheckedChanged( object sender, EventArgs e )
        {
            // HandlePanel shifts the editor height by 36 px, so it relies on CheckedChanged firing
            // only when the value actually flips.
            HandlePanel( chkSwitch.Checked );
        }

        /// <summary>
        /// Shows or hides the action buttons. The editor gives up or takes back 36 px, so the calls
        /// must alternate between checked and unchecked or the height drifts.
        /// </summary>
        private void HandlePanel( bool isChecked )
        {
            if( isChecked )
            {
                chkSwitch.Text = "-";
                // Example: the editor height goes from 259 to 223 when the buttons show and back
                // to 259 when they hide. The 36 px is the same in both directions, so the two
                // branches cancel out.
                ultraTextEditor1.Height -= 36;

                btnDeleteErrorLog.Visible = true;
                btnSendViaEmail.Visible = true;
                btnSaveToFile.Visible = true;
                btnCopyToClipboard.Visible = true;
                btnReload.Visible = true;
            }
            else
            {
                chkSwitch.Text = "+";

                btnDeleteErrorLog.Visible = false;
                btnSendViaEmail.Visible = false;
                btnSaveToFile.Visible = false;
                btnCopyToClipboard.Visible = false;
                btnReload.Visible = false;

                ultraTextEditor1.Height += 36;
            }
        }

        private void btnDeleteErrorLog_Click( object sender, EventArgs e )
        {
            if( string.IsNullOrEmpty( m_ErrorLog ) )
            {
                MessageBox.Show( "Protokol chyb je prázdný!", "Protokol chyb", MessageBoxButtons.OK, MessageBoxIcon.Information );
                return;
            }

            // The file may have gone since the last load; reloading then clears the shown text
            // without asking.
            if( !File.Exists( Paths.UserConfigErrorLogFileName ) )
            {   // Není co mazat
                // The file is gone, so LoadFromFile gets FileNotFoundException and leaves
                // m_ErrorLog and the editor empty.
                LoadFromFile();
                return;
            }

            if( MessageBox.Show( "Opravdu chcete protokol chyb smazat?", "Protokol chyb", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2 ) == DialogResult.Yes )
            {
                // The logger is stopped first so it does not hold the file open while it is
                // deleted.
                SecurePackCommon.Logging.Log.ShutDownLogger();

                try
                {
                    // After the delete, LoadFromFile finds no file and clears the view, so a
                    // second Delete click shows the empty-log message.
                    File.Delete( Paths.UserConfigErrorLogFileName );
                    LoadFromFile();
                    MessageBox.Show( "Protokol chyb byl úspěšně smazán.", "Protokol chyb", MessageBoxButtons.OK, MessageBoxIcon.Information );
                }
                catch
                {
                    MessageBox.Show( "Vymazání protokolu chyb se nezdařilo!", "Protokol chyb", MessageBoxButtons.OK, MessageBoxIcon.Error );
                }

                // The logger is restarted whether or not the delete succeeded.
                SecurePackCommon.Logging.Log.StartUpLogger();
            }
        }

        /// <summary>
        /// Retries LoadLog on a tick when no load is in progress; while one is running it waits,
        /// and stops after 10 rounds.
        /// </summary>
        private void timer1_Tick( object sender, EventArgs e )
        {
            // Trace: on the first tick with no load running, the timer stops and LoadLog runs. If
            // a load is running, ticks only count, and at the 10th (about 2.5 s at 250 ms) the
            // timer stops without loading.
            m_TimerRound++;

            if( !m_LoadingData )
            {
                // The timer is switched off before LoadLog, so later ticks cannot start another
                // load while this one runs.
                timer1.Enabled = false;
                LoadLog();
                return;
            }

            if( m_TimerRound >= 10 )
            {
                timer1.Enabled = false;
            }
        }

        private void cboUser_SelectionChanged( object sender, EventArgs e )
        {
            // The designer wires this to cboUser.ValueChanged, so it runs on every change of the
            // value, including ones made in code.
            LoadLogForUser( cboUser.Value.ToString() );
        }

        /// <summary>
        /// The logged-in user's log comes from the local file; any other user's log goes through
        /// LoadFromDb.
        /// </summary>
        private void LoadLogForUser( string userGuid )
        {
            // Plain string == is ordinal and case-sensitive, so the combo's text must match
            // UserGuid character for character to count as the logged-in user.
            if( userGuid == SMainForm._Instance._LoggedUser.UserGuid )
            {
                LoadFromFile();
            }
            else
            {
                LoadFromDb( userGuid );
            }

            // Only the logged-in user's own log file can be deleted from here.
            RecalculateControls( userGuid == SMainForm._Instance._LoggedUser.UserGuid ? true : false );
        }
        /// <summary>
        /// Only the delete button depends on the user. The other actions stay enabled for any user
        /// shown.
        /// </summary>
        private void RecalculateControls( bool UserIsMe )
        {
            btnDeleteErrorLog.Enabled = UserIsMe;
        }

        private void LoadFromDb( string userGuid )
        {
        }

        /// <summary>
        /// Builds one space-separated line: level, date, timestamp, thread, machine info, message,
        /// exception.
        /// </summary>
        private string FormatLogForTextFile( DBSqlLibrary.DB.Log log )
        {
            // String concatenation turns a null field into empty text but keeps its spaces. For
            // example, a null Exception leaves the line ending in a space.
            return log.Level + " " + log.Date.ToString() + " timestamp " + log.Timestamp.ToString() + " thread " +
                log.Thread + " " + log.MachineInfo + " " + log.Message + " " + log.Exception;
        }

        /// <summary>
        /// timer1 was created with components as its container, so disposing components also
        /// disposes the timer.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.ultraTextEditor1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.btnSaveToFile = new SecurePack.Controls.UltraButton2();
            this.btnSendViaEmail = new SecurePack.Controls.UltraButton2();
            this.btnCopyToClipboard = new SecurePack.Controls.UltraButton2();
            this.btnClose = new SecurePack.Controls.UltraButton2();
            this.btnReload = new SecurePack.Controls.UltraButton2();
            this.btnDeleteErrorLog = new SecurePack.Controls.UltraButton2();
            this.chkSwitch = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.timer1 = new System.Windows.Forms.Timer( this.components );
            this.cboUser = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblUsers = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSwitch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboUser)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTextEditor1
            // 
            this.ultraTextEditor1.AlwaysInEditMode = true;
            this.ultraTextEditor1.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right) ) );
            appearance1.BackColor = System.Drawing.Color.White;
            this.ultraTextEditor1.Appearance = appearance1;
            this.ultraTextEditor1.BackColor = System.Drawing.Color.White;
            this.ultraTextEditor1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ultraTextEditor1.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
            this.ultraTextEditor1.HideSelection = false;
            this.ultraTextEditor1.Location = new System.Drawing.Point( 12, 34 );
            this.ultraTextEditor1.MaxLength = 5242880;
            this.ultraTextEditor1.Multiline = true;
            this.ultraTextEditor1.Name = "ultraTextEditor1";
            this.ultraTextEditor1.ReadOnly = true;
            this.ultraTextEditor1.Scrollbars = System.Windows.Forms.ScrollBars.Both;
            this.ultraTextEditor1.Size = new System.Drawing.Size( 674, 259 );
            this.ultraTextEditor1.TabIndex = 1;
            this.ultraTextEditor1.TabStop = false;
            this.ultraTextEditor1.WordWrap = false;
            // 
            // btnSaveToFile
            // 
            this.btnSaveToFile.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.btnSaveToFile.Location = new System.Drawing.Point( 418, 299 );
            this.btnSaveToFile.Name = "btnSaveToFile";
            this.btnSaveToFile.Size = new System.Drawing.Size( 130, 41 );
            this.btnSaveToFile.TabIndex = 7;
            this.btnSaveToFile.Text = "Uložit do souboru";
            this.btnSaveToFile.Click += new System.EventHandler( this.btnSaveToFile_Click );
            // 
            // btnSendViaEmail
            // 
            this.btnSendViaEmail.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.btnSendViaEmail.Location = new System.Drawing.Point( 554, 299 );
            this.btnSendViaEmail.Name = "btnSendViaEmail";
            this.btnSendViaEmail.Size = new System.Drawing.Size( 130, 41 );
            this.btnSendViaEmail.TabIndex = 8;
            this.btnSendViaEmail.Text = "Odeslat jako E-mail";
            this.btnSendViaEmail.Click += new System.EventHandler( this.btnSendViaEmail_Click );
            // 
            // btnCopyToClipboard
            // 
            this.btnCopyToClipboard.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.btnCopyToClipboard.Location = new System.Drawing.Point( 282, 299 );
            this.btnCopyToClipboard.Name = "btnCopyToClipboard";
            this.btnCopyToClipboard.Size = new System.Drawing.Size( 130, 41 );
            this.btnCopyToClipboard.TabIndex = 6;
            this.btnCopyToClipboard.Text = "Kopírovat do schránky";
            this.btnCopyToClipboard.Click += new System.EventHandler( this.btnCopyToClipboard_Click );
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.btnClose.Location = new System.Drawing.Point( 556, 346 );
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size( 130, 30 );
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Zavřít";
            this.btnClose.Click += new System.EventHandler( this.btnClose_Click );
            // 
            // btnReload
            // 
            this.btnReload.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.btnReload.Location = new System.Drawing.Point( 10, 299 );
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new System.Drawing.Size( 130, 41 );
            this.btnReload.TabIndex = 4;
            this.btnReload.Text = "Obnovit";
            this.btnReload.Click += new System.EventHandler( this.btnReload_Click );
            // 
            // btnDeleteErrorLog
            // 
            this.btnDeleteErrorLog.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.btnDeleteErrorLog.Location = new System.Drawing.Point( 146, 299 );
            this.btnDeleteErrorLog.Name = "btnDeleteErrorLog";
            this.btnDeleteErrorLog.Size = new System.Drawing.Size( 130, 41 );
            this.btnDeleteErrorLog.TabIndex = 5;
            this.btnDeleteErrorLog.Text = "Smazat záznamy";
            this.btnDeleteErrorLog.Click += new System.EventHandler( this.btnDeleteErrorLog_Click );
            // 
            // chkSwitch
            // 
            this.chkSwitch.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
            appearance2.TextHAlignAsString = "Center";
            appearance2.TextVAlignAsString = "Middle";
            this.chkSwitch.Appearance = appearance2;
            this.chkSwitch.Checked = true;
            appearance3.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 255 ) ) ) ), ( (int)( ( (byte)( 128 ) ) ) ), ( (int)( ( (byte)( 0 ) ) ) ) );
            this.chkSwitch.CheckedAppearance = appearance3;
            this.chkSwitch.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSwitch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkSwitch.Location = new System.Drawing.Point( 12, 346 );
            this.chkSwitch.Name = "chkSwitch";
            this.chkSwitch.Size = new System.Drawing.Size( 30, 30 );
            this.chkSwitch.Style = Infragistics.Win.EditCheckStyle.Button;
            this.chkSwitch.TabIndex = 3;
            this.chkSwitch.CheckedChanged += new System.EventHandler( this.chkSwitch_CheckedChanged );
            // 
            // timer1
            // 
            this.timer1.Interval = 250;
            this.timer1.Tick += new System.EventHandler( this.timer1_Tick );
            // 
            // cboUser
            // 
            this.cboUser.Location = new System.Drawing.Point( 160, 7 );
            this.cboUser.Name = "cboUser";
            this.cboUser.Size = new System.Drawing.Size( 153, 24 );
            this.cboUser.TabIndex = 9;
            this.cboUser.Visible = false;
            this.cboUser.ValueChanged += new System.EventHandler( this.cboUser_SelectionChanged );
            // 
            // lblUsers
            // 
            this.lblUsers.AutoSize = true;
            this.lblUsers.Location = new System.Drawing.Point( 12, 11 );
            this.lblUsers.Name = "lblUsers";
            this.lblUsers.Size = new System.Drawing.Size( 142, 17 );
            this.lblUsers.TabIndex = 10;
            this.lblUsers.Text = "Zobrazit logy uživatele:";
            this.lblUsers.Visible = false;
            // 
            // ErrorLogOverviewForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size( 698, 388 );
            this.Controls.Add( this.lblUsers );
            this.Controls.Add( this.cboUser );
            this.Controls.Add( this.chkSwitch );
            this.Controls.Add( this.btnDeleteErrorLog );
            this.Controls.Add( this.btnReload );
            this.Controls.Add( this.btnClose );
            this.Controls.Add( this.btnCopyToClipboard );
            this.Controls.Add( this.btnSendViaEmail );
            this.Controls.Add( this.btnSaveToFile );
            this.Controls.Add( this.ultraTextEditor1 );
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size( 714, 350 );
            this.Name = "ErrorLogOverviewForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Protokol chyb";
            this.Load += new System.EventHandler( this.ErrorLogOverviewForm_Load );
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSwitch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboUser)).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// The designer anchors the editor on all four sides, so it grows with the form;
        /// HandlePanel changes its height by 36 px.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor1;
        private Controls.UltraButton2 btnSaveToFile;
        private Controls.UltraButton2 btnSendViaEmail;
        private Controls.UltraButton2 btnCopyToClipboard;
        private Controls.UltraButton2 btnClose;
        private Controls.UltraButton2 btnReload;
        private Controls.UltraButton2 btnDeleteErrorLog;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSwitch;
        /// <summary>
        /// Ticks every 250 ms (designer setting) and is only enabled by ErrorLogOverviewForm_Load.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private IContainer components;
        /// <summary>
        /// Hidden in the designer and shown only for administrators. Its value is a user GUID
        /// because ValueMember is UserGuid.
        /// </summary>
        private UltraComboEditor cboUser;
        private UltraLabel lblUsers;
    }
}
