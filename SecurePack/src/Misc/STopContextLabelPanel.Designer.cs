namespace SecurePack.Misc
{
    partial class STopContextLabelPanel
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.lblLabelText = new Infragistics.Win.Misc.UltraLabel();
            this.lblExtraLabelText = new Infragistics.Win.Misc.UltraLabel();
            this.pnlContentPanel = new Infragistics.Win.Misc.UltraPanel();
            this.pnlButtonPanel = new Infragistics.Win.Misc.UltraPanel();
            this.btnMyButton = new SecurePack.Controls.UltraButton2();
            this.pnlContentPanel.ClientArea.SuspendLayout();
            this.pnlContentPanel.SuspendLayout();
            this.pnlButtonPanel.ClientArea.SuspendLayout();
            this.pnlButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLabelText
            // 
            appearance1.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance1.TextVAlignAsString = "Middle";
            this.lblLabelText.Appearance = appearance1;
            this.lblLabelText.AutoSize = true;
            this.lblLabelText.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.lblLabelText.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLabelText.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblLabelText.Location = new System.Drawing.Point(0, 0);
            this.lblLabelText.Name = "lblLabelText";
            this.lblLabelText.Padding = new System.Drawing.Size(7, 0);
            this.lblLabelText.Size = new System.Drawing.Size(54, 34);
            this.lblLabelText.TabIndex = 0;
            this.lblLabelText.Text = "Text";
            // 
            // lblExtraLabelText
            // 
            appearance2.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance2.TextVAlignAsString = "Middle";
            this.lblExtraLabelText.Appearance = appearance2;
            this.lblExtraLabelText.AutoSize = true;
            this.lblExtraLabelText.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.lblExtraLabelText.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblExtraLabelText.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExtraLabelText.Location = new System.Drawing.Point(54, 0);
            this.lblExtraLabelText.Name = "lblExtraLabelText";
            this.lblExtraLabelText.Size = new System.Drawing.Size(0, 34);
            this.lblExtraLabelText.TabIndex = 1;
            // 
            // pnlContentPanel
            // 
            this.pnlContentPanel.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // pnlContentPanel.ClientArea
            // 
            this.pnlContentPanel.ClientArea.Controls.Add(this.pnlButtonPanel);
            this.pnlContentPanel.ClientArea.Controls.Add(this.lblExtraLabelText);
            this.pnlContentPanel.ClientArea.Controls.Add(this.lblLabelText);
            this.pnlContentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContentPanel.Location = new System.Drawing.Point(0, 0);
            this.pnlContentPanel.Name = "pnlContentPanel";
            this.pnlContentPanel.Size = new System.Drawing.Size(372, 36);
            this.pnlContentPanel.TabIndex = 2;
            // 
            // pnlButtonPanel
            // 
            this.pnlButtonPanel.AutoSize = true;
            // 
            // pnlButtonPanel.ClientArea
            // 
            this.pnlButtonPanel.ClientArea.Controls.Add(this.btnMyButton);
            this.pnlButtonPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlButtonPanel.Location = new System.Drawing.Point(54, 0);
            this.pnlButtonPanel.Name = "pnlButtonPanel";
            this.pnlButtonPanel.Size = new System.Drawing.Size(143, 34);
            this.pnlButtonPanel.TabIndex = 3;
            this.pnlButtonPanel.Visible = false;
            // 
            // btnMyButton
            // 
            this.btnMyButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnMyButton.Location = new System.Drawing.Point(6, 7);
            this.btnMyButton.Name = "btnMyButton";
            this.btnMyButton.Size = new System.Drawing.Size(134, 22);
            this.btnMyButton.TabIndex = 2;
            this.btnMyButton.Click += new System.EventHandler(this.btnMyButton_Click);
            // 
            // STopContextLabelPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlContentPanel);
            this.Name = "STopContextLabelPanel";
            this.Size = new System.Drawing.Size(372, 36);
            this.pnlContentPanel.ClientArea.ResumeLayout(false);
            this.pnlContentPanel.ClientArea.PerformLayout();
            this.pnlContentPanel.ResumeLayout(false);
            this.pnlButtonPanel.ClientArea.ResumeLayout(false);
            this.pnlButtonPanel.ResumeLayout(false);
            this.pnlButtonPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel lblLabelText;
        private Infragistics.Win.Misc.UltraLabel lblExtraLabelText;
        private Infragistics.Win.Misc.UltraPanel pnlContentPanel;
        private Infragistics.Win.Misc.UltraPanel pnlButtonPanel;
        private Infragistics.Win.Misc.UltraButton btnMyButton;
    }
}
