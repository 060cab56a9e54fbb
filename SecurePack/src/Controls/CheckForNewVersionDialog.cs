/*
 * Checks for a newer application version and lets the user start downloading it. If the caller
 * passes no result, Load starts a BackgroundWorker whose DoWork fills isNewerVersion, version and
 * ex, and RunWorkerCompleted then calls SetControls on the UI thread. If the caller already has a
 * version, Load calls SetControls directly. SetControls is the one place that turns those three
 * fields into visible state. The canceled flag, set by the cancel button or by closing the form,
 * keeps a late worker completion from touching the controls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using SecurePackLibrary;
using SecurePackLibrary.Authorisation;

namespace SecurePack.Controls {
    public class CheckForNewVersionDialog : SForm {

        /// <summary>
        /// Failure from the background check, used only to append its message to the
        /// connection-error text.
        /// </summary>
        private Exception ex;
        private Version version;
        private bool isNewerVersion;

        /// <summary>
        /// Set on cancel or close and read in RunWorkerCompleted, so a finished check does not
        /// update a dialog the user has already left.
        /// </summary>
        private bool canceled;

        /// <summary>
        /// A null isNewerVersion leaves both fields at their defaults and ignores the version
        /// argument, so version stays null and Load runs the check itself.
        /// </summary>
        public CheckForNewVersionDialog(bool? isNewerVersion, Version version) {
            InitializeComponent();
            if (isNewerVersion != null) {

                // nastavit promenne
                this.isNewerVersion = (bool)isNewerVersion;
                this.version = version;

            }
        }

        private void CheckForNewVersionDialog_Load(object sender, EventArgs e) {
            // A null version here means no result was supplied, so the check is started rather
            // than shown.
            if (version == null) {

                // nebyla poskytnuta verze azkotrola nove verze probiha -> spustit novy proces
                lbAction.Text = "Zjišťuji dostupnost nové verze aplikace MeldeVik...";

                // aktivity indikator
                aiCheckingForUpdates.Start();

                bwCheckingNewVersion.RunWorkerAsync();

            } else {

                this.SetControls();

            }

        }

        /// <summary>
        /// Runs on a worker thread and only writes the fields. All control updates wait for
        /// RunWorkerCompleted.
        /// </summary>
        private void bwCheckingNewVersion_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
            // stahnout informace o aktualizaci a zahajit koktrolu
            this.isNewerVersion = Version.IsThereNewVersion(out this.version, out this.ex);
        }


        private void SetControls() {
            this.aiCheckingForUpdates.Stop(true);

            // zvenout prvky
            btCancel.Visible = false;
            // Cancel and close buttons sit at the same spot in the layout, so swapping their
            // visibility turns the cancel button into a close button once the check ends.
            btClose.Visible = true;

            // A null version after the check means the lookup failed. The activity indicator is
            // then left visible but stopped.
            if (version == null) {

                // mrk... chyba pripojeni...
                lbAction.Text = "Nastal problém při spojení se serverem. "
                                + (this.ex != null ? this.ex.Message : string.Empty);

            } else {

                // dilo se povedlo...
                aiCheckingForUpdates.Visible = false;
                // Only with a newer version are the comparison group box and download button
                // revealed. Both start hidden in InitializeComponent.
                if (isNewerVersion) {

                    // je to tam... nabidnout download nove verze...
                    lbAction.Text = "Byla nalezena novější verze aplikace:";
                    lbYourVersion.Value = Version.thisVersion.ToString();
                    lbAvailableVersion.Value = version.CurrentVersion;
                    lbPublishDate.Value = version.Date;
                    lbNote.Text = version.Note;
                    gbNewVersion.Visible = true;
                    btDownloadAndInstall.Visible = true;

                } else {

                    // kam mame jit dal...
                    lbAction.Text = "Nebyly nalezeny žádné nové aktualizace.";

                }


            }

        }

        #region Specific events handling
        private void bwCheckingNewVersion_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
            // cekani hotovo - zobrazit odpoved
            if (!this.canceled) {
                this.SetControls();
            }
        }

        #endregion

        #region Buttons events

        // close download dialog
        private void btCancel_Click(object sender, EventArgs e) {
            this.canceled = true;
            this.DialogResult = DialogResult.Cancel;
        }

        // abort
        private void CheckForNewVersionDialog_FormClosing(object sender, FormClosingEventArgs e) {
            canceled = true;
        }

        // download update
        private void btDownloadAndInstall_Click(object sender, EventArgs e) {
            if (version != null) {
                DateTime date;
                // Refuses the download when the licence has an expiration date earlier than the
                // new version's release date. If version.Date does not parse, or no expiration
                // date is set, the check is skipped and the download goes ahead.
                if (DateTime.TryParse(version.Date, out date) && Licence.loadedLicence.expirationDate != null && Licence.loadedLicence.expirationDate < date) {
                    MessageBox.Show(this, "Aktualizovat Vaši aplikaci na novou verzi již bohužel není možné, protože Vaše licence umožňuje stahovat nové verze do: " + Licence.loadedLicence.expirationDate.ToString() + "\r\nPokud máte o novou verzi zájem, obraťte se prosím na dodavatele, děkujeme.",
                    "Licence", MessageBoxButtons.OK, MessageBoxIcon.Error);
                } else {
                    // An OK from the download dialog means the installer was started, so this
                    // dialog closes with OK too and its caller can react.
                    if (new DownloadAndInstallDialog(version).ShowDialog() == DialogResult.OK) {
                        this.DialogResult = DialogResult.OK;
                    }
                }
            } else {
                MessageBox.Show("Verze není dostupná.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // close dialog
        private void btClose_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraLabel lbAction;
        private Infragistics.Win.Misc.UltraGroupBox gbNewVersion;
        private Label lbPublishDate;
        private Label lbAvailableVersion;
        private Label lbYourVersion;
        private System.ComponentModel.BackgroundWorker bwCheckingNewVersion;
        private Infragistics.Win.Misc.UltraLabel lbNote;
        private UltraButton2 btClose;
        private UltraButton2 btDownloadAndInstall;
        private UltraButton2 btCancel;
        private Infragistics.Win.UltraActivityIndicator.UltraActivityIndicator aiCheckingForUpdates;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.lbAction = new Infragistics.Win.Misc.UltraLabel();
            this.gbNewVersion = new Infragistics.Win.Misc.UltraGroupBox();
            this.lbNote = new Infragistics.Win.Misc.UltraLabel();
            this.lbPublishDate = new Label();
            this.lbAvailableVersion = new Label();
            this.lbYourVersion = new Label();
            this.bwCheckingNewVersion = new System.ComponentModel.BackgroundWorker();
            this.btClose = new UltraButton2();
            this.btDownloadAndInstall = new UltraButton2();
            this.btCancel = new UltraButton2();
            this.aiCheckingForUpdates = new Infragistics.Win.UltraActivityIndicator.UltraActivityIndicator();
            ((System.ComponentModel.ISupportInitialize)(this.gbNewVersion)).BeginInit();
            this.gbNewVersion.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbAction
            // 
            this.lbAction.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            appearance1.TextVAlignAsString = "Bottom";
            this.lbAction.Appearance = appearance1;
            this.lbAction.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbAction.Location = new System.Drawing.Point(11, 11);
            this.lbAction.Name = "lbAction";
            this.lbAction.Size = new System.Drawing.Size(423, 38);
            this.lbAction.TabIndex = 0;
            this.lbAction.Text = "lbAction";
            // 
            // gbNewVersion
            // 
            this.gbNewVersion.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gbNewVersion.Controls.Add(this.lbNote);
            this.gbNewVersion.Controls.Add(this.lbPublishDate);
            this.gbNewVersion.Controls.Add(this.lbAvailableVersion);
            this.gbNewVersion.Controls.Add(this.lbYourVersion);
            this.gbNewVersion.Location = new System.Drawing.Point(11, 81);
            this.gbNewVersion.Name = "gbNewVersion";
            this.gbNewVersion.Size = new System.Drawing.Size(423, 176);
            this.gbNewVersion.TabIndex = 1;
            this.gbNewVersion.Visible = false;
            // 
            // lbNote
            // 
            this.lbNote.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lbNote.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbNote.Location = new System.Drawing.Point(5, 81);
            this.lbNote.Name = "lbNote";
            this.lbNote.Size = new System.Drawing.Size(413, 75);
            this.lbNote.TabIndex = 2;
            this.lbNote.Text = "lbNote";
            // 
            // lbPublishDate
            // 
            this.lbPublishDate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lbPublishDate.BackColor = System.Drawing.Color.Transparent;
            this.lbPublishDate.ControlHeight = 18;
            this.lbPublishDate.ControlWidth = 413;
            this.lbPublishDate.LabelColor = System.Drawing.Color.Empty;
            this.lbPublishDate.LabelText = "Datum vydání:";
            this.lbPublishDate.LabelWidth = 102;
            this.lbPublishDate.Location = new System.Drawing.Point(5, 50);
            this.lbPublishDate.Name = "lbPublishDate";
            this.lbPublishDate.Size = new System.Drawing.Size(413, 18);
            this.lbPublishDate.TabIndex = 2;
            this.lbPublishDate.Value = "lbPublishDate";
            this.lbPublishDate.ValueColor = System.Drawing.Color.Empty;
            // 
            // lbAvailableVersion
            // 
            this.lbAvailableVersion.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lbAvailableVersion.BackColor = System.Drawing.Color.Transparent;
            this.lbAvailableVersion.ControlHeight = 18;
            this.lbAvailableVersion.ControlWidth = 413;
            this.lbAvailableVersion.LabelColor = System.Drawing.Color.Empty;
            this.lbAvailableVersion.LabelText = "Dostupná verze:";
            this.lbAvailableVersion.LabelWidth = 102;
            this.lbAvailableVersion.Location = new System.Drawing.Point(5, 27);
            this.lbAvailableVersion.Name = "lbAvailableVersion";
            this.lbAvailableVersion.Size = new System.Drawing.Size(413, 18);
            this.lbAvailableVersion.TabIndex = 1;
            this.lbAvailableVersion.Value = "lbAvailableVersion";
            this.lbAvailableVersion.ValueColor = System.Drawing.Color.Empty;
            // 
            // lbYourVersion
            // 
            this.lbYourVersion.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lbYourVersion.BackColor = System.Drawing.Color.Transparent;
            this.lbYourVersion.ControlHeight = 18;
            this.lbYourVersion.ControlWidth = 413;
            this.lbYourVersion.LabelColor = System.Drawing.Color.Empty;
            this.lbYourVersion.LabelText = "Vaše verze:";
            this.lbYourVersion.LabelWidth = 102;
            this.lbYourVersion.Location = new System.Drawing.Point(5, 3);
            this.lbYourVersion.Name = "lbYourVersion";
            this.lbYourVersion.Size = new System.Drawing.Size(413, 18);
            this.lbYourVersion.TabIndex = 0;
            this.lbYourVersion.Value = "lbYourVersion";
            this.lbYourVersion.ValueColor = System.Drawing.Color.Empty;
            // 
            // bwCheckingNewVersion
            // 
            this.bwCheckingNewVersion.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwCheckingNewVersion_DoWork);
            this.bwCheckingNewVersion.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwCheckingNewVersion_RunWorkerCompleted);
            // 
            // btClose
            // 
            this.btClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btClose.Location = new System.Drawing.Point(370, 270);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(64, 20);
            this.btClose.TabIndex = 3;
            this.btClose.Text = "Zavřít ";
            this.btClose.Visible = false;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // btDownloadAndInstall
            // 
            this.btDownloadAndInstall.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btDownloadAndInstall.Location = new System.Drawing.Point(229, 270);
            this.btDownloadAndInstall.Name = "btDownloadAndInstall";
            this.btDownloadAndInstall.Size = new System.Drawing.Size(136, 20);
            this.btDownloadAndInstall.TabIndex = 4;
            this.btDownloadAndInstall.Text = "Stáhnout a nainstalovat";
            this.btDownloadAndInstall.Visible = false;
            this.btDownloadAndInstall.Click += new System.EventHandler(this.btDownloadAndInstall_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btCancel.Location = new System.Drawing.Point(370, 270);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(64, 20);
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "Zrušit";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // aiCheckingForUpdates
            // 
            this.aiCheckingForUpdates.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.aiCheckingForUpdates.AnimationSpeed = 30;
            this.aiCheckingForUpdates.CausesValidation = true;
            this.aiCheckingForUpdates.Location = new System.Drawing.Point(10, 55);
            this.aiCheckingForUpdates.Name = "aiCheckingForUpdates";
            this.aiCheckingForUpdates.Size = new System.Drawing.Size(423, 20);
            this.aiCheckingForUpdates.TabIndex = 6;
            this.aiCheckingForUpdates.TabStop = true;
            // 
            // CheckForNewVersionDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(445, 292);
            this.Controls.Add(this.aiCheckingForUpdates);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btDownloadAndInstall);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.gbNewVersion);
            this.Controls.Add(this.lbAction);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(172, 175);
            this.Name = "CheckForNewVersionDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Aktualizace aplikace";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CheckForNewVersionDialog_FormClosing);
            this.Load += new System.EventHandler(this.CheckForNewVersionDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gbNewVersion)).EndInit();
            this.gbNewVersion.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion


    }
}
