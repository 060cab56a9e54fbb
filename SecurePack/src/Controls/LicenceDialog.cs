/*
 * Reports the state of Licence.loadedLicence and, unless opened read-only, installs a new licence
 * file. The chosen file must pass Licence.Verify before it is copied over Licence.LicenceFilename,
 * so a rejected file leaves the installed licence untouched. After a successful copy the dialog
 * closes with OK, whereas btnClose gives Cancel.
 */
using System;
using System.Windows.Forms;

using SecurePackLibrary.Authorisation;

namespace SecurePack.Controls
{
    /// <summary>
    /// Shows the licence state and lets the user load a licence file. A file is installed only
    /// when Licence verifies it; OK then tells the caller to load the licence again.
    /// </summary>
    public class LicenceDialog : SForm
    {
        public LicenceDialog(bool readOnly)
        {
            InitializeComponent();
            // Read-only mode hides the load button, leaving only the status text and Close.
            btnLoad.Visible = !readOnly;
        }

        private void LicenceDialog_Load(object sender, EventArgs e)
        {
            Licence.LoadedLicence licence = Licence.loadedLicence;
            // There are three states: valid; a file was found (fileName is set) but failed
            // verification; or no file at all.
            if (licence.isValid)
                lblState.Text = "Licence je platná (" + licence.fileName + ").";
            else if (licence.fileName != null)
                lblState.Text = "Licenční soubor " + licence.fileName + " se nepodařilo ověřit. Aplikace nemá platnou licenci.";
            else
                lblState.Text = "Nebyl nalezen žádný licenční soubor. Aplikace nemá platnou licenci.";
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Licenční soubor (*.lic)|*.lic";
                // Cancelling the file picker leaves the dialog open with nothing changed.
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;

                if (!Licence.Verify(dlg.FileName))
                {
                    MessageBox.Show(this, "Licenční soubor se nepodařilo ověřit. Licence nebyla změněna.", "Licence", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Overwrite is allowed, so an existing licence file is replaced.
                System.IO.File.Copy(dlg.FileName, Licence.LicenceFilename, true);
                // Setting DialogResult closes the modal dialog; the copied file is not loaded
                // here.
                DialogResult = DialogResult.OK;
            }
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraLabel lblState;
        private Infragistics.Win.Misc.UltraButton btnLoad;
        private Infragistics.Win.Misc.UltraButton btnClose;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            this.lblState = new Infragistics.Win.Misc.UltraLabel();
            this.btnLoad = new Infragistics.Win.Misc.UltraButton();
            this.btnClose = new Infragistics.Win.Misc.UltraButton();
            this.SuspendLayout();
            // 
            // lblState
            // 
            this.lblState.Location = new System.Drawing.Point(13, 13);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(391, 60);
            this.lblState.TabIndex = 0;
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(61, 91);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(120, 30);
            this.btnLoad.TabIndex = 1;
            this.btnLoad.Text = "Načíst licenci...";
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(240, 91);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(120, 30);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Zavřít";
            // 
            // LicenceDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(416, 142);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.lblState);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicenceDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Licence";
            this.Load += new System.EventHandler(this.LicenceDialog_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
