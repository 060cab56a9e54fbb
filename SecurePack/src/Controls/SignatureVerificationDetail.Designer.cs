namespace SecurePack.Controls
{
    partial class SignatureVerificationDetail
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
        /// Required method for Designer   - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet2 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.Override _override2 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            ultraTree1 = new Infragistics.Win.UltraWinTree.UltraTree();
            formattedLabel = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(ultraTree1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTree1
            // 
            appearance13.BackColor = System.Drawing.Color.White;
            this.ultraTree1.Appearance = appearance13;
            ultraTreeColumnSet1.Key = "test1";
            ultraTreeColumnSet2.Key = "test2";
            this.ultraTree1.ColumnSettings.ColumnSets.Add(ultraTreeColumnSet1);
            this.ultraTree1.ColumnSettings.ColumnSets.Add(ultraTreeColumnSet2);
            this.ultraTree1.DisplayStyle = Infragistics.Win.UltraWinTree.UltraTreeDisplayStyle.WindowsVista;
            this.ultraTree1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTree1.DrawsFocusRect = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTree1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ultraTree1.HideSelection = false;
            this.ultraTree1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ultraTree1.Indent = 20;
            this.ultraTree1.Location = new System.Drawing.Point(0, 0);
            this.ultraTree1.Name = "ultraTree1";
            this.ultraTree1.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            _override2.HotTracking = Infragistics.Win.DefaultableBoolean.False;
            _override2.ItemHeight = 20;
            appearance14.BackColor = System.Drawing.Color.White;
            appearance14.BackColor2 = System.Drawing.Color.LightSkyBlue;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance14.BorderColor = System.Drawing.Color.SkyBlue;
            _override2.SelectedNodeAppearance = appearance14;
            this.ultraTree1.Override = _override2;
            this.ultraTree1.Scrollable = Infragistics.Win.UltraWinTree.Scrollbar.Vertical;
            this.ultraTree1.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToLastItem;
            this.ultraTree1.Size = new System.Drawing.Size(602, 373);
            this.ultraTree1.TabIndex = 0;
            this.ultraTree1.BeforeActivate += new Infragistics.Win.UltraWinTree.BeforeNodeChangedEventHandler(this.ultraTree1_BeforeActivate);
            this.ultraTree1.BeforeSelect += new Infragistics.Win.UltraWinTree.BeforeNodeSelectEventHandler(this.ultraTree1_BeforeSelect);
            // 
            // formattedLabel
            // 
            appearance11.FontData.BoldAsString = "False";
            appearance11.FontData.ItalicAsString = "False";
            appearance11.FontData.Name = "Tahoma";
            appearance11.FontData.SizeInPoints = 8.25F;
            appearance11.FontData.StrikeoutAsString = "False";
            appearance11.FontData.UnderlineAsString = "False";
            appearance11.TextHAlignAsString = "Left";
            appearance11.TextVAlignAsString = "Middle";
            this.formattedLabel.Appearance = appearance11;
            this.formattedLabel.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.formattedLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formattedLabel.Location = new System.Drawing.Point(0, 347);
            this.formattedLabel.Name = "formattedLabel";
            this.formattedLabel.Size = new System.Drawing.Size(602, 26);
            this.formattedLabel.TabIndex = 2;
            this.formattedLabel.TabStop = true;
            this.formattedLabel.Value = "";
            this.formattedLabel.Visible = false;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            appearance10.BackColor = System.Drawing.Color.Transparent;
            appearance10.TextHAlignAsString = "Center";
            appearance10.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance10;
            this.ultraLabel1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ultraLabel1.Location = new System.Drawing.Point(54, 140);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(489, 73);
            this.ultraLabel1.TabIndex = 3;
            this.ultraLabel1.Text = "Pro zobrazení detailního přehledu ověření vyberte originální soubor nebo soubor s" +
    " podpisem...";
            // 
            // SignatureVerificationDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.formattedLabel);
            this.Controls.Add(this.ultraTree1);
            this.Name = "SignatureVerificationDetail";
            this.Size = new System.Drawing.Size(602, 373);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTree1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinTree.UltraTree ultraTree1;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel formattedLabel;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    }
}
