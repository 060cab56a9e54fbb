/*
 * Converts between a SecurePack.FilePathsConfig object and the radio buttons and folder editors of
 * this panel. The getter builds a new config on every read from whichever general option is
 * checked, plus the separate ZPMZ group. The setter does the reverse. The CheckedChanged handlers
 * enable each folder editor and its browse button only while the option that uses them is checked.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using SecurePack.Controls;

namespace SecurePack.Controls.Settings
{
	public partial class FilePathsConfig : UserControl
	{
		private bool m_ReadOnlyMode = false;

		[Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Description("Polozky jen pro cteni"), DefaultValue(false), Category("_SettingsPanel")]
		public bool _ReadOnlyMode
		{
			// The assignment both stores the flag and turns it into the Enabled state of the whole
			// control, so true disables every child at once.
			set { this.Enabled = !(m_ReadOnlyMode = value); }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public SecurePack.FilePathsConfig _FilePathsConfig
		{
			get
			{
				// If none of the three general options is checked, FileDestination keeps whatever
				// the constructor gave it.
				SecurePack.FilePathsConfig cfg = new SecurePack.FilePathsConfig();

				if (rbOverrideOriginal.Checked)
				{
					cfg.FileDestination = FileDestinationType.OVERRIDE_ORIGINAL;    
				}
				else if (rbBackupOriginal.Checked)
				{
					cfg.FileDestination = FileDestinationType.KEEP_BACKUP_OF_ORIGINAL;
				}
				else if (rbUseCustomDestination.Checked)
				{
					cfg.FileDestination = FileDestinationType.USE_CUSTOM_DESTINATION;
					// The custom path is copied only in this mode; in the other two modes any text
					// typed in the editor is dropped.
					cfg.CustomDestinationFolderPath = uteDestinationFolder.Text;
				}

				cfg.CUZKDestinationFolderPath = tbCUZKDestinationFolder.Text;
				cfg.CUZKUseSourceFolderAsDestination = rbSourceZPMZFolder.Checked;

				return cfg;
			}
			set
			{
				// A FileDestination outside the three cases leaves the radio buttons as they were,
				// and a null value throws here.
				switch (value.FileDestination)
				{
					case FileDestinationType.OVERRIDE_ORIGINAL:
						rbOverrideOriginal.Checked = true;
						break;

					case FileDestinationType.KEEP_BACKUP_OF_ORIGINAL:
						rbBackupOriginal.Checked = true;
						break;

					case FileDestinationType.USE_CUSTOM_DESTINATION:
						rbUseCustomDestination.Checked = true;
						uteDestinationFolder.Text = value.CustomDestinationFolderPath;
						break;
				}

				tbCUZKDestinationFolder.Value = value.CUZKDestinationFolderPath;
				// Both buttons are set explicitly. Because they share groupBox1, checking one
				// unchecks the other, so the single handler on rbSourceZPMZFolder also runs when
				// the custom option gets checked.
				rbSourceZPMZFolder.Checked = value.CUZKUseSourceFolderAsDestination;
				rbCustomZPMZFolder.Checked = !value.CUZKUseSourceFolderAsDestination;
			}
		}

		public FilePathsConfig()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Cancelling the dialog leaves the editor text unchanged. The one dialog is shared with
		/// the ZPMZ browse button, so the last chosen path carries over between them.
		/// </summary>
		private void ChooseAndFillDestinationFolder(UltraTextEditor textEditor)
		{
			if (fbdDestinationFolder.ShowDialog() == DialogResult.OK)
			{
				textEditor.Text = fbdDestinationFolder.SelectedPath;
			}
		}

		private void ubChooseDestinationFolder_Click(object sender, EventArgs e)
		{
			ChooseAndFillDestinationFolder(uteDestinationFolder);
		}

		private void CheckedChanged(object sender, EventArgs e)
		{
			ubChooseDestinationFolder.Enabled = uteDestinationFolder.Enabled = rbUseCustomDestination.Checked;
		}

		private void ubCUZKChooseDestinationFolder_Click(object sender, EventArgs e)
		{
			if (fbdDestinationFolder.ShowDialog() == DialogResult.OK)
			{
				tbCUZKDestinationFolder.Value = fbdDestinationFolder.SelectedPath;
			}
		}

		public void SetControlsAppearanceForCUZK()
		{
			// Locks the general destination options and their path editor while leaving the ZPMZ
			// group usable.
			rbOverrideOriginal.Enabled = rbUseCustomDestination.Enabled = rbBackupOriginal.Enabled = uteDestinationFolder.Enabled = false;
		}

		private void rbSourceZPMZFolder_CheckedChanged(object sender, EventArgs e)
		{
			ubCUZKChooseDestinationFolder.Enabled = tbCUZKDestinationFolder.Enabled = rbCustomZPMZFolder.Checked;
		}
	}
}
