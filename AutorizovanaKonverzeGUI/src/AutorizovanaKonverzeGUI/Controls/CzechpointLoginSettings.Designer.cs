namespace AutorizovanaKonverzeGUI.Controls
{
    partial class CzechpointLoginSettings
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

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.czechpointPasswordTxt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.czechpointLoginTxt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.czechpointPasswordLbl = new Infragistics.Win.Misc.UltraLabel();
            this.czechpointLoginLbl = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.czechpointPasswordTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.czechpointLoginTxt)).BeginInit();
            this.SuspendLayout();
            // 
            // czechpointPasswordTxt
            // 
            this.czechpointPasswordTxt.Location = new System.Drawing.Point(132, 29);
            this.czechpointPasswordTxt.Name = "czechpointPasswordTxt";
            this.czechpointPasswordTxt.PasswordChar = '*';
            this.czechpointPasswordTxt.Size = new System.Drawing.Size(144, 21);
            this.czechpointPasswordTxt.TabIndex = 29;
            // 
            // czechpointLoginTxt
            // 
            this.czechpointLoginTxt.Location = new System.Drawing.Point(132, 3);
            this.czechpointLoginTxt.Name = "czechpointLoginTxt";
            this.czechpointLoginTxt.Size = new System.Drawing.Size(144, 21);
            this.czechpointLoginTxt.TabIndex = 28;
            // 
            // czechpointPasswordLbl
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.czechpointPasswordLbl.Appearance = appearance1;
            this.czechpointPasswordLbl.AutoSize = true;
            this.czechpointPasswordLbl.Location = new System.Drawing.Point(3, 29);
            this.czechpointPasswordLbl.Name = "czechpointPasswordLbl";
            this.czechpointPasswordLbl.Size = new System.Drawing.Size(91, 14);
            this.czechpointPasswordLbl.TabIndex = 31;
            this.czechpointPasswordLbl.Text = "Czechpoint heslo";
            // 
            // czechpointLoginLbl
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.czechpointLoginLbl.Appearance = appearance2;
            this.czechpointLoginLbl.AutoSize = true;
            this.czechpointLoginLbl.Location = new System.Drawing.Point(3, 3);
            this.czechpointLoginLbl.Name = "czechpointLoginLbl";
            this.czechpointLoginLbl.Size = new System.Drawing.Size(88, 14);
            this.czechpointLoginLbl.TabIndex = 30;
            this.czechpointLoginLbl.Text = "Czechpoint login";
            // 
            // CzechpointLoginSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.czechpointPasswordTxt);
            this.Controls.Add(this.czechpointLoginTxt);
            this.Controls.Add(this.czechpointPasswordLbl);
            this.Controls.Add(this.czechpointLoginLbl);
            this.Name = "CzechpointLoginSettings";
            this.Size = new System.Drawing.Size(282, 53);
            ((System.ComponentModel.ISupportInitialize)(this.czechpointPasswordTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.czechpointLoginTxt)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Infragistics.Win.UltraWinEditors.UltraTextEditor czechpointPasswordTxt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor czechpointLoginTxt;
        private Infragistics.Win.Misc.UltraLabel czechpointPasswordLbl;
        private Infragistics.Win.Misc.UltraLabel czechpointLoginLbl;
    }
}
