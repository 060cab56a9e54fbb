/*
 * Shows a heading, the name of the file now being processed and a progress bar. Callers drive it
 * only through write-only setters, so it keeps no state of its own.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace SecurePack.Controls
{
    /// <summary>
    /// Progress view of signing: the file being processed and the share of files done.
    /// </summary>
    public class SignProgressPanel : UserControl
    {
        private Infragistics.Win.Misc.UltraLabel lblHeaderText;
        private Label lblAction;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar ultraProgressBar1;

        public SignProgressPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The heading above the progress, for the verification's view.
        /// </summary>
        protected string HeaderText
        {
            // Protected, so only a derived panel can replace the default heading set in
            // InitializeComponent.
            set { lblHeaderText.Text = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string _Action
        {
            set { lblAction.Value = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int _ProgressValue
        {
            // The value goes to the bar unchanged; no range check is made here.
            set { ultraProgressBar1.Value = value; }
        }

        private void InitializeComponent()
        {
            this.lblHeaderText = new Infragistics.Win.Misc.UltraLabel();
            this.lblAction = new SecurePack.Controls.Label();
            this.ultraProgressBar1 = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.SuspendLayout();
            // 
            // lblHeaderText
            // 
            this.lblHeaderText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHeaderText.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblHeaderText.Location = new System.Drawing.Point(14, 10);
            this.lblHeaderText.Name = "lblHeaderText";
            this.lblHeaderText.Size = new System.Drawing.Size(220, 24);
            this.lblHeaderText.TabIndex = 0;
            this.lblHeaderText.Text = "Probíhá podepisování souborů...";
            // 
            // lblAction
            // 
            this.lblAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAction.BackColor = System.Drawing.Color.Transparent;
            this.lblAction.ControlHeight = 21;
            this.lblAction.ControlWidth = 220;
            this.lblAction.LabelText = "Zpracovávaný soubor:";
            this.lblAction.LabelWidth = 150;
            this.lblAction.Location = new System.Drawing.Point(14, 40);
            this.lblAction.Name = "lblAction";
            this.lblAction.Size = new System.Drawing.Size(220, 21);
            this.lblAction.TabIndex = 1;
            this.lblAction.Value = string.Empty;
            this.lblAction.ValueColor = System.Drawing.Color.Blue;
            // 
            // ultraProgressBar1
            // 
            this.ultraProgressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraProgressBar1.Location = new System.Drawing.Point(14, 67);
            this.ultraProgressBar1.Name = "ultraProgressBar1";
            this.ultraProgressBar1.Size = new System.Drawing.Size(220, 23);
            this.ultraProgressBar1.TabIndex = 2;
            // 
            // SignProgressPanel
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ultraProgressBar1);
            this.Controls.Add(this.lblAction);
            this.Controls.Add(this.lblHeaderText);
            this.MinimumSize = new System.Drawing.Size(250, 100);
            this.Name = "SignProgressPanel";
            this.Size = new System.Drawing.Size(250, 100);
            this.ResumeLayout(false);
        }
    }
}
