/*
 * Shows signature and timestamp verification results as a read-only tree. Assigning
 * _VerificationData rebuilds the tree through GenerateTreeStructure, which turns each
 * SigVerification or TmsVerification into a subtree of nodes. The node text is span markup that
 * the tree renders through formattedLabel, its editor component. Certificate nodes get a key
 * starting with CertNodeIDPrefix and carry the certificate in Tag. The UIButton creation filter
 * puts a button beside each of those nodes, and a click on a button opens the certificate dialog
 * for the certificate in the button's Tag. While there is no data, a placeholder label covers the
 * tree.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SecurePackCommon.Logging;
using SecurePackLibrary;
using SecurePackLibrary.Verification;

namespace SecurePack.Controls
{
    public partial class SignatureVerificationDetail : UserControl
    {
        private List<GeneralVerification> m_VerificationData;

        public SignatureVerificationDetail()
        {
            // Must run first: it creates ultraTree1, formattedLabel and ultraLabel1, which every
            // following line configures.
            InitializeComponent();

            ultraTree1.DrawFilter = Logic.AppUITweaks.HideFocusRect;
            formattedLabel.DrawFilter = Logic.AppUITweaks.HideFocusRect;
            // The creation filter is what draws a certificate button beside nodes whose key starts
            // with CertNodeIDPrefix; ultraTree1_MouseClick reacts to clicks on those buttons.
            ultraTree1.CreationFilter = new UIButton();
            ultraTree1.MouseClick += ultraTree1_MouseClick;
            // With UseEditor on and formattedLabel as the editor component, node text is drawn by
            // the formatted label, so the span markup built by GetFormattedValue shows as colours
            // and weights. LabelEdit off keeps the user from editing it.
            ultraTree1.Override.UseEditor = Infragistics.Win.DefaultableBoolean.True;
            ultraTree1.Override.LabelEdit = Infragistics.Win.DefaultableBoolean.False;
            ultraTree1.Override.EditorComponent = formattedLabel;
            ultraTree1.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToLastItem;
            // The tree starts empty, so the placeholder is shown until a list is assigned.
            this.SetEmptyMessage(true);
        }

        /// <summary>
        /// Write-only and hidden from the designer and property grid, so a runtime list is never
        /// serialized into designer code. Each assignment clears and rebuilds the whole tree; null
        /// or an empty list brings the placeholder back.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public List<GeneralVerification> _VerificationData { set { 
            m_VerificationData = value;
            GenerateTreeStructure(m_VerificationData);
        } }

        /// <summary>
        /// Label in label_color, normal weight; value bold in value_color, or bold in
        /// emphasized_color when item_value_emphasized is true. Callers set the flag when a check
        /// fails, so with the defaults a failing value is red. Label and value are escaped before
        /// they are inserted.
        /// </summary>
        private string GetFormattedValue(string item_label, string item_value, bool item_value_emphasized,
            Color label_color, Color value_color, Color emphasized_color)
        {
            // Colours are written with Color.Name, e.g. Color.Red gives "color:Red". For
            // ("Integrita zachována: ", "Ne", true) the value part becomes <span style="color:Red;
            // font-weight:bold;">Ne</span> after the black, normal-weight label spans.
            StringBuilder sbv = new StringBuilder();
            sbv.Append("<span style=\"color:" + label_color.Name + "; font-style:normal;\"><span style=\"font-weight:normal;\">");
            sbv.Append(System.Security.SecurityElement.Escape(item_label));
            sbv.Append(item_value_emphasized ? "</span></span><span style=\"color:" + emphasized_color.Name + "; font-weight:bold;\">" :
                "</span></span><span style=\"color:" + value_color.Name + ";font-style:normal; font-weight:bold;\">");
            sbv.Append(System.Security.SecurityElement.Escape(item_value));
            sbv.Append("</span>");
            return sbv.ToString();
        }

        /// <summary>
        /// Fills in the usual colours: black label, HtmlFormledValueColor for the value, red for an
        /// emphasized value.
        /// </summary>
        private string GetFormattedValue(string item_label, string item_value, bool item_value_emphasized)
        {
            return GetFormattedValue(item_label, item_value, item_value_emphasized, Color.Black, HtmlFormledValueColor, Color.Red);
        }

        /// <summary>
        /// Never emphasizes. Called with an empty value it produces a label-only heading node, such
        /// as the two list headings under a signed file.
        /// </summary>
        private string GetFormattedValue(string item_label, string item_value)
        {
            return GetFormattedValue(item_label, item_value, false, Color.Black, HtmlFormledValueColor, Color.Red);
        }

        /// <summary>
        /// true shows the placeholder and tints both backgrounds AliceBlue; false hides it and
        /// restores white. ultraLabel1 is added to Controls before the tree, so when visible it
        /// sits on top of it.
        /// </summary>
        private void SetEmptyMessage(bool set_message)
        {
            ultraTree1.Appearance.BackColor = set_message ? Color.AliceBlue : Color.White;
            ultraLabel1.Appearance.BackColor = set_message ? Color.AliceBlue : Color.White;
            ultraLabel1.Visible = set_message;
        }

        private static readonly Color HtmlFormledValueColor = Color.Black;
        /// <summary>
        /// Shared by GenerateTreeStructure, which builds certificate node keys as this prefix plus
        /// the running counter (e.g. "rootCert9"), and by UIButton, which recognizes certificate
        /// nodes by it.
        /// </summary>
        public static readonly string CertNodeIDPrefix = "rootCert";

        /// <summary>
        /// Rebuilds the tree from scratch. row_number is incremented before every Add or Insert, so
        /// every node key in one pass is a distinct number, with certificate nodes also prefixed.
        /// Any GeneralVerification that is neither SigVerification nor TmsVerification throws,
        /// leaving the nodes built so far in the tree.
        /// </summary>
        private void GenerateTreeStructure(List<GeneralVerification> data)
        {
            // Cleared before the null and empty checks, so an old tree never stays visible under
            // the placeholder.
            ultraTree1.Nodes.Clear();
            if (data == null)
            {
                SetEmptyMessage(true);
                return;
            }
            if (data.Count == 0)
            {
                SetEmptyMessage(true);
                return;
            }
            SetEmptyMessage(false);
            // Clears activation and selection left over from the previous content before new nodes
            // are added.
            ultraTree1.ActiveNode = null;
            ultraTree1.SelectedNodes.Clear();
            int row_number = 0;
            foreach (GeneralVerification verifObj in data)
            {
                var sig = verifObj as SigVerification;
                if (sig != null)
                {
                    // A signed file gets one top node with four children: result, integrity, and
                    // the timestamp and signer list headings. Two more rows may be inserted at
                    // index 2 later, once the signer certificates are known.
                    var fileNode = ultraTree1.Nodes.Add((++row_number).ToString(), GetFormattedValue("Soubor s podpisem: ",
                        Path.GetFileName(sig.FileName), false, Color.Blue, Color.Black, Color.Red));
                    fileNode.Nodes.Add((++row_number).ToString(), GetFormattedValue("Výsledek ověření: ", sig.VerificationResultMsg,
                        sig.VerificationResult != SigVerification.VerificationResultEnum.Ok));
                    // The flag is !IsIntegrity, so a "Ne" answer is drawn in the emphasized colour
                    // and "Ano" is not.
                    fileNode.Nodes.Add((++row_number).ToString(), GetFormattedValue("Integrita zachována: ", sig.IsIntegrity ? "Ano" : "Ne",
                        !sig.IsIntegrity));
                    var htsNode = fileNode.Nodes.Add((++row_number).ToString(), GetFormattedValue("Seznam interních časových razítek", ""));
                    var signersNode = fileNode.Nodes.Add((++row_number).ToString(), GetFormattedValue("Seznam podepisovatelů", ""));
                    // A null array and an empty array both end in the same "no internal
                    // timestamps" child under htsNode.
                    if (sig.TimestampsVerifications != null)
                    {
                        if (sig.TimestampsVerifications.Length == 0)
                            htsNode.Nodes.Add((++row_number).ToString(), GetFormattedValue("Podpis neobsahuje interní časová razítka!", ""));
                        else
                        {
                            // A FileVerificationException logs the error, shows a message box and
                            // returns from the whole method. Later records are not added, nodes
                            // already built stay, and the current record is not expanded because
                            // ExpandAll is skipped.
                            try
                            {
                                foreach (var v in sig.TimestampsVerifications)
                                {
                                    // A timestamp whose signer certificate is null gets no node at
                                    // all, not even its heading.
                                    if (v.SignerCertValidation.Cert != null)
                                    {
                                        var hts = htsNode.Nodes.Add((++row_number).ToString(), GetFormattedValue("Interní časové razítko", ""));
                                        hts.Nodes.Add((++row_number).ToString(), GetFormattedValue("Výsledek ověření: ", v.VerificationResultMsg,
                                            v.VerificationResult != SigVerification.VerificationResultEnum.Ok));
                                        hts.Nodes.Add((++row_number).ToString(), GetFormattedValue("Integrita zachována: ", v.IsIntegrity ? "Ano" : "Ne",
                                            !v.IsIntegrity));
                                        // The emphasis flag is false, so the time is always shown
                                        // in black bold; the green emphasis colour is never used
                                        // here.
                                        hts.Nodes.Add((++row_number).ToString(), GetFormattedValue("Čas: ",
                                            v.VerifiedCreationTime.ToLocalTime().ToString(), false, Color.Black, Color.Black, Color.Green));
                                        // The prefixed key makes UIButton draw a certificate
                                        // button for this node, and Tag gives that button the
                                        // certificate it opens.
                                        var htsSigner = hts.Nodes.Add(CertNodeIDPrefix + (++row_number).ToString(), GetFormattedValue("Certifikát podepisovatele", ""));
                                        htsSigner.Tag = v.SignerCertValidation.Cert;
                                        htsSigner.Nodes.Add((++row_number).ToString(),
                                            GetFormattedValue("Vystavitel: ", v.SignerCertValidation.Cert.IssuerName.CommonName));
                                        htsSigner.Nodes.Add((++row_number).ToString(),
                                            GetFormattedValue("Jméno podepisovatele: ", v.SignerCertValidation.Cert.SubjectName.CommonName));
                                        htsSigner.Nodes.Add((++row_number).ToString(),
                                            GetFormattedValue("Miniatura: ", Cert.GetCertThumbprint(v.SignerCertValidation.Cert)));
                                        // Only an Ok result adds the integrity, trust,
                                        // qualification and time-validity rows; any other result
                                        // leaves just issuer, subject and thumbprint.
                                        if (v.SignerCertValidation.CertResult == CertValidation.CertResultEnum.Ok)
                                        {
                                            htsSigner.Nodes.Add((++row_number).ToString(), GetFormattedValue("Integrita zachována: ",
                                                v.SignerCertValidation.IsIntegrity ? "Ano" : "Ne", !v.SignerCertValidation.IsIntegrity));
                                            htsSigner.Nodes.Add((++row_number).ToString(), GetFormattedValue("Je důvěryhodný: ", v.SignerCertValidation.IsTrusted ? "Ano" : "Ne",
                                                !v.SignerCertValidation.IsTrusted));
                                            // The fixed suffix is appended after GetFormattedValue
                                            // has closed its spans, so it is neither escaped nor
                                            // coloured by them.
                                            htsSigner.Nodes.Add((++row_number).ToString(), GetFormattedValue("Je kvalifikovaný: ",
                                                (v.SignerCertValidation.IsQualified ? "Ano" : "Ne"), !v.SignerCertValidation.IsQualified) + " (dle zákona č. 227/2000 Sb.)");
                                            // The reference time is the record's
                                            // VerifiedCreationLocalTime, not this timestamp's own
                                            // time. The certificate's ValidTo is shown in local
                                            // time as dd.MM.yyyy.
                                            htsSigner.Nodes.Add((++row_number).ToString(), GetFormattedValue("Je časově validní (v čase "
                                                + verifObj.VerifiedCreationLocalTime.ToString() + "): ", (v.SignerCertValidation.IsTimeValid ? "Ano" : "Ne")
                                                + " (do " + v.SignerCertValidation.Cert.ValidTo.ToLocalTime().ToString("dd.MM.yyyy") + ")",
                                                !v.SignerCertValidation.IsTimeValid));
                                        }
                                    }
                                }
                            }
                            catch (FileVerificationException fex)
                            {
                                Log.Error(fex);
                                MessageBox.Show("Současné úložiště neobsahuje soubory s detailními informacemi o tomto záznamu. Ne všechny informace budou zobrazeny.", "Detail ověření", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                    }
                    else
                        htsNode.Nodes.Add((++row_number).ToString(), GetFormattedValue("Podpis neobsahuje interní časová razítka!", ""));
                    try
                    {
                        // Only entries with IsSignerCert set and a non-null Cert become signer
                        // nodes; other entries in SigningCertValidations are skipped. A
                        // FileVerificationException here ends the method in the same way as in the
                        // timestamp loop.
                        foreach (CertValidation certVal in verifObj.SigningCertValidations)
                        {
                            if (certVal.IsSignerCert && certVal.Cert != null)
                            {
                                var certSigner = signersNode.Nodes.Add(CertNodeIDPrefix + (++row_number).ToString(), GetFormattedValue("Certifikát", ""));
                                certSigner.Tag = certVal.Cert;
                                certSigner.Nodes.Add((++row_number).ToString(),
                                    GetFormattedValue("Vystavitel: ", certVal.Cert.IssuerName.CommonName));
                                certSigner.Nodes.Add((++row_number).ToString(),
                                    GetFormattedValue("Jméno podepisovatele: ", certVal.Cert.SubjectName.CommonName));
                                certSigner.Nodes.Add((++row_number).ToString(),
                                    GetFormattedValue("Miniatura: ", Cert.GetCertThumbprint(certVal.Cert)));
                                // Signer certificates get the detail rows for Warning as well as
                                // Ok, unlike timestamp signer certificates, which need Ok.
                                if (certVal.CertResult == CertValidation.CertResultEnum.Ok || certVal.CertResult == CertValidation.CertResultEnum.Warning)
                                {
                                    certSigner.Nodes.Add((++row_number).ToString(), GetFormattedValue("Integrita zachována: ",
                                        certVal.IsIntegrity ? "Ano" : "Ne", !certVal.IsIntegrity));
                                    certSigner.Nodes.Add((++row_number).ToString(), GetFormattedValue("Je důvěryhodný: ", certVal.IsTrusted ? "Ano" : "Ne",
                                        !certVal.IsTrusted));
                                    certSigner.Nodes.Add((++row_number).ToString(), GetFormattedValue("Je kvalifikovaný: ",
                                        (certVal.IsQualified ? "Ano" : "Ne"), !certVal.IsQualified) + " (dle zákona č. 227/2000 Sb.)");
                                    certSigner.Nodes.Add((++row_number).ToString(), GetFormattedValue("Je časově validní (v čase "
                                        + verifObj.VerifiedCreationLocalTime.ToString() + "): ", (certVal.IsTimeValid ? "Ano" : "Ne")
                                        + " (do " + certVal.Cert.ValidTo.ToLocalTime().ToString("dd.MM.yyyy") + ")", !certVal.IsTimeValid));
                                    // A warning puts CertResultMsg in as node text directly rather
                                    // than through GetFormattedValue. Otherwise, with CRL data,
                                    // "Ano" (revoked) is emphasized in red. Without CRL data a
                                    // fixed note is added.
                                    if (certVal.CertResult == CertValidation.CertResultEnum.Warning)
                                        certSigner.Nodes.Add((++row_number).ToString(), certVal.CertResultMsg);
                                    else if (certVal.CRLinfo != null && certVal.CRLinfo.HasValue)
                                        certSigner.Nodes.Add((++row_number).ToString(),
                                            GetFormattedValue("Je zneplatněný (v čase " + verifObj.VerifiedCreationLocalTime.ToString() + "): ",
                                                            (certVal.CRLinfo.Value.isNotRevoked ? "Ne" : "Ano"), !certVal.CRLinfo.Value.isNotRevoked));
                                    else
                                        certSigner.Nodes.Add((++row_number).ToString(), "Certifikát neobsahuje adresu CRL");
                                }
                                else
                                    certSigner.Nodes.Add((++row_number).ToString(), GetFormattedValue("Chyba validace: ",
                                        certVal.CertResultMsg, false, Color.Black, Color.Red, Color.Green));
                            }
                        }
                    }
                    catch (FileVerificationException fex)
                    {
                        Log.Error(fex);
                        MessageBox.Show("Současné úložiště neobsahuje soubory s detailními informacemi o tomto záznamu. Ne všechny informace budou zobrazeny.", "Detail ověření", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // Both rows are inserted at index 2, so the later one lands first. Starting
                    // from [result, integrity, timestamps, signers], the certified row gives
                    // [result, integrity, certified, timestamps, signers], and the signature form
                    // then gives [result, integrity, form, certified, timestamps, signers]. Their
                    // keys are higher than those of nodes shown below them, so key order does not
                    // follow display order.
                    if (verifObj.SigningCertValidations.Count > 0)
                    {
                        fileNode.Nodes.Insert(2, (++row_number).ToString(), GetFormattedValue("Certifikovaný podpis: ",
                        (sig.IsMDPSig ? "Ano" : "Ne")));
                        if (!string.IsNullOrEmpty(sig.SignatureForm))
                            fileNode.Nodes.Insert(2, (++row_number).ToString(), GetFormattedValue("Forma podpisu: ", sig.SignatureForm));
                    }
                }
                else if (verifObj is TmsVerification)
                {
                    var tms = (TmsVerification)verifObj;
                    // An external timestamp with a null signer certificate adds no top node; the
                    // record is silently left out.
                    if (tms.SignerCertValidation.Cert != null)
                    {
                        var fileNode = ultraTree1.Nodes.Add((++row_number).ToString(), GetFormattedValue("Externí časové razítko: ",
                            Path.GetFileName(tms.FileName), false, Color.Green, Color.Black, Color.Red));
                        // The result is compared against
                        // SigVerification.VerificationResultEnum.Ok, the same enum used for signed
                        // files.
                        fileNode.Nodes.Add((++row_number).ToString(), GetFormattedValue("Výsledek ověření: ", tms.VerificationResultMsg,
                            tms.VerificationResult != SigVerification.VerificationResultEnum.Ok));
                        fileNode.Nodes.Add((++row_number).ToString(), GetFormattedValue("Integrita zachována: ", tms.IsIntegrity ? "Ano" : "Ne",
                            !tms.IsIntegrity));
                        fileNode.Nodes.Add((++row_number).ToString(), GetFormattedValue("Čas: ",
                            tms.VerifiedCreationTime.ToLocalTime().ToString(), false, Color.Black, Color.Black, Color.Green));
                        var tmsSigner = fileNode.Nodes.Add(CertNodeIDPrefix + (++row_number).ToString(), GetFormattedValue("Certifikát podepisovatele", ""));
                        tmsSigner.Tag = tms.SignerCertValidation.Cert;
                        tmsSigner.Nodes.Add((++row_number).ToString(),
                            GetFormattedValue("Vystavitel: ", tms.SignerCertValidation.Cert.IssuerName.CommonName));
                        tmsSigner.Nodes.Add((++row_number).ToString(),
                            GetFormattedValue("Jméno podepisovatele: ", tms.SignerCertValidation.Cert.SubjectName.CommonName));
                        tmsSigner.Nodes.Add((++row_number).ToString(),
                            GetFormattedValue("Miniatura: ", Cert.GetCertThumbprint(tms.SignerCertValidation.Cert)));
                        // As with internal timestamps, the certificate detail rows appear only for
                        // an Ok result.
                        if (tms.SignerCertValidation.CertResult == CertValidation.CertResultEnum.Ok)
                        {
                            tmsSigner.Nodes.Add((++row_number).ToString(), GetFormattedValue("Integrita zachována: ",
                                tms.SignerCertValidation.IsIntegrity ? "Ano" : "Ne", !tms.SignerCertValidation.IsIntegrity));
                            tmsSigner.Nodes.Add((++row_number).ToString(), GetFormattedValue("Je důvěryhodný: ", tms.SignerCertValidation.IsTrusted ? "Ano" : "Ne",
                                !tms.SignerCertValidation.IsTrusted));
                            tmsSigner.Nodes.Add((++row_number).ToString(), GetFormattedValue("Je kvalifikovaný: ",
                                (tms.SignerCertValidation.IsQualified ? "Ano" : "Ne"), !tms.SignerCertValidation.IsQualified) + " (dle zákona č. 227/2000 Sb.)");
                            tmsSigner.Nodes.Add((++row_number).ToString(), GetFormattedValue("Je časově validní (v čase "
                                + verifObj.VerifiedCreationLocalTime.ToString() + "): ", (tms.SignerCertValidation.IsTimeValid ? "Ano" : "Ne")
                                + " (do " + tms.SignerCertValidation.Cert.ValidTo.ToLocalTime().ToString("dd.MM.yyyy") + ")",
                                !tms.SignerCertValidation.IsTimeValid));
                        }
                    }
                }
                else
                    throw new Exception("Unsupported object type!");
                // Runs after each record, so the whole tree is re-expanded every time; only nodes
                // that have children are expanded.
                if (ultraTree1.Nodes.Count > 0)
                {
                    ultraTree1.ExpandAll(Infragistics.Win.UltraWinTree.ExpandAllType.OnlyNodesWithChildren);
                }
            }
        }

        /// <summary>
        /// Selection is always cancelled, which keeps the tree display-only; clicks still reach
        /// ultraTree1_MouseClick.
        /// </summary>
        private void ultraTree1_BeforeSelect(object sender, Infragistics.Win.UltraWinTree.BeforeSelectEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Activation is cancelled for the same reason, so no node ever becomes the active node.
        /// </summary>
        private void ultraTree1_BeforeActivate(object sender, Infragistics.Win.UltraWinTree.CancelableNodeEventArgs e)
        {
            e.Cancel = true;
        }

        private void ultraTree1_MouseClick(object sender, MouseEventArgs e)
        {
            // Uses the current cursor position converted to tree coordinates, not e.Location, to
            // find the UI element under the pointer.
            var cp = ultraTree1.PointToClient(Control.MousePosition);
            var eb = ultraTree1.UIElement.ElementFromPoint(cp);
            // Only a click on a hosted UltraButton does anything. Its Tag was copied from a
            // certificate node's Tag, so it is cast to TElX509Certificate and shown with this
            // control's handle as owner.
            if (eb.Control is Infragistics.Win.Misc.UltraButton)
                Cert.ShowCertDetailSystemDialog((SBX509.TElX509Certificate)((Infragistics.Win.Misc.UltraButton)eb.Control).Tag, this.Handle);
        }

        /// <summary>
        /// Adds a button element beside each certificate node after the tree has built that node's
        /// default child elements.
        /// </summary>
        private class UIButton : Infragistics.Win.IUIElementCreationFilter
        {
            void Infragistics.Win.IUIElementCreationFilter.AfterCreateChildElements(Infragistics.Win.UIElement parent)
            {
                if (parent is Infragistics.Win.UltraWinTree.TreeNodeUIElement)
                {
                    var te = (Infragistics.Win.UltraWinTree.TreeNodeUIElement)parent;
                    // Certificate nodes are recognized only by key prefix, so any other node whose
                    // key starts with CertNodeIDPrefix would also get a button.
                    if (te.Node.Key.StartsWith(CertNodeIDPrefix))
                    {
                        // Buttons live in the Controls of the tree's parent and are matched by
                        // reference equality on Tag. When node elements are regenerated the
                        // existing button is reused, and a new one is created only on the first
                        // pass for a certificate.
                        Infragistics.Win.Misc.UltraButton certButton =
                            (Infragistics.Win.Misc.UltraButton)te.Node.Control.Parent.Controls.Cast<System.Windows.Forms.Control>().SingleOrDefault(cb => cb is Infragistics.Win.Misc.UltraButton && (cb.Tag == te.Node.Tag));
                        if (certButton == null)
                        {
                            certButton = new Infragistics.Win.Misc.UltraButton();
                            certButton.Tag = te.Node.Tag;
                            certButton.Text = "Zobrazit certifikát";
                            te.Node.Control.Parent.Controls.Add(certButton);
                        }
                        Infragistics.Win.Misc.UltraButtonControlUIElement buttonElement =
                            (Infragistics.Win.Misc.UltraButtonControlUIElement)parent.Parent.ChildElements.SingleOrDefault(uicb => uicb is Infragistics.Win.Misc.UltraButtonControlUIElement && ((Infragistics.Win.Misc.UltraButtonControlUIElement)uicb).Button == certButton);
                        // The button element is added to the node element's parent only once; on
                        // later passes the existing element is found and left as it is.
                        if (buttonElement == null)
                        {
                            // Height and Y come from the node's inner rectangle, the width is
                            // fixed at 142, and X is the node's right edge. A node at X 40 with
                            // width 150 gets a button from X 190 to 332.
                            Rectangle elementBounds = parent.RectInsideBorders;
                            elementBounds.Width = 142;
                            elementBounds.X = parent.Rect.Width + parent.Rect.X;
                            buttonElement = new Infragistics.Win.Misc.UltraButtonControlUIElement(certButton);
                            buttonElement.Rect = elementBounds;
                            parent.Parent.ChildElements.Add(buttonElement);
                        }
                    }
                }
            }

            bool Infragistics.Win.IUIElementCreationFilter.BeforeCreateChildElements(Infragistics.Win.UIElement parent)
            {
                // Returning false lets the tree create the node's default child elements, which
                // AfterCreateChildElements then extends.
                return false;
            }
        }
    }
}
