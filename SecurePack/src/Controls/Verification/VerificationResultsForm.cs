using System;
using System.Collections.Generic;
using System.ComponentModel;

using SecurePackLibrary.Verification;

namespace SecurePack.Controls.Verification
{
    public partial class VerificationResultsForm : SForm
    {
        public VerificationResultsForm()
        {
            InitializeComponent();

            // Restores the user's saved band layout before any data is set, and the context menu's
            // global items are turned off again after loading.
            Logic.BandSerialization.LoadFromBandsSettings(verificationPanel1.Grid, verificationPanel1.Bands, SMainForm._Instance._ConfigUser.VerificationBandsSettings);
            verificationPanel1._AllowContextMenuGlobalItems = false;
        }

        #region --- PROPERTIES ---

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public MultipleVerification _MultipleVerificationResult
        {
            // Write-only; the panel takes a list, so a single result is wrapped in a one-item
            // list, and null clears the panel.
            set
            {
                if (value == null)
                    verificationPanel1._MultipleVerificationData = null;
                else
                {
                    List<MultipleVerification> data = new List<MultipleVerification>() { value };
                    verificationPanel1._MultipleVerificationData = data;
                }
            }
        }

        #endregion

        #region --- EVENTS ---

        private void btnOk_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        #endregion
    }
}
