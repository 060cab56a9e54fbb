/*
 * A settings panel for how XML files are signed: either with an inner XML signature, with a chosen
 * signature type, canonicalization method and XAdES option, or with the P7S signature settings.
 * The constructor fills both combos with enum values keyed by their int value. The
 * _XmlSignatureConfig property reads and writes every control as one object. The setbuttons method
 * makes two single-item option sets act as one radio pair and enables the inner-signature options
 * only when that choice is made.
 */
using Infragistics.Win;
using SecurePack.Logic;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace SecurePack.Controls.Settings {
    public partial class XmlSignConfig : UserControl {
        public XmlSignConfig() {
            // Must run first, because the lines below use the controls it creates.
            InitializeComponent();

            rbUseXmlSet.DrawFilter = AppUITweaks.HideFocusRect;
            rbUseP7sSet.DrawFilter = AppUITweaks.HideFocusRect;

            FillXMLSignatureTypeCombo();
            FillXMLCanonicalizationMethodCombo();

        }

        /// <summary>
        /// Keys are the enum values cast to int, so the int Value held by the combo can be cast
        /// straight back to XMLSignatureType in the getter below.
        /// </summary>
        private void FillXMLSignatureTypeCombo() {
            var enumList = new Dictionary<int, string>();

            enumList.Add((int)XMLSignatureType.Enveloped, XMLSignatureType.Enveloped.ToStringDescription());
            enumList.Add((int)XMLSignatureType.Enveloping, XMLSignatureType.Enveloping.ToStringDescription());

            cboSignatureType._SetCustomDataSource(enumList, false);
        }

        private void FillXMLCanonicalizationMethodCombo() {
            var enumList = new Dictionary<int, string>();

            enumList.Add((int)XMLCanonicalizationMethod.WithComments, XMLCanonicalizationMethod.WithComments.ToStringDescription());
            enumList.Add((int)XMLCanonicalizationMethod.WithCommentsExclusive, XMLCanonicalizationMethod.WithCommentsExclusive.ToStringDescription());
            enumList.Add((int)XMLCanonicalizationMethod.WithoutComments, XMLCanonicalizationMethod.WithoutComments.ToStringDescription());
            enumList.Add((int)XMLCanonicalizationMethod.WithoutCommentsExclusive, XMLCanonicalizationMethod.WithoutCommentsExclusive.ToStringDescription());

            cboCanonicalizationMethod._SetCustomDataSource(enumList, false);
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        private XMLSignatureType XMLSignatureType {
            get {
                // The cast assumes Value holds one of the int keys loaded by
                // FillXMLSignatureTypeCombo.
                return (XMLSignatureType)cboSignatureType.Value;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        private XMLCanonicalizationMethod XMLCanonicalizationMethod {
            get {
                return (XMLCanonicalizationMethod)cboCanonicalizationMethod.Value;
            }
        }

        bool m_ReadOnlyMode = false;

        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true), Description("Polozky jen pro cteni"), DefaultValue(false), Category("_SettingsPanel")]
        public bool _ReadOnlyMode {
            // Only a setter exists; disabling the user control also disables every child control.
            set {
                m_ReadOnlyMode = value;
                Enabled = !m_ReadOnlyMode;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public XmlSignatureConfig _XmlSignatureConfig {
            get {
                // InnerSignature is true only when the single item of rbUseXmlSet is checked,
                // which is index 0; -1 means unchecked.
                return new XmlSignatureConfig {
                    InnerSignature = rbUseXmlSet.CheckedIndex == 0,
                    SignatureType = XMLSignatureType,
                    CanonicalizationMethod = XMLCanonicalizationMethod,
                    UseXAdESSigForm = chkUseXAdESForm.Value
                };
            }
            set {
                // The combos are written even when inner signing is off, so their values stay
                // stored while the group box is disabled.
                cboSignatureType.Value = (int)(value.SignatureType);
                cboCanonicalizationMethod.Value = (int)(value.CanonicalizationMethod);
                chkUseXAdESForm.Value = value.UseXAdESSigForm;
                setbuttons(value.InnerSignature);
            }
        }

        /// <summary>
        /// Each option set has one item, so index 0 means checked and -1 unchecked. Setting both
        /// keeps exactly one of them checked.
        /// </summary>
        void setbuttons(bool bXmlSet) {
            rbUseXmlSet.CheckedIndex = bXmlSet ? 0 : -1;
            rbUseP7sSet.CheckedIndex = bXmlSet ? -1 : 0;

            ultraGroupBox1.Enabled = bXmlSet;
        }

        /// <summary>
        /// Clicking the option that is already selected just reapplies the same state.
        /// </summary>
        private void rbUseXmlSet_MouseClick(object sender, MouseEventArgs e) {
            setbuttons(true);
        }

        private void rbUseP7sSet_MouseClick(object sender, MouseEventArgs e) {
            setbuttons(false);
        }

    }
}
