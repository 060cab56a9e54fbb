namespace SecurePack.Controls.Settings
{
    partial class OOXMLSignConfig
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.rbUseOOXMLSet = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.rbUseP7sSet = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.chkUseXAdESForm = new CheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.rbUseOOXMLSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbUseP7sSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbUseOOXMLSet
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.BackColorDisabled = System.Drawing.Color.Transparent;
            appearance1.BackColorDisabled2 = System.Drawing.Color.Transparent;
            this.rbUseOOXMLSet.Appearance = appearance1;
            this.rbUseOOXMLSet.BackColor = System.Drawing.Color.Transparent;
            this.rbUseOOXMLSet.BackColorInternal = System.Drawing.Color.Transparent;
            this.rbUseOOXMLSet.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.rbUseOOXMLSet.GlyphInfo = Infragistics.Win.UIElementDrawParams.Office2007RadioButtonGlyphInfo;
            valueListItem1.DataValue = "";
            valueListItem1.DisplayText = "Soubory typu OOXML podepisovat vnitřním podpisem";
            this.rbUseOOXMLSet.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1});
            this.rbUseOOXMLSet.Location = new System.Drawing.Point(9, 6);
            this.rbUseOOXMLSet.Name = "rbUseOOXMLSet";
            this.rbUseOOXMLSet.Size = new System.Drawing.Size(330, 14);
            this.rbUseOOXMLSet.TabIndex = 10;
            this.rbUseOOXMLSet.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbUseXmlSet_MouseClick);
            // 
            // rbUseP7sSet
            // 
            this.rbUseP7sSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.BackColorDisabled = System.Drawing.Color.Transparent;
            appearance2.BackColorDisabled2 = System.Drawing.Color.Transparent;
            this.rbUseP7sSet.Appearance = appearance2;
            this.rbUseP7sSet.BackColor = System.Drawing.Color.Transparent;
            this.rbUseP7sSet.BackColorInternal = System.Drawing.Color.Transparent;
            this.rbUseP7sSet.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.rbUseP7sSet.GlyphInfo = Infragistics.Win.UIElementDrawParams.Office2007RadioButtonGlyphInfo;
            valueListItem2.DataValue = "";
            valueListItem2.DisplayText = "Pro soubory OOXML použít nastavení P7S podpisů";
            this.rbUseP7sSet.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem2});
            this.rbUseP7sSet.Location = new System.Drawing.Point(9, 64);
            this.rbUseP7sSet.Name = "rbUseP7sSet";
            this.rbUseP7sSet.Size = new System.Drawing.Size(310, 14);
            this.rbUseP7sSet.TabIndex = 11;
            this.rbUseP7sSet.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbUseP7sSet_MouseClick);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBox1.Controls.Add(this.chkUseXAdESForm);
            this.ultraGroupBox1.Location = new System.Drawing.Point(3, 12);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(372, 46);
            this.ultraGroupBox1.TabIndex = 13;
            // 
            // chkUseXAdESForm
            // 
            this.chkUseXAdESForm.BackColor = System.Drawing.Color.Transparent;
            this.chkUseXAdESForm.ControlHeight = 21;
            this.chkUseXAdESForm.ControlWidth = 199;
            this.chkUseXAdESForm.LabelText = "Použít formu podpisu XAdES";
            this.chkUseXAdESForm.Location = new System.Drawing.Point(6, 14);
            this.chkUseXAdESForm.MinimumSize = new System.Drawing.Size(21, 21);
            this.chkUseXAdESForm.Name = "chkUseXAdESForm";
            this.chkUseXAdESForm.Size = new System.Drawing.Size(199, 21);
            this.chkUseXAdESForm.TabIndex = 14;
            // 
            // OOXMLSignConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rbUseOOXMLSet);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.rbUseP7sSet);
            this.Name = "OOXMLSignConfig";
            this.Size = new System.Drawing.Size(428, 81);
            ((System.ComponentModel.ISupportInitialize)(this.rbUseOOXMLSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbUseP7sSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraOptionSet rbUseOOXMLSet;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet rbUseP7sSet;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private CheckEditor chkUseXAdESForm;
    }
}
