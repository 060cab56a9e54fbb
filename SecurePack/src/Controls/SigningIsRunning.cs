/*
 * A fixed dialog with a heading and a marquee progress bar that shows no count; with ControlBox
 * off, the user cannot close it from its title bar.
 */
using System.Windows.Forms;

namespace SecurePack.Controls
{
    /// <summary>
    /// Shown while files dropped on the program are signed in the background; the main window
    /// closes it when the signing ends.
    /// </summary>
    public class SigningIsRunning : SForm
    {
        private Infragistics.Win.Misc.UltraLabel lblText;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar ultraProgressBar1;

        public SigningIsRunning()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblText = new Infragistics.Win.Misc.UltraLabel();
            this.ultraProgressBar1 = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblText.Location = new System.Drawing.Point(12, 20);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(300, 24);
            this.lblText.TabIndex = 0;
            this.lblText.Text = "Probíhá podepisování souborů...";
            // 
            // ultraProgressBar1
            // 
            this.ultraProgressBar1.Location = new System.Drawing.Point(12, 54);
            this.ultraProgressBar1.Name = "ultraProgressBar1";
            this.ultraProgressBar1.Size = new System.Drawing.Size(300, 23);
            this.ultraProgressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.ultraProgressBar1.TabIndex = 1;
            // 
            // SigningIsRunning
            // 
            this.ClientSize = new System.Drawing.Size(324, 100);
            this.ControlBox = false;
            this.Controls.Add(this.ultraProgressBar1);
            this.Controls.Add(this.lblText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MinimumSize = new System.Drawing.Size(200, 100);
            this.Name = "SigningIsRunning";
            this.ShowInTaskbar = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MeldeVik - podepisování";
            this.ResumeLayout(false);
        }
    }
}
