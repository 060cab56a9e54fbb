/*
 * Lets the user store documents in a folder of their own choosing, using a check box, a path box
 * and a folder-browse dialog. The owner reads and writes _UseCustomStoragePath and
 * _CustomStoragePath. SetEnabled enables the path box and the browse button only while the check
 * box is ticked, and it runs from the constructor, the check box handler and the
 * _UseCustomStoragePath setter.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SecurePack.Controls.Settings
{
    /// <summary>
    /// Settings tab "Úložiště": a folder of the user's choice for the document storage instead of
    /// the default one.
    /// </summary>
    public partial class StorageTabPanel : UserControl
    {
        public StorageTabPanel()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that the path controls start in step with the
            // check box's initial value.
            SetEnabled();
        }

        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Description("Polozky jen pro cteni")]
        [DefaultValue(false)]
        [Category("_StorageTabPanel")]
        public bool _ReadOnlyMode
        {
            set
            {
                // Read-only mode hides the browse button. SetEnabled only changes Enabled, so the
                // button stays hidden whatever the check box says.
                pnlContentPanel1.Enabled = !value;
                btnChooseFolder.Visible = !value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool _UseCustomStoragePath
        {
            get { return chkUseCustomStoragePath.Value; }
            set { chkUseCustomStoragePath.Value = value; SetEnabled(); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string _CustomStoragePath
        {
            get { return tbCustomStoragePath.Value; }
            set { tbCustomStoragePath.Value = value; }
        }

        private void SetEnabled()
        {
            tbCustomStoragePath.Enabled = btnChooseFolder.Enabled = chkUseCustomStoragePath.Value;
        }

        private void chkUseCustomStoragePath_CheckStateChanged(object sender, EventArgs e)
        {
            SetEnabled();
        }

        private void btnChooseFolder_Click(object sender, EventArgs e)
        {
            // If the dialog is cancelled, the path already in the box is left as it was.
            if (fbdStorageFolder.ShowDialog() == DialogResult.OK)
            {
                tbCustomStoragePath.Value = fbdStorageFolder.SelectedPath;
            }
        }
    }
}
