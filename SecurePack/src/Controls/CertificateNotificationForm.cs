/*
 * Shows a small notice that the selected signing certificate is about to expire or already has,
 * worded for the logged-in user, with a button that opens the certificate's details. The caller
 * supplies the certificate and the remaining day count. The constructor only stores them, and the
 * Load handler builds the message from them, so both must be given before the form is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SBX509;

using SecurePackLibrary;

namespace SecurePack.Controls
{
    public class CertificateNotificationForm : SForm
    {
        private const string notificationFuture = "Platnost zvoleného podpisového certifikátu pro uživatele {0} vyprší za {1} dní.";
        private const string notificationPast = "Platnost zvoleného podpisového certifikátu pro uživatele {0} vypršela!";

        /// <summary>
        /// Days left until the certificate stops being valid. Any value of zero or less selects the
        /// already-expired message.
        /// </summary>
        private int daysToCertInvalid;
        private TElX509Certificate certificate;

        public CertificateNotificationForm(TElX509Certificate certificate, int daysToCertInvalid)
        {
            InitializeComponent();
            this.certificate = certificate;
            this.daysToCertInvalid = daysToCertInvalid;
        }
        /// <summary>
        /// Runs on Load, which is wired in InitializeComponent. With daysToCertInvalid = 5, the
        /// first format string gets the user name as {0} and 5 as {1}. With 0 or -3, the second
        /// string is used and the count is dropped.
        /// </summary>
        protected void CertificateNotificationForm_Load(object sender, EventArgs e)
        {
            string content;
            string userName = SMainForm._Instance._ConfigUser.UserLoginName;

            if (daysToCertInvalid > 0) {
                content = string.Format(notificationFuture, userName, daysToCertInvalid);
            } else {
                content = string.Format(notificationPast, userName);
            }

            certInvalidLbl.Text = content;
        }

        private void btnDetail_Click(object sender, EventArgs e)
        {
            // Hands the stored certificate and this form's window handle to
            // Cert.ShowCertDetailSystemDialog.
            Cert.ShowCertDetailSystemDialog(this.certificate, base.Handle);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraLabel certInvalidLbl;
        private Infragistics.Win.Misc.UltraButton okBtn;
        private Infragistics.Win.Misc.UltraButton btnDetail;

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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.certInvalidLbl = new Infragistics.Win.Misc.UltraLabel();
            this.okBtn = new Infragistics.Win.Misc.UltraButton();
            this.btnDetail = new Infragistics.Win.Misc.UltraButton();
            this.SuspendLayout();
            // 
            // certInvalidLbl
            // 
            appearance1.TextHAlignAsString = "Center";
            this.certInvalidLbl.Appearance = appearance1;
            this.certInvalidLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.certInvalidLbl.Location = new System.Drawing.Point(13, 13);
            this.certInvalidLbl.Name = "certInvalidLbl";
            this.certInvalidLbl.Size = new System.Drawing.Size(391, 60);
            this.certInvalidLbl.TabIndex = 0;
            this.certInvalidLbl.Text = "[Certifikát brzy vyprší]";
            // 
            // okBtn
            // 
            this.okBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.okBtn.Location = new System.Drawing.Point(240, 91);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(120, 30);
            this.okBtn.TabIndex = 1;
            this.okBtn.Text = "Zavřít";
            // 
            // btnDetail
            // 
            this.btnDetail.Location = new System.Drawing.Point(61, 91);
            this.btnDetail.Name = "btnDetail";
            this.btnDetail.Size = new System.Drawing.Size(120, 30);
            this.btnDetail.TabIndex = 2;
            this.btnDetail.Text = "Detail";
            this.btnDetail.Click += new System.EventHandler(this.btnDetail_Click);
            // 
            // CertificateNotificationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.okBtn;
            this.ClientSize = new System.Drawing.Size(416, 162);
            this.Controls.Add(this.btnDetail);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.certInvalidLbl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CertificateNotificationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Upozornení na blížící se vypršení certifikátu";
            this.Load += new System.EventHandler(this.CertificateNotificationForm_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
