/*
 * Settings panel that groups three Czechpoint sub-editors: commercial certificate, qualified
 * certificate and login. LoadSettings hands each one the login of the current user, and
 * SaveSettings persists through the login editor alone. Read-only mode disables all three
 * sub-editors.
 */
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

using AutorizovanaKonverze;
using AutorizovanaKonverze.GUI.Controls;
using AutorizovanaKonverzeGUI.Controls;
using System.ComponentModel;

using DBLibrary;
using DBSqlLibrary;
using SecurePackLibrary;

namespace SecurePack.Controls.Settings
{
	public partial class CzechpointSettings : UserControl
	{
		#region Public properties

		public bool m_ReadOnlyMode = false;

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
				m_ReadOnlyMode = value;
				// The property has no getter, so the stored flag is read only through the field;
				// every assignment reapplies the enabled state at once.
				SetReadOnlyMode(m_ReadOnlyMode);
			}
		}

		#endregion

		// nastavi mod pro readonly
		private void SetReadOnlyMode(bool readOnly)
		{
			czechpointCommercialCertSettings.Enabled = !readOnly;
			czechpointQualifiedCertSettings.Enabled = !readOnly;
			czechpointLoginSettings.Enabled = !readOnly;
		}

		public CzechpointSettings()
		{
			InitializeComponent();
		}

		public void LoadSettings() 
		{
			// Needs SMainForm._Instance and its _LoggedUser to be set already, or this throws
			// NullReferenceException; the commercial editor alone takes the extra false argument.
			czechpointCommercialCertSettings.SetUser(SMainForm._Instance._LoggedUser.Login, false);
			czechpointQualifiedCertSettings.SetUser(SMainForm._Instance._LoggedUser.Login);

			czechpointLoginSettings.SetUser(SMainForm._Instance._LoggedUser.Login);
		}

		public void SaveSettings() 
		{
			czechpointLoginSettings.SaveChanges();
		}
	}
}
