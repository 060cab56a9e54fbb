namespace SecurePack.Controls.Verification
{
    partial class VerificationResultsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this.pnlButtonsPanel = new Infragistics.Win.Misc.UltraPanel();
            this.lblVisualDelimiter = new Infragistics.Win.Misc.UltraLabel();
            this.btnOk = new SecurePack.Controls.UltraButton2();
            this.verificationPanel1 = new SecurePack.Controls.Verification.VerificationPanel();
            this.pnlButtonsPanel.ClientArea.SuspendLayout();
            this.pnlButtonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtonsPanel
            // 
            // 
            // pnlButtonsPanel.ClientArea
            // 
            this.pnlButtonsPanel.ClientArea.Controls.Add(this.lblVisualDelimiter);
            this.pnlButtonsPanel.ClientArea.Controls.Add(this.btnOk);
            this.pnlButtonsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtonsPanel.Location = new System.Drawing.Point(0, 614);
            this.pnlButtonsPanel.Name = "pnlButtonsPanel";
            this.pnlButtonsPanel.Size = new System.Drawing.Size(884, 50);
            this.pnlButtonsPanel.TabIndex = 1;
            // 
            // lblVisualDelimiter
            // 
            appearance9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(178)))), ((int)(((byte)(227)))));
            this.lblVisualDelimiter.Appearance = appearance9;
            this.lblVisualDelimiter.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblVisualDelimiter.Location = new System.Drawing.Point(0, 0);
            this.lblVisualDelimiter.Name = "lblVisualDelimiter";
            this.lblVisualDelimiter.Size = new System.Drawing.Size(884, 1);
            this.lblVisualDelimiter.TabIndex = 7;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOk.Location = new System.Drawing.Point(782, 8);
            this.btnOk.Name = "btnOk";
            this.btnOk.ShowFocusRect = false;
            this.btnOk.Size = new System.Drawing.Size(90, 30);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Zavřít";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // verificationPanel1
            // 
            this.verificationPanel1._AllowContextMenuGlobalItems = false;
            this.verificationPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.verificationPanel1.Location = new System.Drawing.Point(0, 0);
            this.verificationPanel1.Name = "verificationPanel1";
            this.verificationPanel1.Size = new System.Drawing.Size(884, 614);
            this.verificationPanel1.TabIndex = 2;
            // 
            // VerificationResultsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 664);
            this.Controls.Add(this.verificationPanel1);
            this.Controls.Add(this.pnlButtonsPanel);
            this.MinimumSize = new System.Drawing.Size(400, 400);
            this.Name = "VerificationResultsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Výsledek ověření";
            this.pnlButtonsPanel.ClientArea.ResumeLayout(false);
            this.pnlButtonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel pnlButtonsPanel;
        private Infragistics.Win.Misc.UltraLabel lblVisualDelimiter;
        private UltraButton2 btnOk;
        private VerificationPanel verificationPanel1;
    }
}
