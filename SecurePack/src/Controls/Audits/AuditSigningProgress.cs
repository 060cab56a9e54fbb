/*
 * A fixed dialog without a close box. The signing code drives it through three write-only
 * properties: a description, the current action and the progress value.
 */
using System.Windows.Forms;

namespace SecurePack.Controls.Audits
{
    /// <summary>
    /// Progress of signing an audit file, shown while the signing runs in the background.
    /// </summary>
    public class AuditSigningProgress : SForm
    {
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblAction;
        private ProgressBar pbProgress;

        public AuditSigningProgress()
        {
            InitializeComponent();
        }

        public string Description
        {
            set { lblDescription.Text = value; }
        }

        public string Action
        {
            set { lblAction.Text = value; }
        }

        public int Progress
        {
            // The value must lie within the bar's range, 0 to 100 by default, or the ProgressBar
            // throws.
            set { pbProgress.Value = value; }
        }

        private void InitializeComponent()
        {
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblAction = new System.Windows.Forms.Label();
            this.pbProgress = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(12, 12);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(360, 18);
            // 
            // lblAction
            // 
            this.lblAction.Location = new System.Drawing.Point(12, 34);
            this.lblAction.Name = "lblAction";
            this.lblAction.Size = new System.Drawing.Size(360, 18);
            // 
            // pbProgress
            // 
            this.pbProgress.Location = new System.Drawing.Point(12, 58);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new System.Drawing.Size(360, 20);
            // 
            // AuditSigningProgress
            // 
            this.ClientSize = new System.Drawing.Size(384, 92);
            this.ControlBox = false;
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblAction);
            this.Controls.Add(this.pbProgress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "AuditSigningProgress";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Podepisování";
            this.ResumeLayout(false);
        }
    }
}
