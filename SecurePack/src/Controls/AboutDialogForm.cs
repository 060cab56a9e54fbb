/*
 * Shows the about dialog: the designer code lays out a title label, three information labels and a
 * close button, and the Load handler fills the three information labels at run time from the
 * assembly information, the loaded licence and the application's contact address. The close button
 * returns DialogResult.Cancel and is also the form's CancelButton, so a click or the Esc key
 * closes a modally shown dialog without any handler.
 */
using System;

using SecurePackCommon;
using SecurePackLibrary.Authorisation;

namespace SecurePack.Controls
{
    /// <summary>
    /// The program's name, version with release date, licence state and support address.
    /// </summary>
    public class AboutDialogForm : SForm
    {
        public AboutDialogForm()
        {
            InitializeComponent();
        }

        private void AboutDialogForm_Load(object sender, EventArgs e)
        {
            // The labels are filled on Load rather than in the designer so that they show the
            // running build's version and the licence state at the moment the dialog opens.
            lblVersion.Text = "Verze: " + AssemblyInfo._ApplicationVersionWithReleaseDate;
            lblLicence.Text = "Licence: " + (Licence.loadedLicence.isValid ? "platná" : "bez platné licence");
            lblSupport.Text = "Podpora: " + AppInfo.Email;
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraLabel lblName;
        private Infragistics.Win.Misc.UltraLabel lblVersion;
        private Infragistics.Win.Misc.UltraLabel lblLicence;
        private Infragistics.Win.Misc.UltraLabel lblSupport;
        private Infragistics.Win.Misc.UltraButton btnClose;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates a components container, so the field stays null
            // and only the base Dispose does any work.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblName = new Infragistics.Win.Misc.UltraLabel();
            this.lblVersion = new Infragistics.Win.Misc.UltraLabel();
            this.lblLicence = new Infragistics.Win.Misc.UltraLabel();
            this.lblSupport = new Infragistics.Win.Misc.UltraLabel();
            this.btnClose = new Infragistics.Win.Misc.UltraButton();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblName.Location = new System.Drawing.Point(13, 13);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(330, 28);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "MeldeVik";
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(13, 50);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(330, 20);
            this.lblVersion.TabIndex = 1;
            // 
            // lblLicence
            // 
            this.lblLicence.Location = new System.Drawing.Point(13, 74);
            this.lblLicence.Name = "lblLicence";
            this.lblLicence.Size = new System.Drawing.Size(330, 20);
            this.lblLicence.TabIndex = 2;
            // 
            // lblSupport
            // 
            this.lblSupport.Location = new System.Drawing.Point(13, 98);
            this.lblSupport.Name = "lblSupport";
            this.lblSupport.Size = new System.Drawing.Size(330, 20);
            this.lblSupport.TabIndex = 3;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(223, 130);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(120, 30);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Zavřít";
            // 
            // AboutDialogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(356, 172);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblSupport);
            this.Controls.Add(this.lblLicence);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutDialogForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "O aplikaci MeldeVik";
            this.Load += new System.EventHandler(this.AboutDialogForm_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
