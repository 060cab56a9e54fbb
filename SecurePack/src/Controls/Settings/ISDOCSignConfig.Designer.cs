using SecurePack.Controls;

namespace SecurePack.Controls.Settings
{
	partial class ISDOCSignConfig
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
			this.chkInternalSignature.ControlWidth = 445;
			this.chkInternalSignature.LabelText = "Soubory typu ISDOC/ISDOCX podepisovat vnitřním podpisem";
			this.chkInternalSignature.Location = new System.Drawing.Point(37, 30);
			this.chkInternalSignature.MinimumSize = new System.Drawing.Size(21, 21);
			this.chkInternalSignature.Name = "chkInternalSignature";
			this.chkInternalSignature.Size = new System.Drawing.Size(445, 21);
			this.chkInternalSignature.TabIndex = 0;
			// 
			// ISDOCSignConfig
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.chkInternalSignature);
			this.Name = "ISDOCSignConfig";
			this.Size = new System.Drawing.Size(496, 85);
			this.ResumeLayout(false);
		}

		#endregion

		private CheckEditor chkInternalSignature;
	}
}
