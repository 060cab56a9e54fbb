/*
 * Maps a single check box to ZfoSignatureConfig.InnerSignature. Each read of _ZfoSignatureConfig
 * returns a new object built from the box, and read-only mode disables the whole control.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace SecurePack.Controls.Settings
{
	public partial class ZfoSignConfig : UserControl
	{
		#region Konstruktory

		public ZfoSignConfig()
		{
			InitializeComponent();
		}

		#endregion
		
		#region Atributy

		private bool m_ReadOnlyMode = false;

		#endregion

		#region Vlastnosti

		[Localizable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description("Polozky jen pro cteni")]
		[DefaultValue(false)]
		[Category("_SettingsPanel")]
		public bool _ReadOnlyMode
		{
			set
			{
				m_ReadOnlyMode = value;
				// Disabling the control itself also disables its check box.
				Enabled = !m_ReadOnlyMode;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public ZfoSignatureConfig _ZfoSignatureConfig
		{
			get {
                return new ZfoSignatureConfig() {InnerSignature = chkInternalSignature.Value};
			}
			set
			{
                // The value must be non-null.
                chkInternalSignature.Value = value.InnerSignature;
			}
		}

		#endregion
	}
}
