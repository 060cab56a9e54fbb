namespace SecurePack.Controls.Verification
{
    partial class VerificationManualPairingDialog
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Přidat na seznam spárovaných", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Odebrat ze seznamu spárovaných", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            this.pnlButtonsPanel = new Infragistics.Win.Misc.UltraPanel();
            this.lblVisualDelimiter = new Infragistics.Win.Misc.UltraLabel();
            this.btnClose = new SecurePack.Controls.UltraButton2();
            this.btnOk = new SecurePack.Controls.UltraButton2();
            this.ListViewPaired = new SecurePack.Controls.Verification.PairingListView();
            this.ListViewUnpaired = new SecurePack.Controls.Verification.PairingListView();
            this.btnPair = new SecurePack.Controls.UltraButton2();
            this.btnUnpair = new SecurePack.Controls.UltraButton2();
            this.ListViewDocuments = new SecurePack.Controls.DocumentsListView();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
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
            this.pnlButtonsPanel.ClientArea.Controls.Add(this.btnClose);
            this.pnlButtonsPanel.ClientArea.Controls.Add(this.btnOk);
            this.pnlButtonsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtonsPanel.Location = new System.Drawing.Point(0, 424);
            this.pnlButtonsPanel.Name = "pnlButtonsPanel";
            this.pnlButtonsPanel.Size = new System.Drawing.Size(744, 50);
            this.pnlButtonsPanel.TabIndex = 11;
            // 
            // lblVisualDelimiter
            // 
            appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(178)))), ((int)(((byte)(227)))));
            this.lblVisualDelimiter.Appearance = appearance8;
            this.lblVisualDelimiter.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblVisualDelimiter.Location = new System.Drawing.Point(0, 0);
            this.lblVisualDelimiter.Name = "lblVisualDelimiter";
            this.lblVisualDelimiter.Size = new System.Drawing.Size(744, 1);
            this.lblVisualDelimiter.TabIndex = 7;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2013Button;
            this.btnClose.Location = new System.Drawing.Point(632, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 30);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Zrušit";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOk.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2013Button;
            this.btnOk.Location = new System.Drawing.Point(526, 8);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 30);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "Potvrdit";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ListViewPaired
            // 
            this.ListViewPaired._HeaderText = "Spárovaný podpis / externí časové razítko";
            this.ListViewPaired.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ListViewPaired.Location = new System.Drawing.Point(382, 12);
            this.ListViewPaired.Name = "ListViewPaired";
            this.ListViewPaired.Size = new System.Drawing.Size(350, 187);
            this.ListViewPaired.TabIndex = 14;
            this.ListViewPaired.AfterReload += new System.EventHandler(this.ListViewPaired_AfterReload);
            // 
            // ListViewUnpaired
            // 
            this.ListViewUnpaired._HeaderText = "Dosud nespárovaný podpis / externí časové razítko";
            this.ListViewUnpaired.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ListViewUnpaired.Location = new System.Drawing.Point(12, 241);
            this.ListViewUnpaired.Name = "ListViewUnpaired";
            this.ListViewUnpaired.Size = new System.Drawing.Size(720, 177);
            this.ListViewUnpaired.TabIndex = 15;
            this.ListViewUnpaired.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.ListViewUnpaired_QueryContinueDrag);
            this.ListViewUnpaired.AfterReload += new System.EventHandler(this.ListViewUnpaired_AfterReload);
            // 
            // btnPair
            // 
            this.btnPair.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            appearance5.Image = global::SecurePack.Properties.Resources.MoveUpArrowGreen16;
            appearance5.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance5.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnPair.Appearance = appearance5;
            this.btnPair.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2013Button;
            this.btnPair.Location = new System.Drawing.Point(461, 205);
            this.btnPair.Name = "btnPair";
            this.btnPair.Size = new System.Drawing.Size(90, 30);
            this.btnPair.TabIndex = 17;
            ultraToolTipInfo1.ToolTipText = "Přidat na seznam spárovaných";
            this.ultraToolTipManager1.SetUltraToolTip(this.btnPair, ultraToolTipInfo1);
            this.btnPair.Click += new System.EventHandler(this.btnPair_Click);
            // 
            // btnUnpair
            // 
            this.btnUnpair.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            appearance7.Image = global::SecurePack.Properties.Resources.MoveDownArrowRed16;
            appearance7.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance7.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnUnpair.Appearance = appearance7;
            this.btnUnpair.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2013Button;
            this.btnUnpair.Location = new System.Drawing.Point(557, 205);
            this.btnUnpair.Name = "btnUnpair";
            this.btnUnpair.Size = new System.Drawing.Size(90, 30);
            this.btnUnpair.TabIndex = 18;
            ultraToolTipInfo2.ToolTipText = "Odebrat ze seznamu spárovaných";
            this.ultraToolTipManager1.SetUltraToolTip(this.btnUnpair, ultraToolTipInfo2);
            this.btnUnpair.Click += new System.EventHandler(this.btnUnpair_Click);
            // 
            // ListViewDocuments
            // 
            this.ListViewDocuments._HeaderText = "Ověřovaný soubor";
            this.ListViewDocuments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ListViewDocuments.Location = new System.Drawing.Point(12, 12);
            this.ListViewDocuments.Name = "ListViewDocuments";
            this.ListViewDocuments.Size = new System.Drawing.Size(350, 187);
            this.ListViewDocuments.TabIndex = 19;
            this.ListViewDocuments.SelectionChanged += new System.EventHandler(this.ListViewDocuments_SelectionChanged);
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            this.ultraToolTipManager1.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.BoldText;
            // 
            // VerificationManualPairingDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 474);
            this.Controls.Add(this.ListViewDocuments);
            this.Controls.Add(this.btnUnpair);
            this.Controls.Add(this.btnPair);
            this.Controls.Add(this.ListViewUnpaired);
            this.Controls.Add(this.ListViewPaired);
            this.Controls.Add(this.pnlButtonsPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "VerificationManualPairingDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ruční párování dokumentů s podpisy a časovými razítky";
            this.pnlButtonsPanel.ClientArea.ResumeLayout(false);
            this.pnlButtonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel pnlButtonsPanel;
        private Infragistics.Win.Misc.UltraLabel lblVisualDelimiter;
        private UltraButton2 btnClose;
        private UltraButton2 btnOk;
        private PairingListView ListViewPaired;
        private PairingListView ListViewUnpaired;
        private UltraButton2 btnPair;
        private UltraButton2 btnUnpair;
        private DocumentsListView ListViewDocuments;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
    }
}
