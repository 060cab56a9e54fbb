namespace SecurePack.Controls.Settings
{
    partial class CommonSignConfig
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private CheckEditor chkIncludeCertChain;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pbWarningIcon1;
        private ComboEditor cboHashAlgorithm;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pbWarningIcon2;
        private Infragistics.Win.Misc.UltraLabel lblAlgorithmWarning;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommonSignConfig));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.pbWarningIcon1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.pbWarningIcon2 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.lblAlgorithmWarning = new Infragistics.Win.Misc.UltraLabel();
            this.cboHashAlgorithm = new SecurePack.Controls.ComboEditor();
            this.chkIncludeCertChain = new SecurePack.Controls.CheckEditor();
            this.SuspendLayout();
            // 
            // pbWarningIcon1
            // 
            this.pbWarningIcon1.AutoSize = true;
            this.pbWarningIcon1.BorderShadowColor = System.Drawing.Color.Empty;
            this.pbWarningIcon1.Image = ((object)(resources.GetObject("pbWarningIcon1.Image")));
            this.pbWarningIcon1.Location = new System.Drawing.Point(312, 8);
            this.pbWarningIcon1.Name = "pbWarningIcon1";
            this.pbWarningIcon1.Size = new System.Drawing.Size(16, 16);
            this.pbWarningIcon1.TabIndex = 7;
            // 
            // pbWarningIcon2
            // 
            this.pbWarningIcon2.AutoSize = true;
            this.pbWarningIcon2.BorderShadowColor = System.Drawing.Color.Empty;
            this.pbWarningIcon2.Image = ((object)(resources.GetObject("pbWarningIcon2.Image")));
            this.pbWarningIcon2.Location = new System.Drawing.Point(37, 70);
            this.pbWarningIcon2.Name = "pbWarningIcon2";
            this.pbWarningIcon2.Size = new System.Drawing.Size(16, 16);
            this.pbWarningIcon2.TabIndex = 9;
            // 
            // lblAlgorithmWarning
            // 
            appearance1.ForeColor = System.Drawing.Color.Red;
            appearance1.TextVAlignAsString = "Middle";
            this.lblAlgorithmWarning.Appearance = appearance1;
            this.lblAlgorithmWarning.Location = new System.Drawing.Point(64, 53);
            this.lblAlgorithmWarning.Name = "lblAlgorithmWarning";
            this.lblAlgorithmWarning.Size = new System.Drawing.Size(405, 57);
            this.lblAlgorithmWarning.TabIndex = 8;
            this.lblAlgorithmWarning.Text = "Vybraný algoritmus již nesplňuje současná bezpečnostní kritéria. Od roku 2010 se j" +
    "eho použití nedoporučuje. Zvažte proto volbu některé z bezpečnějších variant..." +
    "";
            // 
            // cboHashAlgorithm
            // 
            this.cboHashAlgorithm.BackColor = System.Drawing.Color.Transparent;
            this.cboHashAlgorithm.ControlHeight = 21;
            this.cboHashAlgorithm.ControlWidth = 303;
            this.cboHashAlgorithm.HorizontalOrientation = true;
            this.cboHashAlgorithm.LabelText = "Hash algoritmus:";
            this.cboHashAlgorithm.LabelWidth = 120;
            this.cboHashAlgorithm.Location = new System.Drawing.Point(3, 3);
            this.cboHashAlgorithm.Name = "cboHashAlgorithm";
            this.cboHashAlgorithm.Size = new System.Drawing.Size(303, 21);
            this.cboHashAlgorithm.TabIndex = 6;
            this.cboHashAlgorithm.SelectionChanged += new System.EventHandler<System.EventArgs>(this.cboHashAlgorithm_SelectionChanged);
            // 
            // chkIncludeCertChain
            // 
            this.chkIncludeCertChain.BackColor = System.Drawing.Color.Transparent;
            this.chkIncludeCertChain.ControlHeight = 21;
            this.chkIncludeCertChain.ControlWidth = 432;
            this.chkIncludeCertChain.LabelText = "Zahrnout do podpisu nadřazené certifikáty CA";
            this.chkIncludeCertChain.Location = new System.Drawing.Point(37, 30);
            this.chkIncludeCertChain.MinimumSize = new System.Drawing.Size(21, 21);
            this.chkIncludeCertChain.Name = "chkIncludeCertChain";
            this.chkIncludeCertChain.Size = new System.Drawing.Size(432, 21);
            this.chkIncludeCertChain.TabIndex = 0;
            this.chkIncludeCertChain.Visible = false;
            // 
            // CommonSignConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pbWarningIcon2);
            this.Controls.Add(this.lblAlgorithmWarning);
            this.Controls.Add(this.pbWarningIcon1);
            this.Controls.Add(this.cboHashAlgorithm);
            this.Controls.Add(this.chkIncludeCertChain);
            this.Name = "CommonSignConfig";
            this.Size = new System.Drawing.Size(979, 122);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
