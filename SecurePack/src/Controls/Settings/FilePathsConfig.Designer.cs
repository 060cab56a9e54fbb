namespace SecurePack.Controls.Settings
{
	partial class FilePathsConfig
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
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			this.uteDestinationFolder = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ubChooseDestinationFolder = new Infragistics.Win.Misc.UltraButton();
			this.fbdDestinationFolder = new System.Windows.Forms.FolderBrowserDialog();
			this.rbOverrideOriginal = new System.Windows.Forms.RadioButton();
			this.rbBackupOriginal = new System.Windows.Forms.RadioButton();
			this.rbUseCustomDestination = new System.Windows.Forms.RadioButton();
			this.ubCUZKChooseDestinationFolder = new Infragistics.Win.Misc.UltraButton();
			this.rbCustomZPMZFolder = new System.Windows.Forms.RadioButton();
			this.tbCUZKDestinationFolder = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.rbSourceZPMZFolder = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			((System.ComponentModel.ISupportInitialize)(this.uteDestinationFolder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbCUZKDestinationFolder)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// uteDestinationFolder
			// 
			this.uteDestinationFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			appearance1.BackColorDisabled = System.Drawing.SystemColors.ControlLight;
			appearance1.BackColorDisabled2 = System.Drawing.SystemColors.ControlLight;
			this.uteDestinationFolder.Appearance = appearance1;
			this.uteDestinationFolder.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
			this.uteDestinationFolder.Location = new System.Drawing.Point(257, 47);
			this.uteDestinationFolder.Name = "uteDestinationFolder";
			this.uteDestinationFolder.Size = new System.Drawing.Size(199, 21);
			this.uteDestinationFolder.TabIndex = 12;
			// 
			// ubChooseDestinationFolder
			// 
			this.ubChooseDestinationFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ubChooseDestinationFolder.Location = new System.Drawing.Point(462, 45);
			this.ubChooseDestinationFolder.Name = "ubChooseDestinationFolder";
			this.ubChooseDestinationFolder.Size = new System.Drawing.Size(27, 23);
			this.ubChooseDestinationFolder.TabIndex = 13;
			this.ubChooseDestinationFolder.Text = "...";
			this.ubChooseDestinationFolder.Click += new System.EventHandler(this.ubChooseDestinationFolder_Click);
			// 
			// fbdDestinationFolder
			// 
			this.fbdDestinationFolder.Description = "Výstupní adresář";
			// 
			// rbOverrideOriginal
			// 
			this.rbOverrideOriginal.AutoSize = true;
			this.rbOverrideOriginal.Location = new System.Drawing.Point(3, 3);
			this.rbOverrideOriginal.Name = "rbOverrideOriginal";
			this.rbOverrideOriginal.Size = new System.Drawing.Size(270, 17);
			this.rbOverrideOriginal.TabIndex = 14;
			this.rbOverrideOriginal.TabStop = true;
			this.rbOverrideOriginal.Text = "Nahradit originální soubory výslednými podepsanými";
			this.rbOverrideOriginal.UseVisualStyleBackColor = true;
			this.rbOverrideOriginal.CheckedChanged += new System.EventHandler(this.CheckedChanged);
			// 
			// rbBackupOriginal
			// 
			this.rbBackupOriginal.AutoSize = true;
			this.rbBackupOriginal.Location = new System.Drawing.Point(3, 26);
			this.rbBackupOriginal.Name = "rbBackupOriginal";
			this.rbBackupOriginal.Size = new System.Drawing.Size(328, 17);
			this.rbBackupOriginal.TabIndex = 15;
			this.rbBackupOriginal.TabStop = true;
			this.rbBackupOriginal.Text = "Originální soubory zálohovat a nahradit výslednými podepsanými";
			this.rbBackupOriginal.UseVisualStyleBackColor = true;
			this.rbBackupOriginal.CheckedChanged += new System.EventHandler(this.CheckedChanged);
			// 
			// rbUseCustomDestination
			// 
			this.rbUseCustomDestination.AutoSize = true;
			this.rbUseCustomDestination.Location = new System.Drawing.Point(3, 49);
			this.rbUseCustomDestination.Name = "rbUseCustomDestination";
			this.rbUseCustomDestination.Size = new System.Drawing.Size(248, 17);
			this.rbUseCustomDestination.TabIndex = 16;
			this.rbUseCustomDestination.TabStop = true;
			this.rbUseCustomDestination.Text = "Výsledné podepsané soubory umístit do složky:";
			this.rbUseCustomDestination.UseVisualStyleBackColor = true;
			this.rbUseCustomDestination.CheckedChanged += new System.EventHandler(this.CheckedChanged);
			// 
			// ubCUZKChooseDestinationFolder
			// 
			this.ubCUZKChooseDestinationFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ubCUZKChooseDestinationFolder.Location = new System.Drawing.Point(325, 13);
			this.ubCUZKChooseDestinationFolder.Name = "ubCUZKChooseDestinationFolder";
			this.ubCUZKChooseDestinationFolder.Size = new System.Drawing.Size(27, 23);
			this.ubCUZKChooseDestinationFolder.TabIndex = 18;
			this.ubCUZKChooseDestinationFolder.Text = "...";
			this.ubCUZKChooseDestinationFolder.Click += new System.EventHandler(this.ubCUZKChooseDestinationFolder_Click);
			// 
			// rbCustomZPMZFolder
			// 
			this.rbCustomZPMZFolder.AutoSize = true;
			this.rbCustomZPMZFolder.Location = new System.Drawing.Point(6, 19);
			this.rbCustomZPMZFolder.Name = "rbCustomZPMZFolder";
			this.rbCustomZPMZFolder.Size = new System.Drawing.Size(108, 17);
			this.rbCustomZPMZFolder.TabIndex = 21;
			this.rbCustomZPMZFolder.TabStop = true;
			this.rbCustomZPMZFolder.Text = "Umístit do složky:";
			this.rbCustomZPMZFolder.UseVisualStyleBackColor = true;
			// 
			// tbCUZKDestinationFolder
			// 
			this.tbCUZKDestinationFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			appearance2.BackColorDisabled = System.Drawing.SystemColors.ControlLight;
			appearance2.BackColorDisabled2 = System.Drawing.SystemColors.ControlLight;
			this.tbCUZKDestinationFolder.Appearance = appearance2;
			this.tbCUZKDestinationFolder.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
			this.tbCUZKDestinationFolder.Location = new System.Drawing.Point(120, 15);
			this.tbCUZKDestinationFolder.Name = "tbCUZKDestinationFolder";
			this.tbCUZKDestinationFolder.Size = new System.Drawing.Size(199, 21);
			this.tbCUZKDestinationFolder.TabIndex = 23;
			// 
			// rbSourceZPMZFolder
			// 
			this.rbSourceZPMZFolder.AutoSize = true;
			this.rbSourceZPMZFolder.Location = new System.Drawing.Point(6, 42);
			this.rbSourceZPMZFolder.Name = "rbSourceZPMZFolder";
			this.rbSourceZPMZFolder.Size = new System.Drawing.Size(141, 17);
			this.rbSourceZPMZFolder.TabIndex = 24;
			this.rbSourceZPMZFolder.TabStop = true;
			this.rbSourceZPMZFolder.Text = "Uložit do zdrojové složky";
			this.rbSourceZPMZFolder.UseVisualStyleBackColor = true;
			this.rbSourceZPMZFolder.CheckedChanged += new System.EventHandler(this.rbSourceZPMZFolder_CheckedChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rbCustomZPMZFolder);
			this.groupBox1.Controls.Add(this.rbSourceZPMZFolder);
			this.groupBox1.Controls.Add(this.tbCUZKDestinationFolder);
			this.groupBox1.Controls.Add(this.ubCUZKChooseDestinationFolder);
			this.groupBox1.Location = new System.Drawing.Point(3, 74);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(485, 65);
			this.groupBox1.TabIndex = 25;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Výsledné podepsané soubory pro ZPMZ";
			// 
			// FilePathsConfig
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.rbUseCustomDestination);
			this.Controls.Add(this.rbBackupOriginal);
			this.Controls.Add(this.rbOverrideOriginal);
			this.Controls.Add(this.ubChooseDestinationFolder);
			this.Controls.Add(this.uteDestinationFolder);
			this.Name = "FilePathsConfig";
			this.Size = new System.Drawing.Size(492, 142);
			((System.ComponentModel.ISupportInitialize)(this.uteDestinationFolder)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbCUZKDestinationFolder)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private Infragistics.Win.UltraWinEditors.UltraTextEditor uteDestinationFolder;
		private Infragistics.Win.Misc.UltraButton ubChooseDestinationFolder;
		private System.Windows.Forms.FolderBrowserDialog fbdDestinationFolder;
		private System.Windows.Forms.RadioButton rbOverrideOriginal;
		private System.Windows.Forms.RadioButton rbBackupOriginal;
		private System.Windows.Forms.RadioButton rbUseCustomDestination;
		private Infragistics.Win.Misc.UltraButton ubCUZKChooseDestinationFolder;
		private System.Windows.Forms.RadioButton rbCustomZPMZFolder;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor tbCUZKDestinationFolder;
		private System.Windows.Forms.RadioButton rbSourceZPMZFolder;
		private System.Windows.Forms.GroupBox groupBox1;
	}
}
