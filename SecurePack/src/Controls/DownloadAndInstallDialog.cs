/*
 * Downloads a new application installer to the temporary folder with a WebClient, shows progress,
 * and on confirmation launches the downloaded file. The constructor subscribes the progress and
 * completion handlers before calling Go, so the download starts while the dialog is being built,
 * before it is shown. Completion is decided in one handler that checks the user's cancel flag,
 * then any error, then asks whether to install. Each path sets DialogResult, which closes the
 * modal dialog and reports back to the caller.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Win.Misc;

namespace SecurePack.Controls {
    public class DownloadAndInstallDialog : SForm {

        /// <summary>
        /// Single client for the one download. btCancel_Click stops it through CancelAsync.
        /// </summary>
        private WebClient webClient = new WebClient();
        private bool cancel;

        /// <summary>
        /// Full temp path of the download, kept so the completion handler can start the same file.
        /// </summary>
        private string tmpFile;

        public DownloadAndInstallDialog(Version version)
        {
            InitializeComponent();
            webClient.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(webClient_DownloadFileCompleted);
            webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(webClient_DownloadProgressChanged);
            this.Go(version);
        }

        // export
        private void Go(Version version)
        {
            if (version == null) {
                MessageBox.Show("Verze není dostupná.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // vystaveni akce a spusteni exportu...
            lbAction.Value = "stahování...";

            Uri _url = new Uri(version.Link);

            // ziskat nazev souboru
            int position = _url.LocalPath.LastIndexOf('/');
            // Takes the last path segment as the file name: a LocalPath of /files/setup.exe gives
            // position 6 and the name setup.exe.
            string _file = _url.LocalPath.Substring(position + 1);

            // cesta v temp adresari
            tmpFile = Path.Combine(Path.GetTempPath(), _file);

            webClient.DownloadFileAsync(new Uri(version.Link), tmpFile);

        }

        private void webClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // Integer division by 1024 gives whole kilobytes: 1536000 of 3072000 bytes at 50
            // percent shows 1500 z 3000 kB (50 %).
            string bytes = (e.BytesReceived / 1024).ToString() + " z " + (e.TotalBytesToReceive / 1024).ToString() + " kB";
            string perc = e.ProgressPercentage.ToString() + " %";
            lbProgress.Value = bytes + " (" + perc + ")";
            pbDownload.Value = e.ProgressPercentage;
        }

        private void webClient_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            // CancelAsync still raises this completion event, so the cancel flag is checked first
            // to close quietly, without the error message or the install prompt.
            if (cancel) {
                this.DialogResult = DialogResult.Cancel;
                return;
            }

            if (e.Error != null) {
                MessageBox.Show(this, e.Error.Message, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.Cancel;
                return;
            }

            // je hotovo - dat otvazku... A dat na vyber...
            lbAction.Value = "Stahování dokončeno.";

            switch (MessageBox.Show(this, "Přejete si nyní nainstalovat novou verzi aplikace? Stávající aplikace bude ukončena.", "Aktualizace", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk)) {
                case DialogResult.OK:
                    // instalace novy verze
                    System.Diagnostics.Process.Start(tmpFile);
                    this.DialogResult = DialogResult.OK;
                    break;
                case DialogResult.Cancel:
                    this.DialogResult = DialogResult.Cancel;
                    break;

            }

        }

        private void btCancel_Click(object sender, EventArgs e) {
            cancel = true;
            webClient.CancelAsync();
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private Label lbAction;
        private Label lbProgress;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar pbDownload;
        private UltraButton2 btCancel;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbAction = new Label();
            this.lbProgress = new Label();
            this.pbDownload = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.btCancel = new UltraButton2();
            this.SuspendLayout();
            // 
            // lbAction
            // 
            this.lbAction.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lbAction.BackColor = System.Drawing.Color.Transparent;
            this.lbAction.ControlHeight = 22;
            this.lbAction.ControlWidth = 411;
            this.lbAction.LabelColor = System.Drawing.Color.Empty;
            this.lbAction.LabelText = "Akce";
            this.lbAction.LabelWidth = 40;
            this.lbAction.Location = new System.Drawing.Point(13, 13);
            this.lbAction.Name = "lbAction";
            this.lbAction.Size = new System.Drawing.Size(411, 22);
            this.lbAction.TabIndex = 0;
            this.lbAction.Value = "-";
            this.lbAction.ValueColor = System.Drawing.Color.Empty;
            // 
            // lbProgress
            // 
            this.lbProgress.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lbProgress.BackColor = System.Drawing.Color.Transparent;
            this.lbProgress.ControlHeight = 22;
            this.lbProgress.ControlWidth = 411;
            this.lbProgress.LabelColor = System.Drawing.Color.Empty;
            this.lbProgress.LabelText = "Stav";
            this.lbProgress.LabelWidth = 40;
            this.lbProgress.Location = new System.Drawing.Point(13, 42);
            this.lbProgress.Name = "lbProgress";
            this.lbProgress.Size = new System.Drawing.Size(411, 22);
            this.lbProgress.TabIndex = 1;
            this.lbProgress.Value = "-";
            this.lbProgress.ValueColor = System.Drawing.Color.Empty;
            // 
            // pbDownload
            // 
            this.pbDownload.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pbDownload.Location = new System.Drawing.Point(14, 72);
            this.pbDownload.Name = "pbDownload";
            this.pbDownload.Size = new System.Drawing.Size(410, 25);
            this.pbDownload.TabIndex = 2;
            this.pbDownload.Text = "[Formatted]";
            // 
            // btCancel
            // 
            this.btCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btCancel.Location = new System.Drawing.Point(344, 112);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(80, 25);
            this.btCancel.TabIndex = 3;
            this.btCancel.Text = "Zrušit";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // DownloadAndInstallDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.ClientSize = new System.Drawing.Size(437, 150);
            this.ControlBox = false;
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.pbDownload);
            this.Controls.Add(this.lbProgress);
            this.Controls.Add(this.lbAction);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MinimumSize = new System.Drawing.Size(245, 133);
            this.Name = "DownloadAndInstallDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Aktualizace aplikace";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
