using SecurePack.Logic;

namespace SecurePack.Controls.Settings {
    partial class XmlSignConfig {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            this.rbUseP7sSet = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.rbUseXmlSet = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.chkUseXAdESForm = new SecurePack.Controls.CheckEditor();
            this.cboSignatureType = new SecurePack.Controls.ComboEditor();
            this.cboCanonicalizationMethod = new SecurePack.Controls.ComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this.rbUseP7sSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbUseXmlSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbUseP7sSet
            // 
            this.rbUseP7sSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.BackColorDisabled = System.Drawing.Color.Transparent;
            appearance3.BackColorDisabled2 = System.Drawing.Color.Transparent;
            this.rbUseP7sSet.Appearance = appearance3;
            this.rbUseP7sSet.BackColor = System.Drawing.Color.Transparent;
            this.rbUseP7sSet.BackColorInternal = System.Drawing.Color.Transparent;
            this.rbUseP7sSet.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.rbUseP7sSet.GlyphInfo = Infragistics.Win.UIElementDrawParams.Office2007RadioButtonGlyphInfo;
            valueListItem3.DataValue = "";
            valueListItem3.DisplayText = "Pro soubory XML použít nastavení P7S podpisů";
            this.rbUseP7sSet.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3});
            this.rbUseP7sSet.Location = new System.Drawing.Point(8, 113);
            this.rbUseP7sSet.Name = "rbUseP7sSet";
            this.rbUseP7sSet.Size = new System.Drawing.Size(310, 14);
            this.rbUseP7sSet.TabIndex = 11;
            this.rbUseP7sSet.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbUseP7sSet_MouseClick);
            // 
            // rbUseXmlSet
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.BackColorDisabled = System.Drawing.Color.Transparent;
            appearance4.BackColorDisabled2 = System.Drawing.Color.Transparent;
            this.rbUseXmlSet.Appearance = appearance4;
            this.rbUseXmlSet.BackColor = System.Drawing.Color.Transparent;
            this.rbUseXmlSet.BackColorInternal = System.Drawing.Color.Transparent;
            this.rbUseXmlSet.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.rbUseXmlSet.GlyphInfo = Infragistics.Win.UIElementDrawParams.Office2007RadioButtonGlyphInfo;
            valueListItem4.DataValue = "";
            valueListItem4.DisplayText = "Soubory typu XML podepisovat vnitřním podpisem";
            this.rbUseXmlSet.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4});
            this.rbUseXmlSet.Location = new System.Drawing.Point(9, 6);
            this.rbUseXmlSet.Name = "rbUseXmlSet";
            this.rbUseXmlSet.Size = new System.Drawing.Size(330, 14);
            this.rbUseXmlSet.TabIndex = 10;
            this.rbUseXmlSet.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbUseXmlSet_MouseClick);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBox1.Controls.Add(this.chkUseXAdESForm);
            this.ultraGroupBox1.Controls.Add(this.cboSignatureType);
            this.ultraGroupBox1.Controls.Add(this.cboCanonicalizationMethod);
            this.ultraGroupBox1.Location = new System.Drawing.Point(3, 12);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(383, 95);
            this.ultraGroupBox1.TabIndex = 12;
            // 
            // chkUseXAdESForm
            // 
            this.chkUseXAdESForm.BackColor = System.Drawing.Color.Transparent;
            this.chkUseXAdESForm.ControlHeight = 21;
            this.chkUseXAdESForm.ControlWidth = 199;
            this.chkUseXAdESForm.LabelText = "Použít formu podpisu XAdES";
            this.chkUseXAdESForm.Location = new System.Drawing.Point(6, 68);
            this.chkUseXAdESForm.MinimumSize = new System.Drawing.Size(21, 21);
            this.chkUseXAdESForm.Name = "chkUseXAdESForm";
            this.chkUseXAdESForm.Size = new System.Drawing.Size(199, 21);
            this.chkUseXAdESForm.TabIndex = 4;
            // 
            // cboSignatureType
            // 
            this.cboSignatureType.BackColor = System.Drawing.Color.Transparent;
            this.cboSignatureType.ControlHeight = 21;
            this.cboSignatureType.ControlWidth = 354;
            this.cboSignatureType.HorizontalOrientation = true;
            this.cboSignatureType.LabelText = "Typ podpisu:";
            this.cboSignatureType.LabelWidth = 135;
            this.cboSignatureType.Location = new System.Drawing.Point(6, 14);
            this.cboSignatureType.Name = "cboSignatureType";
            this.cboSignatureType.Size = new System.Drawing.Size(354, 21);
            this.cboSignatureType.TabIndex = 1;
            // 
            // cboCanonicalizationMethod
            // 
            this.cboCanonicalizationMethod.BackColor = System.Drawing.Color.Transparent;
            this.cboCanonicalizationMethod.ControlHeight = 21;
            this.cboCanonicalizationMethod.ControlWidth = 354;
            this.cboCanonicalizationMethod.HorizontalOrientation = true;
            this.cboCanonicalizationMethod.LabelText = "Kanonizační metoda:";
            this.cboCanonicalizationMethod.LabelWidth = 135;
            this.cboCanonicalizationMethod.Location = new System.Drawing.Point(6, 41);
            this.cboCanonicalizationMethod.Name = "cboCanonicalizationMethod";
            this.cboCanonicalizationMethod.Size = new System.Drawing.Size(354, 21);
            this.cboCanonicalizationMethod.TabIndex = 2;
            // 
            // XmlSignConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rbUseXmlSet);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.rbUseP7sSet);
            this.Name = "XmlSignConfig";
            this.Size = new System.Drawing.Size(389, 134);
            ((System.ComponentModel.ISupportInitialize)(this.rbUseP7sSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbUseXmlSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraOptionSet rbUseP7sSet;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet rbUseXmlSet;
        private ComboEditor cboCanonicalizationMethod;
        private ComboEditor cboSignatureType;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private CheckEditor chkUseXAdESForm;
    }
}
