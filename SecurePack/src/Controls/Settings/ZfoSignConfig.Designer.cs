namespace SecurePack.Controls.Settings
{
	partial class ZfoSignConfig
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
			this.chkInternalSignature = new CheckEditor();
			this.SuspendLayout();
			// 
			// chkInternalSignature
			// 
			this.chkInternalSignature.BackColor = System.Drawing.Color.Transparent;
			this.chkInternalSignature.ControlHeight = 21;
			this.chkInternalSignature.ControlWidth = 456;
			this.chkInternalSignature.LabelText = "Soubory typu FO/ZFO podepisovat vnitřním podpisem";
			this.chkInternalSignature.Location = new System.Drawing.Point(37, 30);
			this.chkInternalSignature.MinimumSize = new System.Drawing.Size(21, 21);
			this.chkInternalSignature.Name = "chkInternalSignature";
			this.chkInternalSignature.Size = new System.Drawing.Size(456, 21);
			this.chkInternalSignature.TabIndex = 0;
			// 
			// ZfoSignConfig
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.chkInternalSignature);
			this.Name = "ZfoSignConfig";
			this.Size = new System.Drawing.Size(504, 85);
			this.ResumeLayout(false);
		}

		#endregion

		private CheckEditor chkInternalSignature;
	}
}
