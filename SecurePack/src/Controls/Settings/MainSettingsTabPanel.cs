/*
 * Shows a MiscConfig in the panel's check boxes, NTP host combo and days text box, and builds one
 * back from them. Assigning _GlobalConf copies the values into the controls through SetData, and
 * each read of it calls GetData, which rebuilds the config from the current control state.
 * _ReadOnlyMode locks both panels and hides the NTP test button. On Load the host combo is filled
 * from NTPClient.HostsList, and the test button contacts the chosen server at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using SecurePackLibrary;

namespace SecurePack.Controls.Settings
{
	public partial class MainSettingsTabPanel : UserControl
	{
		#region Konstruktory
		public MainSettingsTabPanel()
		{
			InitializeComponent();
		}
		#endregion

		#region Atributy
		private MiscConfig m_GlobalConf;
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
				SetReadOnlyMode(m_ReadOnlyMode);
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public MiscConfig _GlobalConf
		{
			// Each read builds a new MiscConfig from the controls, so the object returned is not
			// the one given to the setter.
			get
			{
				GetData();
				return m_GlobalConf;
			}
			set
			{
				m_GlobalConf = value;
				SetData();
			}
		}
		#endregion

		#region Metody

		/// <summary>
		/// Expects m_GlobalConf and its TimeConfig to be non-null. Any TimeType other than NTP
		/// leaves the NTP box unchecked.
		/// </summary>
		private void SetData()
		{
			chkCheckForUpdatesAfterStartUp.Value = m_GlobalConf.CheckForNewVersionOnStartup;
			chkMaximizeAfterStartUp.Value = m_GlobalConf.StartMaximized;
			chkStartWithWindows.Value = m_GlobalConf.StartWithWindows;
			chkUseNTPTime.Value = m_GlobalConf.TimeConfig.TimeType == TimeType.NTP;
			cboHostList.Value_text = m_GlobalConf.TimeConfig.NTPserverHostAddr;
			txtDaysBeforeInvalidCertificate.Text = m_GlobalConf.DaysBeforeCertInvalid.ToString();
		}

		private void GetData()
		{
            // Only the fields shown here are filled from the controls; the rest keep MiscConfig's
            // defaults.
            m_GlobalConf = new MiscConfig()
            {
                CheckForNewVersionOnStartup = chkCheckForUpdatesAfterStartUp.Value,
                StartMaximized = chkMaximizeAfterStartUp.Value,
                StartWithWindows = chkStartWithWindows.Value,
                TimeConfig = new TimeConfig() { TimeType = chkUseNTPTime.Value ? TimeType.NTP : TimeType.DEFAULT,
                                                NTPserverHostAddr = cboHostList.Value_text }
            };
            int days;
			// Text that is not a whole number falls back to 30: "14" gives 14, while "abc" or an
			// empty box gives 30.
			if (int.TryParse(txtDaysBeforeInvalidCertificate.Text, out days))
				m_GlobalConf.DaysBeforeCertInvalid = days;
			else
				m_GlobalConf.DaysBeforeCertInvalid = 30;
		}

		private void SetReadOnlyMode(bool readOnly)
		{
			pnlGeneralPanel.Enabled = !readOnly;
			btnTestNTP.Visible = !readOnly;
			pnlCertificateManagement.Enabled = !readOnly;
		}
		#endregion

		#region Udalosti
		private void btnTestNTP_Click(object sender, EventArgs e)
		{
			// Whitespace-only input counts as empty, so no request is sent for it.
			if (cboHostList.Value_text.Trim() == "")
			{
				MessageBox.Show("Není zadána validní adresa serveru", "MeldeVik", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else
			{
				bool ret;
				DateTime resultTime = new DateTime();
				this.Cursor = Cursors.WaitCursor;
				ret = NTPClient.GetDateTimeUTC(out resultTime, cboHostList.Value_text);
				if (ret)
				{
					// The cursor is reset before each message box so the wait cursor does not stay
					// up while the dialog is open.
					this.Cursor = Cursors.Default;
					// The server time is in UTC and is converted to local time for display.
					MessageBox.Show("Podařilo se úspěšně kontaktovat NTP server. Vrácený čas je " + resultTime.ToLocalTime().ToString(), "MeldeVik", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					this.Cursor = Cursors.Default;
					MessageBox.Show("Nepodařilo se získat čas s NTP serveru.", "MeldeVik", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void MainSettingsTabPanel_Load(object sender, EventArgs e)
		{
			// Keys are the array indexes 0 to n-1, so each entry keeps its position in HostsList.
			Dictionary<int, string> hosts = new Dictionary<int, string>();
			for (int i = 0; i < NTPClient.HostsList.Length; i++)
			{
				hosts.Add(i, NTPClient.HostsList[i]);
			}
			cboHostList._SetCustomDataSource(hosts, false);
		}
	}
	#endregion
}
