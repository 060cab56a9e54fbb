namespace SecurePack.Controls.Settings
{
    partial class CertDetailPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Label lblIssuer;
        private Label lblOwner;
        private Label lblValidUntil;
        private Label lblValidFrom;
        private UltraButton2 btnSelect;
        private UltraButton2 btnShowDetail;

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
            this.btnSelect = new SecurePack.Controls.UltraButton2();
            this.btnShowDetail = new SecurePack.Controls.UltraButton2();
            this.lblValidFrom = new SecurePack.Controls.Label();
            this.lblValidUntil = new SecurePack.Controls.Label();
            this.lblOwner = new SecurePack.Controls.Label();
            this.lblIssuer = new SecurePack.Controls.Label();
            this.SuspendLayout();
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(140, 120);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(120, 30);
            this.btnSelect.TabIndex = 0;
            this.btnSelect.Text = "Vybrat certifikát";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnShowDetail
            // 
            this.btnShowDetail.Location = new System.Drawing.Point(14, 120);
            this.btnShowDetail.Name = "btnShowDetail";
            this.btnShowDetail.Size = new System.Drawing.Size(120, 30);
            this.btnShowDetail.TabIndex = 1;
            this.btnShowDetail.Text = "Detail";
            this.btnShowDetail.Click += new System.EventHandler(this.btnShowDetail_Click);
            // 
            // lblValidFrom
            // 
            this.lblValidFrom.AlignmentRight = false;
            this.lblValidFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lblValidFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblValidFrom.ControlHeight = 21;
            this.lblValidFrom.ControlWidth = 626;
            this.lblValidFrom.LabelColor = System.Drawing.Color.Empty;
            this.lblValidFrom.LabelText = "Platnost od:";
            this.lblValidFrom.Location = new System.Drawing.Point(14, 66);
            this.lblValidFrom.Name = "lblValidFrom";
            this.lblValidFrom.Size = new System.Drawing.Size(626, 21);
            this.lblValidFrom.TabIndex = 5;
            this.lblValidFrom.Value = "valid from";
            this.lblValidFrom.ValueColor = System.Drawing.Color.Empty;
            // 
            // lblValidUntil
            // 
            this.lblValidUntil.AlignmentRight = false;
            this.lblValidUntil.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lblValidUntil.BackColor = System.Drawing.Color.Transparent;
            this.lblValidUntil.ControlHeight = 21;
            this.lblValidUntil.ControlWidth = 626;
            this.lblValidUntil.LabelColor = System.Drawing.Color.Empty;
            this.lblValidUntil.LabelText = "Platnost do:";
            this.lblValidUntil.Location = new System.Drawing.Point(14, 93);
            this.lblValidUntil.Name = "lblValidUntil";
            this.lblValidUntil.Size = new System.Drawing.Size(626, 21);
            this.lblValidUntil.TabIndex = 4;
            this.lblValidUntil.Value = "valid until";
            this.lblValidUntil.ValueColor = System.Drawing.Color.Empty;
            // 
            // lblOwner
            // 
            this.lblOwner.AlignmentRight = false;
            this.lblOwner.BackColor = System.Drawing.Color.Transparent;
            this.lblOwner.ControlHeight = 30;
            this.lblOwner.ControlWidth = 626;
            this.lblOwner.LabelColor = System.Drawing.Color.Empty;
            this.lblOwner.LabelText = "Vystaveno pro:";
            this.lblOwner.Location = new System.Drawing.Point(14, 3);
            this.lblOwner.Name = "lblOwner";
            this.lblOwner.Size = new System.Drawing.Size(626, 30);
            this.lblOwner.TabIndex = 3;
            this.lblOwner.Value = "owner";
            this.lblOwner.ValueColor = System.Drawing.Color.Empty;
            // 
            // lblIssuer
            // 
            this.lblIssuer.AlignmentRight = false;
            this.lblIssuer.BackColor = System.Drawing.Color.Transparent;
            this.lblIssuer.ControlHeight = 31;
            this.lblIssuer.ControlWidth = 626;
            this.lblIssuer.LabelColor = System.Drawing.Color.Empty;
            this.lblIssuer.LabelText = "Vystavitel:";
            this.lblIssuer.Location = new System.Drawing.Point(14, 39);
            this.lblIssuer.Name = "lblIssuer";
            this.lblIssuer.Size = new System.Drawing.Size(626, 31);
            this.lblIssuer.TabIndex = 2;
            this.lblIssuer.Value = "issuer";
            this.lblIssuer.ValueColor = System.Drawing.Color.Empty;
            // 
            // CertDetailPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblValidFrom);
            this.Controls.Add(this.lblValidUntil);
            this.Controls.Add(this.lblOwner);
            this.Controls.Add(this.lblIssuer);
            this.Controls.Add(this.btnShowDetail);
            this.Controls.Add(this.btnSelect);
            this.Name = "CertDetailPanel";
            this.Size = new System.Drawing.Size(643, 162);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
