/*
 * Shows total and in-view certificate counts and lets the user turn on filtering by a territory
 * code chosen from the EUTerritoryCode enum. Toggling the check box or changing the combo
 * selection refreshes a NavigatorPanelInfo from the two editors and raises
 * NavigatorPanelInfoUpdated. The host sets the counts through write-only properties and reads the
 * filter state back through _NavigatorPanelInfo.
 */
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using SecurePack.Logic;
using SecurePackLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace SecurePack.Controls
{
    public partial class CertManagementNavigatorPanel : UserControl
    {
        /// <summary>
        /// Maps each EUTerritoryCode numeric value to its member name; it is both the combo's data
        /// source and the table InitCombo searches by name.
        /// </summary>
        private Dictionary<int,string> m_TerritoryValues;
        private NavigatorPanelInfo m_NavigatorPanelInfo;

        public CertManagementNavigatorPanel()
        {
            InitializeComponent();
            m_NavigatorPanelInfo = new NavigatorPanelInfo();
            // Must be filled before InitCombo, which reads it.
            m_TerritoryValues = (GetTerritoryValues());
            InitCombo(EUTerritoryCode.CZ);
            chkUseCustomTerritoryFiltering.Value = false;
            cboTerritoryCode.Visible = chkUseCustomTerritoryFiltering.Value;
        }

        private void InitCombo(EUTerritoryCode code)
        {
            cboTerritoryCode._SetCustomDataSource(m_TerritoryValues, false);
            // Finds the key whose name matches code; Single throws if no entry matches, so code
            // must be a defined enum member.
            cboTerritoryCode.Value = m_TerritoryValues.Where((x) => x.Value == Enum.GetName(typeof(EUTerritoryCode), code)).Select((x) => x.Key).Single();
        }
        
        public event EventHandler NavigatorPanelInfoUpdated;

        protected virtual void OnNavigatorPanelInfoUpdated()
        {
            EventHandler handler = NavigatorPanelInfoUpdated;
            // The info is refreshed only when someone is listening and outside the designer, so
            // handlers always read the current filter state through _NavigatorPanelInfo.
            if (handler != null && !this.DesignMode)
            {
                UpdateNavigatorPanelInfo();
                handler(this, EventArgs.Empty);
            }
        }

        private void UpdateNavigatorPanelInfo()
        {
            if (m_NavigatorPanelInfo == null) m_NavigatorPanelInfo = new NavigatorPanelInfo();
            m_NavigatorPanelInfo.UseCustomTerritoryFiltering = chkUseCustomTerritoryFiltering.Value;
            m_NavigatorPanelInfo.TerritoryCode = cboTerritoryCode.Value_text;

        }

        #region Development

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int _CertificatesCountActualView
        {
            set
            {
                lblCertificatesCountActualView.Value = value.ToString();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int _CertificatesCountTotal
        {
            set
            {
                lblCertificatesCountTotal.Value = value.ToString();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public NavigatorPanelInfo _NavigatorPanelInfo
        {
            get
            {
                // Refreshes before returning, so a read is current even without the event; the
                // same instance is returned each time and updated in place.
                UpdateNavigatorPanelInfo();
                return m_NavigatorPanelInfo;
            }
        }

        #endregion

        private void chkUseCustomTerritoryFiltering_CheckStateChanged(object sender, EventArgs e)
        {
            cboTerritoryCode.Visible = chkUseCustomTerritoryFiltering.Value;
            if (chkUseCustomTerritoryFiltering.Value)
            {
                // Turning the filter back on resets the selection to CZ instead of keeping the
                // previous pick.
                InitCombo(EUTerritoryCode.CZ);
            }
            OnNavigatorPanelInfoUpdated();
        }

        private void cboTerritoryCode_SelectionChanged(object sender, EventArgs e)
        {
            OnNavigatorPanelInfoUpdated();
        }

        private Dictionary<int,string> GetTerritoryValues()
        {
            Dictionary<int, string> names = new Dictionary<int, string>();
            // The cast needs the enum's underlying type to be int, and two members sharing a value
            // would make Add throw on the duplicate key.
            int[] values = (int[])Enum.GetValues(typeof(EUTerritoryCode));
            string[] names2 = (string[])Enum.GetNames(typeof(EUTerritoryCode));
            for (int i = 0; i < values.Length; i++)
            {
                names.Add(values[i], names2[i]);
            }
            return names;
        }
        }
}
