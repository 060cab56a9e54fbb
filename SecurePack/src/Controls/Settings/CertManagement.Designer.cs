namespace SecurePack.Controls.Settings
{
    partial class CertManagement
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private UltraButton2 loadDetailBtn;
        private UltraButton2 showCertBtn;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private CertSelectionGrid certSelectionGrid;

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
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.certSelectionGrid = new SecurePack.Controls.CertSelectionGrid();
            this.showCertBtn = new SecurePack.Controls.UltraButton2();
            this.loadDetailBtn = new SecurePack.Controls.UltraButton2();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.showCertBtn);
            this.ultraPanel1.ClientArea.Controls.Add(this.loadDetailBtn);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 350);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(578, 35);
            this.ultraPanel1.TabIndex = 4;
            // 
            // certSelectionGrid
            // 
            this.certSelectionGrid._AllowContextMenu = false;
            this.certSelectionGrid._AllowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.certSelectionGrid._AllowMultiselect = false;
            this.certSelectionGrid._AlwaysSelectRowAfterInitMode = SecurePack.Controls.UltraGrid2.RowSelectionMode.none;
            this.certSelectionGrid._ShowGroupPanel = false;
            this.certSelectionGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.certSelectionGrid.Location = new System.Drawing.Point(0, 0);
            this.certSelectionGrid.Name = "certSelectionGrid";
            this.certSelectionGrid.Size = new System.Drawing.Size(578, 350);
            this.certSelectionGrid.TabIndex = 5;
            // 
            // showCertBtn
            // 
            this.showCertBtn.Location = new System.Drawing.Point(3, 3);
            this.showCertBtn.Name = "showCertBtn";
            this.showCertBtn.Size = new System.Drawing.Size(120, 30);
            this.showCertBtn.TabIndex = 3;
            this.showCertBtn.Text = "Detail";
            this.showCertBtn.Click += new System.EventHandler(this.ShowCertBtn_Click);
            // 
            // loadDetailBtn
            // 
            this.loadDetailBtn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.loadDetailBtn.Location = new System.Drawing.Point(455, 3);
            this.loadDetailBtn.Name = "loadDetailBtn";
            this.loadDetailBtn.Size = new System.Drawing.Size(120, 30);
            this.loadDetailBtn.TabIndex = 2;
            this.loadDetailBtn.Text = "Načíst podrobnosti";
            this.loadDetailBtn.Click += new System.EventHandler(this.LoadDetailBtn_Click);
            // 
            // CertManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.certSelectionGrid);
            this.Controls.Add(this.ultraPanel1);
            this.Name = "CertManagement";
            this.Size = new System.Drawing.Size(578, 385);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
