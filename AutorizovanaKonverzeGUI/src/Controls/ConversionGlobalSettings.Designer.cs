namespace AutorizovanaKonverze.GUI.Controls
{
    partial class ConversionGlobalSettings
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
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            this.urlCheckText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.integrateCheckBox = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.LEDefaultFolderBrowseBtn = new Infragistics.Win.Misc.UltraButton();
            this.ELDefaultFolderBrowsBtn = new Infragistics.Win.Misc.UltraButton();
            this.LEDefaultFolderTxt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ELDefaultFolderTxt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.urlText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.LEDefaultFolderLbl = new Infragistics.Win.Misc.UltraLabel();
            this.urlLbl = new Infragistics.Win.Misc.UltraLabel();
            this.elDefaulFolderLbl = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
            this.LEdefaultStorageTxt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ELdefaultStorageTxt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ELbackupStorageTxt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.LEbackupStorageTxt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraButton3 = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton4 = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.urlCheckText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integrateCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEDefaultFolderTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ELDefaultFolderTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.urlText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEdefaultStorageTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ELdefaultStorageTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ELbackupStorageTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEbackupStorageTxt)).BeginInit();
            this.SuspendLayout();
            // 
            // urlCheckText
            // 
            this.urlCheckText.Location = new System.Drawing.Point(92, 68);
            this.urlCheckText.Name = "urlCheckText";
            this.urlCheckText.Size = new System.Drawing.Size(312, 21);
            this.urlCheckText.TabIndex = 20;
            // 
            // ultraLabel1
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.Location = new System.Drawing.Point(3, 68);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(83, 30);
            this.ultraLabel1.TabIndex = 19;
            this.ultraLabel1.Text = "URL kontroly doložek:";
            // 
            // integrateCheckBox
            // 
            this.integrateCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.integrateCheckBox.BackColorInternal = System.Drawing.Color.Transparent;
            this.integrateCheckBox.Location = new System.Drawing.Point(3, 10);
            this.integrateCheckBox.Name = "integrateCheckBox";
            this.integrateCheckBox.Size = new System.Drawing.Size(371, 20);
            this.integrateCheckBox.TabIndex = 18;
            this.integrateCheckBox.Text = "Integrovat do systémové nabídky (vyžaduje administrátorská práva)";
            // 
            // LEDefaultFolderBrowseBtn
            // 
            this.LEDefaultFolderBrowseBtn.Location = new System.Drawing.Point(329, 146);
            this.LEDefaultFolderBrowseBtn.Name = "LEDefaultFolderBrowseBtn";
            this.LEDefaultFolderBrowseBtn.Size = new System.Drawing.Size(75, 23);
            this.LEDefaultFolderBrowseBtn.TabIndex = 17;
            this.LEDefaultFolderBrowseBtn.Text = "Procházet";
            this.LEDefaultFolderBrowseBtn.Click += new System.EventHandler(this.LEDefaultFolderBrowseBtn_Click);
            // 
            // ELDefaultFolderBrowsBtn
            // 
            this.ELDefaultFolderBrowsBtn.Location = new System.Drawing.Point(329, 116);
            this.ELDefaultFolderBrowsBtn.Name = "ELDefaultFolderBrowsBtn";
            this.ELDefaultFolderBrowsBtn.Size = new System.Drawing.Size(75, 23);
            this.ELDefaultFolderBrowsBtn.TabIndex = 12;
            this.ELDefaultFolderBrowsBtn.Text = "Procházet";
            this.ELDefaultFolderBrowsBtn.Click += new System.EventHandler(this.ELDefaultFolderBrowsBtn_Click);
            // 
            // LEDefaultFolderTxt
            // 
            this.LEDefaultFolderTxt.Location = new System.Drawing.Point(91, 147);
            this.LEDefaultFolderTxt.Name = "LEDefaultFolderTxt";
            this.LEDefaultFolderTxt.Size = new System.Drawing.Size(231, 21);
            this.LEDefaultFolderTxt.TabIndex = 15;
            // 
            // ELDefaultFolderTxt
            // 
            this.ELDefaultFolderTxt.Location = new System.Drawing.Point(92, 117);
            this.ELDefaultFolderTxt.Name = "ELDefaultFolderTxt";
            this.ELDefaultFolderTxt.Size = new System.Drawing.Size(230, 21);
            this.ELDefaultFolderTxt.TabIndex = 11;
            // 
            // urlText
            // 
            this.urlText.Location = new System.Drawing.Point(92, 41);
            this.urlText.Name = "urlText";
            this.urlText.Size = new System.Drawing.Size(312, 21);
            this.urlText.TabIndex = 10;
            // 
            // LEDefaultFolderLbl
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.LEDefaultFolderLbl.Appearance = appearance2;
            this.LEDefaultFolderLbl.AutoSize = true;
            this.LEDefaultFolderLbl.Location = new System.Drawing.Point(3, 151);
            this.LEDefaultFolderLbl.Name = "LEDefaultFolderLbl";
            this.LEDefaultFolderLbl.Size = new System.Drawing.Size(73, 14);
            this.LEDefaultFolderLbl.TabIndex = 16;
            this.LEDefaultFolderLbl.Text = "Vstup pro LE:";
            // 
            // urlLbl
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.urlLbl.Appearance = appearance3;
            this.urlLbl.AutoSize = true;
            this.urlLbl.Location = new System.Drawing.Point(3, 45);
            this.urlLbl.Name = "urlLbl";
            this.urlLbl.Size = new System.Drawing.Size(65, 14);
            this.urlLbl.TabIndex = 13;
            this.urlLbl.Text = "URL služby:";
            // 
            // elDefaulFolderLbl
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.elDefaulFolderLbl.Appearance = appearance4;
            this.elDefaulFolderLbl.AutoSize = true;
            this.elDefaulFolderLbl.Location = new System.Drawing.Point(3, 121);
            this.elDefaulFolderLbl.Name = "elDefaulFolderLbl";
            this.elDefaulFolderLbl.Size = new System.Drawing.Size(73, 14);
            this.elDefaulFolderLbl.TabIndex = 14;
            this.elDefaulFolderLbl.Text = "Vstup pro EL:";
            // 
            // ultraButton1
            // 
            this.ultraButton1.Location = new System.Drawing.Point(329, 218);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(75, 23);
            this.ultraButton1.TabIndex = 26;
            this.ultraButton1.Text = "Procházet";
            this.ultraButton1.Click += new System.EventHandler(this.LEDefaultStorageBrowseBtn_Click);
            // 
            // ultraButton2
            // 
            this.ultraButton2.Location = new System.Drawing.Point(329, 188);
            this.ultraButton2.Name = "ultraButton2";
            this.ultraButton2.Size = new System.Drawing.Size(75, 23);
            this.ultraButton2.TabIndex = 22;
            this.ultraButton2.Text = "Procházet";
            this.ultraButton2.Click += new System.EventHandler(this.ELDefaultStorageBrowsBtn_Click);
            // 
            // LEdefaultStorageTxt
            // 
            this.LEdefaultStorageTxt.Location = new System.Drawing.Point(91, 219);
            this.LEdefaultStorageTxt.Name = "LEdefaultStorageTxt";
            this.LEdefaultStorageTxt.Size = new System.Drawing.Size(231, 21);
            this.LEdefaultStorageTxt.TabIndex = 24;
            // 
            // ELdefaultStorageTxt
            // 
            this.ELdefaultStorageTxt.Location = new System.Drawing.Point(92, 189);
            this.ELdefaultStorageTxt.Name = "ELdefaultStorageTxt";
            this.ELdefaultStorageTxt.Size = new System.Drawing.Size(230, 21);
            this.ELdefaultStorageTxt.TabIndex = 21;
            // 
            // ultraLabel2
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.Appearance = appearance5;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(3, 223);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(78, 14);
            this.ultraLabel2.TabIndex = 25;
            this.ultraLabel2.Text = "Výstup pro LE:";
            // 
            // ultraLabel3
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel3.Appearance = appearance6;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(3, 193);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(78, 14);
            this.ultraLabel3.TabIndex = 23;
            this.ultraLabel3.Text = "Výstup pro EL:";
            // 
            // ultraLabel4
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel4.Appearance = appearance7;
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(410, 193);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(59, 14);
            this.ultraLabel4.TabIndex = 23;
            this.ultraLabel4.Text = "Záloha EL:";
            // 
            // ultraLabel5
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel5.Appearance = appearance8;
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(410, 223);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(59, 14);
            this.ultraLabel5.TabIndex = 25;
            this.ultraLabel5.Text = "Záloha LE:";
            // 
            // ELbackupStorageTxt
            // 
            this.ELbackupStorageTxt.Location = new System.Drawing.Point(475, 189);
            this.ELbackupStorageTxt.Name = "ELbackupStorageTxt";
            this.ELbackupStorageTxt.Size = new System.Drawing.Size(230, 21);
            this.ELbackupStorageTxt.TabIndex = 21;
            // 
            // LEbackupStorageTxt
            // 
            this.LEbackupStorageTxt.Location = new System.Drawing.Point(475, 219);
            this.LEbackupStorageTxt.Name = "LEbackupStorageTxt";
            this.LEbackupStorageTxt.Size = new System.Drawing.Size(231, 21);
            this.LEbackupStorageTxt.TabIndex = 24;
            // 
            // ultraButton3
            // 
            this.ultraButton3.Location = new System.Drawing.Point(711, 188);
            this.ultraButton3.Name = "ultraButton3";
            this.ultraButton3.Size = new System.Drawing.Size(75, 23);
            this.ultraButton3.TabIndex = 22;
            this.ultraButton3.Text = "Procházet";
            this.ultraButton3.Click += new System.EventHandler(this.ELBackupStorageBrowsBtn_Click);
            // 
            // ultraButton4
            // 
            this.ultraButton4.Location = new System.Drawing.Point(711, 218);
            this.ultraButton4.Name = "ultraButton4";
            this.ultraButton4.Size = new System.Drawing.Size(75, 23);
            this.ultraButton4.TabIndex = 26;
            this.ultraButton4.Text = "Procházet";
            this.ultraButton4.Click += new System.EventHandler(this.LEBackupStorageBrowseBtn_Click);
            // 
            // ConversionGlobalSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraButton4);
            this.Controls.Add(this.ultraButton1);
            this.Controls.Add(this.ultraButton3);
            this.Controls.Add(this.ultraButton2);
            this.Controls.Add(this.LEbackupStorageTxt);
            this.Controls.Add(this.LEdefaultStorageTxt);
            this.Controls.Add(this.ELbackupStorageTxt);
            this.Controls.Add(this.ELdefaultStorageTxt);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.urlCheckText);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.integrateCheckBox);
            this.Controls.Add(this.LEDefaultFolderBrowseBtn);
            this.Controls.Add(this.ELDefaultFolderBrowsBtn);
            this.Controls.Add(this.LEDefaultFolderTxt);
            this.Controls.Add(this.ELDefaultFolderTxt);
            this.Controls.Add(this.urlText);
            this.Controls.Add(this.LEDefaultFolderLbl);
            this.Controls.Add(this.urlLbl);
            this.Controls.Add(this.elDefaulFolderLbl);
            this.Name = "ConversionGlobalSettings";
            this.Size = new System.Drawing.Size(790, 249);
            ((System.ComponentModel.ISupportInitialize)(this.urlCheckText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integrateCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEDefaultFolderTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ELDefaultFolderTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.urlText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEdefaultStorageTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ELdefaultStorageTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ELbackupStorageTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LEbackupStorageTxt)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraTextEditor urlCheckText;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor integrateCheckBox;
        private Infragistics.Win.Misc.UltraButton LEDefaultFolderBrowseBtn;
        private Infragistics.Win.Misc.UltraButton ELDefaultFolderBrowsBtn;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor LEDefaultFolderTxt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ELDefaultFolderTxt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor urlText;
        private Infragistics.Win.Misc.UltraLabel LEDefaultFolderLbl;
        private Infragistics.Win.Misc.UltraLabel urlLbl;
        private Infragistics.Win.Misc.UltraLabel elDefaulFolderLbl;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.Misc.UltraButton ultraButton2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor LEdefaultStorageTxt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ELdefaultStorageTxt;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ELbackupStorageTxt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor LEbackupStorageTxt;
        private Infragistics.Win.Misc.UltraButton ultraButton3;
        private Infragistics.Win.Misc.UltraButton ultraButton4;

    }
}
