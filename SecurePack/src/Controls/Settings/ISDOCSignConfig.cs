/*
 * Maps the single InnerSignature flag of ISDOCSignatureConfig onto one check editor. The getter
 * returns a new object on each read, the setter copies the flag back, and read-only mode disables
 * the whole control.
 */
using System.Windows.Forms;
using System.ComponentModel;
using SecurePack.Controls;

namespace SecurePack.Controls.Settings
{
	public partial class ISDOCSignConfig : UserControl
	{
		private bool m_ReadOnlyMode = false;

		[Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Description("Polozky jen pro cteni"), DefaultValue(false), Category("_SettingsPanel")]
		public bool _ReadOnlyMode
		{
			set { this.Enabled = !(m_ReadOnlyMode = value); }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public ISDOCSignatureConfig _ISDOCSignatureConfig
		{
			get
			{
				return new ISDOCSignatureConfig()
				{
					InnerSignature = chkInternalSignature.Value
				};
			}
			set
			{
				// Passing null here throws, because the setter reads value without a check.
				chkInternalSignature.Value = value.InnerSignature;
			}
		}

		public ISDOCSignConfig()
		{
			InitializeComponent();
		}
	}
}
