/*
 * A settings control that chooses between signing OOXML files with an inner signature, optionally
 * in XAdES form, and reusing the P7S signature settings. The two single-item option sets behave as
 * one radio pair. setbuttons checks exactly one of them and enables the XAdES group only for the
 * inner-signature choice. Both click handlers and the config setter go through setbuttons. The
 * getter reads the checked index and the checkbox into a new OOXMLSignatureConfig.
 */
using Infragistics.Win;
using System.ComponentModel;
using System.Windows.Forms;

namespace SecurePack.Controls.Settings
{
    public partial class OOXMLSignConfig : UserControl
    {
        public OOXMLSignConfig()
        {
            InitializeComponent();

            // Odstranit dotted line v polite, ktery zustane po kliknuti na prvek
            rbUseOOXMLSet.DrawFilter = Logic.AppUITweaks.HideFocusRect;
            rbUseP7sSet.DrawFilter = Logic.AppUITweaks.HideFocusRect;
        }

        #region presenter variablies

        private bool m_ReadOnlyMode;        // externi priznak zobrazeni v read only modu

        #endregion presenter variablies
                
        [Localizable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Browsable(true),
        Description("Polozky jen pro cteni"),
        DefaultValue(default(bool)),
        Category("_SettingsPanel")]
        public bool _ReadOnlyMode
        {
            set
            {
                m_ReadOnlyMode = value;
                this.Enabled = (m_ReadOnlyMode) ? false : true;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public OOXMLSignatureConfig _OOXMLSignatureConfig
        {
            get
            {
                return new OOXMLSignatureConfig
                {                    
                    InnerSignature = rbUseOOXMLSet.CheckedIndex == 0 ? true : false,
                    UseXAdESSigForm = chkUseXAdESForm.Value,
                };
            }

            set
            {
                // The assigned value is dereferenced directly and must not be null.
                chkUseXAdESForm.Value = value.UseXAdESSigForm;

               setbuttons(value.InnerSignature);
            }
        }

        #region eventy

        private void setbuttons(bool bXmlSet)
        {
            rbUseOOXMLSet.CheckedIndex = bXmlSet ? 0 : -1;
            rbUseP7sSet.CheckedIndex = bXmlSet ? -1 : 0;
            // Disabling the group does not clear the checkbox, so the getter can return
            // UseXAdESSigForm true together with InnerSignature false.
            ultraGroupBox1.Enabled = bXmlSet;
        }

        /// <summary>
        /// Clicking either option reapplies the whole pair, so the opposite option set is
        /// unchecked.
        /// </summary>
        private void rbUseXmlSet_MouseClick(object sender, MouseEventArgs e)
        {
            setbuttons(true);
        }

        private void rbUseP7sSet_MouseClick(object sender, MouseEventArgs e)
        {
            setbuttons(false);
        }        

        #endregion eventy

    }
}
