/*
 * Hosts the signing wizard panel and drives it with Back, Next, Sign and Cancel buttons. Files
 * come from the constructor and, while the dialog is open, from the shell file list that
 * SMainForm._Instance holds; a timer polls that list. Sign either returns an error text at once or
 * starts the signing. The panel's ActionCompleted event then closes the form with OK, or brings
 * the buttons back after a failure. Closing with Cancel asks for confirmation, and every close
 * clears the shell list and the temporary background image.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using SecurePack.OpenJPEG;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SecurePack.Controls
{
    /// <summary>
    /// Wizard dialog around WizardNewSignPanel: file selection, signature settings, then the
    /// progress view while signing. It closes with OK once the signing has run.
    /// </summary>
    public class WizardNewSignForm : SForm
    {
        private IContainer components;
        private WizardNewSignPanel wizardNewSignPanel1;
        private UltraPanel pnlButtonsPanel;
        private UltraButton2 btnBack;
        private UltraButton2 btnNext;
        private UltraButton2 btnCancel;
        private UltraButton2 btnOk;
        private Timer ShellFilesTimer;

        /// <summary>
        /// Shell list count seen at the last tick. Because it starts at zero, the first tick that
        /// finds any shell files replaces the file list given to the constructor.
        /// </summary>
        private int lastShellFiles = 0;

        /// <param name="signForCUZK">Signing of survey records (ZPMZ) for ČÚZK.</param>
        public WizardNewSignForm(bool signForCUZK)
        {
            InitializeComponent();
            wizardNewSignPanel1._SignForCUZK = signForCUZK;
            if (signForCUZK)
                Text = "Průvodce podepisováním ZPMZ pro ČÚZK";
            wizardNewSignPanel1._NavigateToFirst();
            // This handler is the only place where the form closes with OK.
            wizardNewSignPanel1.ActionCompleted += ActionCompleted;
        }

        /// <param name="filenames">The files to sign.</param>
        /// <param name="signForCUZK">Signing of survey records (ZPMZ) for ČÚZK.</param>
        public WizardNewSignForm(List<string> filenames, bool signForCUZK) : this(signForCUZK)
        {
            wizardNewSignPanel1._Filenames = filenames.ToArray();
            // Files chosen in the file manager after this one are collected in the shell list.
            ShellFilesTimer.Enabled = true;
        }

        /// <summary>
        /// The configuration the signing ran with; the default value until Sign started it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public SignatureConfig _SignatureConfig
        {
            get { return wizardNewSignPanel1._SignatureConfig; }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            wizardNewSignPanel1._NavigateToPreviousTab();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            wizardNewSignPanel1._NavigateToNextTab();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // With no files selected, the method stops here and the wizard stays as it is, so Sign
            // is never called with an empty selection.
            if (wizardNewSignPanel1._Count == 0)
            {
                MessageBox.Show("Nejsou vybrány žádné soubory k podepsání!", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Polling stops before Sign so the file list cannot change while signing runs. Neither
            // a failed start nor a failed run turns it back on.
            ShellFilesTimer.Enabled = false;
            string errorMessage = wizardNewSignPanel1.Sign();
            // Null or empty means the signing started. Any other text is shown and the buttons
            // stay, so the user can change settings and try again.
            if (!string.IsNullOrEmpty(errorMessage))
            {
                MessageBox.Show(errorMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // No way to leave while signing; ActionCompleted brings the buttons back after an error.
            ControlBox = false;
            btnOk.Visible = btnCancel.Visible = btnBack.Visible = btnNext.Visible = false;
        }

        private void ActionCompleted(object sender, ActionEventArgs e)
        {
            if (e.Result)
            {
                // Setting DialogResult alone closes only a modal form; Close also covers a form
                // shown non-modally.
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                // On failure the buttons and the close box return, so the user can go back, change
                // settings or cancel.
                btnOk.Visible = btnCancel.Visible = btnBack.Visible = btnNext.Visible = true;
                ControlBox = true;
            }
        }

        private void WizardNewSignForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // DialogResult is Cancel both after the Zrušit button and when a modal dialog is
            // closed from its title bar, so both paths ask. The default answer is No.
            if (DialogResult == DialogResult.Cancel && MessageBox.Show(@"Přejete si zrušit operaci podepisování a ukončit tohoto průvodce?", @"Podepisování souborů", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                e.Cancel = true;
                // Reset to None so the modal form does not close again straight away.
                DialogResult = DialogResult.None;
            }
        }

        private void WizardNewSignForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The shell list is shared through SMainForm._Instance. Clearing it on every close
            // lets the next wizard start with no files.
            SMainForm._Instance.ShellFilesList.Clear();
            // The background image chosen in the wizard served this signing only.
            ImageProcessor.DeleteTempImageFile();
        }

        private void ShellFilesTimer_Tick(object sender, EventArgs e)
        {
            // Only a change in count triggers a copy. For example, going from 0 to 3 copies all
            // three names and stores 3. Files selected within one 750 ms interval arrive in one
            // update.
            if (lastShellFiles != SMainForm._Instance.ShellFilesList.Count)
            {
                lastShellFiles = SMainForm._Instance.ShellFilesList.Count;
                wizardNewSignPanel1._Filenames = SMainForm._Instance.ShellFilesList.ToArray();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // components owns ShellFilesTimer, so this also stops and frees the timer.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.wizardNewSignPanel1 = new WizardNewSignPanel();
            this.pnlButtonsPanel = new UltraPanel();
            this.btnBack = new UltraButton2();
            this.btnNext = new UltraButton2();
            this.btnCancel = new UltraButton2();
            this.btnOk = new UltraButton2();
            this.ShellFilesTimer = new Timer(this.components);
            this.pnlButtonsPanel.ClientArea.SuspendLayout();
            this.pnlButtonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizardNewSignPanel1
            // 
            this.wizardNewSignPanel1.BackColor = Color.Transparent;
            this.wizardNewSignPanel1.Dock = DockStyle.Fill;
            this.wizardNewSignPanel1.Font = new Font("Tahoma", 8.25F);
            this.wizardNewSignPanel1.Location = new Point(0, 0);
            this.wizardNewSignPanel1.Name = "wizardNewSignPanel1";
            this.wizardNewSignPanel1.Size = new Size(799, 570);
            this.wizardNewSignPanel1.TabIndex = 0;
            // 
            // pnlButtonsPanel.ClientArea
            // 
            this.pnlButtonsPanel.ClientArea.Controls.Add(this.btnBack);
            this.pnlButtonsPanel.ClientArea.Controls.Add(this.btnNext);
            this.pnlButtonsPanel.ClientArea.Controls.Add(this.btnOk);
            this.pnlButtonsPanel.ClientArea.Controls.Add(this.btnCancel);
            // 
            // pnlButtonsPanel
            // 
            this.pnlButtonsPanel.Dock = DockStyle.Bottom;
            this.pnlButtonsPanel.Font = new Font("Tahoma", 8.25F);
            this.pnlButtonsPanel.Location = new Point(0, 570);
            this.pnlButtonsPanel.Name = "pnlButtonsPanel";
            this.pnlButtonsPanel.Size = new Size(799, 50);
            this.pnlButtonsPanel.TabIndex = 1;
            // 
            // btnBack
            // 
            this.btnBack.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnBack.ButtonStyle = UIElementButtonStyle.Office2010Button;
            this.btnBack.Location = new Point(409, 8);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new Size(90, 30);
            this.btnBack.TabIndex = 0;
            this.btnBack.Text = "< Zpět";
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnNext.ButtonStyle = UIElementButtonStyle.Office2010Button;
            this.btnNext.Location = new Point(505, 8);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(90, 30);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "Další >";
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.ButtonStyle = UIElementButtonStyle.Office2010Button;
            this.btnOk.Location = new Point(601, 8);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(90, 30);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "Podepsat!";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.ButtonStyle = UIElementButtonStyle.Office2010Button;
            this.btnCancel.Location = new Point(697, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(90, 30);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Zrušit";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // ShellFilesTimer
            // 
            this.ShellFilesTimer.Interval = 750;
            this.ShellFilesTimer.Tick += new EventHandler(this.ShellFilesTimer_Tick);
            // 
            // WizardNewSignForm
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(799, 620);
            this.Controls.Add(this.wizardNewSignPanel1);
            this.Controls.Add(this.pnlButtonsPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimumSize = new Size(400, 200);
            this.Name = "WizardNewSignForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Průvodce podepisováním souborů";
            this.FormClosing += new FormClosingEventHandler(this.WizardNewSignForm_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.WizardNewSignForm_FormClosed);
            this.pnlButtonsPanel.ClientArea.ResumeLayout(false);
            this.pnlButtonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
