using DBLibrary;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using SecurePackLibrary.Verification;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SecurePack.Controls
{
    /// <summary>
    /// Wizard dialog: file selection tab, then a shrunken progress view while verifying; on failure
    /// it restores itself to the selection tab.
    /// </summary>
    public class WizardNewVerificationForm : SForm
    {
        private Size _formSize;
        private Point _formLocation;
        private int TimerTicks;

        private IContainer components;
        private WizardNewVerificationPanel wizardNewVerificationPanel1;
        private UltraPanel pnlButtonsPanel;
        private CheckEditor chkShowResultWindow;
        private UltraButton2 btnCancel;
        private UltraButton2 btnOk;
        private Timer ShellFilesTimer;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="filenames">Seznam souborů</param>
        public WizardNewVerificationForm(List<string> filenames) : this()
        {
            wizardNewVerificationPanel1._Filenames = filenames.ToArray();
            // Polling starts only when the form is opened with files from the file manager; the
            // parameterless constructor never enables it.
            ShellFilesTimer.Enabled = true;
        }

        private int lastShellFiles = 0;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public WizardNewVerificationForm()
        {
            InitializeComponent();
            wizardNewVerificationPanel1._NavigateToFirst();

            HandleButtonStates(false);
            chkShowResultWindow.Value = false;

            wizardNewVerificationPanel1.FilesCountChanged += FilesCountChanged;
            wizardNewVerificationPanel1.ActionCompleted += ActionCompleted;
        }

        private void FilesCountChanged(object sender, ListView.ListViewFilesCountEventArgs e)
        {
            // The results checkbox follows the OK button: both need at least one file.
            btnOk.Enabled = chkShowResultWindow.Enabled = e.Count > 0;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void HandleButtonStates(bool verifyEnabled)
        {
            chkShowResultWindow.Enabled = verifyEnabled;
            btnOk.Enabled = verifyEnabled;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Polling stops before verifying so arriving files cannot change the list during the
            // check; it is not restarted after a failed check.
            ShellFilesTimer.Enabled = false;

            string errorMessage = wizardNewVerificationPanel1.Verify();
            if (!string.IsNullOrEmpty(errorMessage))
            {
                MessageBox.Show(errorMessage, @"Průvodce ověřováním podpisů", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The progress view is centred on the screen bounds, so a non-zero screen origin on a
            // secondary monitor is not accounted for.
            var screen = Screen.FromControl(this).Bounds;
            // Hiding the control box and buttons leaves no way to cancel while verifying;
            // ActionCompleted restores them.
            ControlBox = false;
            Size = new Size(400, 200);
            Location = new Point(screen.Width / 2 - Size.Width / 2, screen.Height / 2 - Size.Height / 2);
            btnOk.Visible = btnCancel.Visible = chkShowResultWindow.Visible = false;

            wizardNewVerificationPanel1._NavigateToNextTab();
            Refresh();
        }

        private void ActionCompleted(object sender, ActionEventArgs e)
        {
            if (e.Result)
            {
                // The result window is shown modally before the dialog closes, so the caller
                // resumes only after it is dismissed.
                if (chkShowResultWindow.Value)
                {
                    ShowResultDialog();
                }

                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                btnOk.Visible = btnCancel.Visible = chkShowResultWindow.Visible = true;
                ControlBox = true;
                Location = _formLocation;
                Size = _formSize;

                wizardNewVerificationPanel1._NavigateToFirst();
                Refresh();
            }
        }

        /// <summary>
        /// Zobrazení okna výsledku ověření
        /// </summary>
        /// <param name="lastResult">Definuje zda se má zobrazit posledně provedené ověření - při provádění ověřování</param>
        public void ShowResultDialog(bool lastResult = false)
        {
            using (var dialog = new Verification.VerificationResultsForm())
            {
                if (lastResult)
                {
                    var configUser = SMainForm._Instance._ConfigUser;
                    var multipleVerification = DBOperations.GetLastMultipleVerification(configUser.UserGuid, configUser.Config.Misc.TimeConfig, configUser.Config.FileExtensions);
                    dialog._MultipleVerificationResult = multipleVerification;
                }
                else
                {
                    dialog._MultipleVerificationResult = wizardNewVerificationPanel1._MultipleVerificationResult;
                }

                dialog.ShowDialog(this);
            }
        }

        private void WizardNewVerificationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close with DialogResult Cancel, including the Cancel button and the window close
            // box, needs confirmation; declining resets DialogResult to None so the dialog stays
            // open.
            if (DialogResult == DialogResult.Cancel && MessageBox.Show(@"Přejete si zrušit operaci ověřování a ukončit tohoto průvodce?", @"Ověřování podpisů", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                e.Cancel = true;
                DialogResult = DialogResult.None;
            }
        }

        private void WizardNewVerificationForm_Load(object sender, EventArgs e)
        {
            // Size and location are stored at load so a failed check can restore the full wizard
            // after the shrink to 400x200.
            _formSize = Size;
            _formLocation = Location;
        }

        private void ShellFilesTimer_Tick(object sender, EventArgs e)
        {
            TimerTicks++;

            // Only the list count is compared, so a change that keeps the count the same is not
            // picked up.
            if (lastShellFiles != SMainForm._Instance.ShellFilesList.Count)
            {
                lastShellFiles = SMainForm._Instance.ShellFilesList.Count;
                // The whole shell list replaces the panel's files on each change in count,
                // including the list passed to the constructor.
                wizardNewVerificationPanel1._Filenames = SMainForm._Instance.ShellFilesList.ToArray();
            }
        }

        private void WizardNewVerificationForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The shared shell list is emptied on every close, so files collected for this wizard
            // are not offered again.
            SMainForm._Instance.ShellFilesList.Clear();
        }

        public MultipleVerification GetResults()
        {
            return wizardNewVerificationPanel1._MultipleVerificationResult;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.wizardNewVerificationPanel1 = new WizardNewVerificationPanel();
            this.pnlButtonsPanel = new UltraPanel();
            this.chkShowResultWindow = new CheckEditor();
            this.btnCancel = new UltraButton2();
            this.btnOk = new UltraButton2();
            this.ShellFilesTimer = new Timer(this.components);
            this.pnlButtonsPanel.ClientArea.SuspendLayout();
            this.pnlButtonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizardNewVerificationPanel1
            // 
            this.wizardNewVerificationPanel1.BackColor = Color.Transparent;
            this.wizardNewVerificationPanel1.Dock = DockStyle.Fill;
            this.wizardNewVerificationPanel1.Font = new Font("Tahoma", 8.25F);
            this.wizardNewVerificationPanel1.Location = new Point(0, 0);
            this.wizardNewVerificationPanel1.Margin = new Padding(4, 4, 4, 4);
            this.wizardNewVerificationPanel1.Name = "wizardNewVerificationPanel1";
            this.wizardNewVerificationPanel1.Size = new Size(771, 474);
            this.wizardNewVerificationPanel1.TabIndex = 0;
            // 
            // pnlButtonsPanel.ClientArea
            // 
            this.pnlButtonsPanel.ClientArea.Controls.Add(this.chkShowResultWindow);
            this.pnlButtonsPanel.ClientArea.Controls.Add(this.btnCancel);
            this.pnlButtonsPanel.ClientArea.Controls.Add(this.btnOk);
            // 
            // pnlButtonsPanel
            // 
            this.pnlButtonsPanel.Dock = DockStyle.Bottom;
            this.pnlButtonsPanel.Font = new Font("Tahoma", 8.25F);
            this.pnlButtonsPanel.Location = new Point(0, 474);
            this.pnlButtonsPanel.Name = "pnlButtonsPanel";
            this.pnlButtonsPanel.Size = new Size(771, 50);
            this.pnlButtonsPanel.TabIndex = 1;
            // 
            // chkShowResultWindow
            // 
            this.chkShowResultWindow.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.chkShowResultWindow.BackColor = Color.Transparent;
            this.chkShowResultWindow.ControlHeight = 21;
            this.chkShowResultWindow.ControlWidth = 189;
            this.chkShowResultWindow.LabelText = "Výsledek ověření do okna";
            this.chkShowResultWindow.Location = new Point(378, 13);
            this.chkShowResultWindow.MinimumSize = new Size(21, 21);
            this.chkShowResultWindow.Name = "chkShowResultWindow";
            this.chkShowResultWindow.Size = new Size(189, 21);
            this.chkShowResultWindow.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.ButtonStyle = UIElementButtonStyle.Office2010Button;
            this.btnCancel.Location = new Point(669, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(90, 30);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Zrušit";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.ButtonStyle = UIElementButtonStyle.Office2010Button;
            this.btnOk.Location = new Point(573, 8);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(90, 30);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Ověřit!";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // ShellFilesTimer
            // 
            this.ShellFilesTimer.Interval = 750;
            this.ShellFilesTimer.Tick += new EventHandler(this.ShellFilesTimer_Tick);
            // 
            // WizardNewVerificationForm
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(771, 524);
            this.Controls.Add(this.wizardNewVerificationPanel1);
            this.Controls.Add(this.pnlButtonsPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimumSize = new Size(400, 200);
            this.Name = "WizardNewVerificationForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Průvodce ověřováním podpisů";
            this.FormClosing += new FormClosingEventHandler(this.WizardNewVerificationForm_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.WizardNewVerificationForm_FormClosed);
            this.Load += new EventHandler(this.WizardNewVerificationForm_Load);
            this.pnlButtonsPanel.ClientArea.ResumeLayout(false);
            this.pnlButtonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
