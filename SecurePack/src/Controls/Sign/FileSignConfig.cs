/*
 * A user control with two check editors that set file-signature options (detached signature and
 * include certificates). It exposes their states as bool properties and as a FileSignatureConfig
 * object. Reading that object builds a new one from the checkboxes, and assigning one copies its
 * values back into them. A write-only read-only switch enables or disables both editors together.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SecurePack.Controls.Sign
{
    public class FileSignConfig : UserControl
    {
        /// <summary>
        /// Stores the last value given to _ReadOnlyMode; the property has no getter, so this field
        /// is the only record of it.
        /// </summary>
        private bool m_ReadOnlyMode = false;
        private IContainer components;
        private CheckEditor chkDetachedSignature;
        private CheckEditor chkIncludeCertificates;

        public FileSignConfig()
        {
            InitializeComponent();
        }

        #region visual properties

        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Description("Polozky jen pro cteni")]
        [DefaultValue(false)]
        [Category("_SettingsPanel")]
        public bool _ReadOnlyMode
        {
            // When true, both editors are disabled; false turns them back on.
            set
            {
                m_ReadOnlyMode = value;
                chkDetachedSignature.Enabled = !m_ReadOnlyMode;
                chkIncludeCertificates.Enabled = !m_ReadOnlyMode;
            }
        }
        #endregion

        #region user code properties
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool DetachedSignature { get { return chkDetachedSignature.Value; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool IncludeCertificates { get { return chkIncludeCertificates.Value; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public FileSignatureConfig _FileSignConfiguration
        {
            // Builds a new FileSignatureConfig on every read, so changes made to the returned
            // object do not reach the checkboxes until it is assigned back through the setter.
            get
            {
                var signatureConfig = new FileSignatureConfig();
                signatureConfig.IsDetached = chkDetachedSignature.Value;
                signatureConfig.IncludeCertificates = chkIncludeCertificates.Value;

                return signatureConfig;
            }
            // Reads value.IsDetached without a check, so assigning null throws
            // NullReferenceException before either checkbox changes.
            set
            {
                chkDetachedSignature.Value = value.IsDetached;
                chkIncludeCertificates.Value = value.IncludeCertificates;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The include-certificates editor is created with Visible = false, so only the
        /// detached-signature box shows, yet its Value is still copied into and out of the
        /// configuration.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkIncludeCertificates = new CheckEditor();
            this.chkDetachedSignature = new CheckEditor();
            this.SuspendLayout();
            // 
            // chkIncludeCertificates
            // 
            this.chkIncludeCertificates.BackColor = Color.Transparent;
            this.chkIncludeCertificates.ControlHeight = 21;
            this.chkIncludeCertificates.ControlWidth = 358;
            this.chkIncludeCertificates.LabelText = "Zahrnout certifikáty do podpisu";
            this.chkIncludeCertificates.Location = new Point(37, 57);
            this.chkIncludeCertificates.MinimumSize = new Size(21, 21);
            this.chkIncludeCertificates.Name = "chkIncludeCertificates";
            this.chkIncludeCertificates.Size = new Size(358, 21);
            this.chkIncludeCertificates.TabIndex = 2;
            this.chkIncludeCertificates.Visible = false;
            // 
            // chkDetachedSignature
            // 
            this.chkDetachedSignature.BackColor = Color.Transparent;
            this.chkDetachedSignature.ControlHeight = 21;
            this.chkDetachedSignature.ControlWidth = 358;
            this.chkDetachedSignature.LabelText = "Oddělený podpis";
            this.chkDetachedSignature.Location = new Point(37, 30);
            this.chkDetachedSignature.MinimumSize = new Size(21, 21);
            this.chkDetachedSignature.Name = "chkDetachedSignature";
            this.chkDetachedSignature.Size = new Size(358, 21);
            this.chkDetachedSignature.TabIndex = 1;
            // 
            // FileSignConfig
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.chkIncludeCertificates);
            this.Controls.Add(this.chkDetachedSignature);
            this.Name = "FileSignConfig";
            this.Size = new Size(501, 141);
            this.ResumeLayout(false);
        }
    }
}
