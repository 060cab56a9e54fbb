/*
 * Shows a fixed notice that no scanner is available and one button. The button's DialogResult is
 * Cancel and it is also the CancelButton, so Esc closes the dialog the same way.
 */
namespace AutorizovanaKonverze.GUI
{
    /// <summary>
    /// Scanning of a paper document. No scanner is reachable on this host, so the dialog says so
    /// and closes with Cancel; FullFilePath stays null.
    /// </summary>
    public class ScanningDialog : SettingsBase
    {
        private Infragistics.Win.Misc.UltraLabel lblInfo;
        private Infragistics.Win.Misc.UltraButton btnClose;

        public string FullFilePath { get; }

        public ScanningDialog(string scannerName)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblInfo = new Infragistics.Win.Misc.UltraLabel();
            this.btnClose = new Infragistics.Win.Misc.UltraButton();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(12, 12);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(300, 40);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "Žádný skener není k dispozici.";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(237, 60);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Zavřít";
            // 
            // ScanningDialog
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(324, 95);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnClose);
            this.Name = "ScanningDialog";
            this.Text = "Skenování";
            this.ResumeLayout(false);
        }
    }
}
