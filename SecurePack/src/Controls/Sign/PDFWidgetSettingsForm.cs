/*
 * Edits a PDFWidgetSettings value in a modal dialog. Assigning WidgetConfiguration fills the
 * controls, and reading it builds a new settings object from the current control values and three
 * private image fields. Placement is either coordinates or a top/bottom, left/right page edge. Two
 * single-item option sets provide the choice, and their ValueChanged handlers keep them mutually
 * exclusive and enable the matching group box. The image check box handler and the image chooser
 * both call RecalculateControlsState, which gates the OK, choose and preview buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using SecurePackCommon;
using SecurePackCommon.Logging;

namespace SecurePack.Controls.Sign
{
    /// <summary>
    /// Formulář pro nastavení viditelného widgetu pro podpis
    /// </summary>
    public class PDFWidgetSettingsForm : SForm
    {
        public PDFWidgetSettingsForm()
        {
            InitializeComponent();
            // This runs after InitializeComponent so the buttons match the unchecked image box
            // from the start. Choosing is disabled, OK is enabled, and preview depends only on
            // whether the default image file exists. Neither option is selected yet, so the getter
            // would report page-position mode.
            RecalculateControlsState();
        }

        /// <summary>
        /// Konfigurace widgetu
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public PDFWidgetSettings WidgetConfiguration
        {
            // Each read returns a new object, and the numeric editor values are cast to int. Image
            // size and path come from the private fields, so they keep the values last given by
            // the setter unless a new file has been loaded since.
            get
            {
                // Coordinates mode is reported whenever the coordinates option holds a selection
                // (index 0). Page-position mode is simply the fallback, so the two flags can never
                // both be true.
                return new PDFWidgetSettings() {  
                    WidgetOnFirstPageNotLastPage = chkSigWidgetOnFirstPage.Value,
                    UseCoordinatesNotPagePos = rbUseWidgetCoordinates.CheckedIndex >= 0,
                    CoorX = (int)neCoordX.Value,
                    CoorY = (int)neCoordY.Value,
                    UpperPagePosNotLower = cheUpperNotLower.Value,
                    LeftPagePosNotRight = cheLeftNotRight.Value,
                    UseBackgroundImage = chkUseBackgroundImage.Value,
                    BackgroundImageHeight = backgroundImageHeight,
                    BackgroundImageWidth = backgroundImageWidth,
                    BackgroundImagePath = backgroundImagePath
                };
            }
            set
            {
                chkSigWidgetOnFirstPage.Value = value.WidgetOnFirstPageNotLastPage;
                if (value.UseCoordinatesNotPagePos)
                {
                    // Selecting index 0 fires the ValueChanged handler, which clears the other
                    // option set and enables the matching group box. Setting CheckedIndex here is
                    // therefore enough to keep the two modes mutually exclusive.
                    rbUseWidgetCoordinates.CheckedIndex = 0;
                }
                else
                {
                    rbUseWidgetPagePosition.CheckedIndex = 0;
                }
                neCoordX.Value = value.CoorX;
                neCoordY.Value = value.CoorY;
                cheUpperNotLower.Value = value.UpperPagePosNotLower;
                cheLeftNotRight.Value = value.LeftPagePosNotRight;
                // backgroundImagePath is restored from the settings before the check box is set, so
                // the recalculated button states already see it.
                backgroundImagePath = value.BackgroundImagePath;
                chkUseBackgroundImage.Value = value.UseBackgroundImage;
                // Height and width are taken as stored in the settings. They are not reread from
                // the file at BackgroundImagePath.
                backgroundImageHeight = value.BackgroundImageHeight;
                backgroundImageWidth = value.BackgroundImageWidth;
            }
        }

        private void rbUseWidgetCoordinates_ValueChanged(object sender, EventArgs e)
        {
            // The two option sets each hold a single item, so they act as one radio pair only
            // through these handlers. Each handler clears the other set by setting it to -1, which
            // in turn disables the other group box.
            if (rbUseWidgetCoordinates.CheckedIndex >= 0)
            {
                gbUseCoordinates.Enabled = true;
                // Setting -1 fires the other handler, whose else branch disables its group box.
                // That handler leaves this set alone because its own index is -1, so the two
                // handlers do not call each other in a loop.
                rbUseWidgetPagePosition.CheckedIndex = -1;
            }
            else
            {
                gbUseCoordinates.Enabled = false;
            }
        }

        private void rbUseWidgetPagePosition_ValueChanged(object sender, EventArgs e)
        {
            if (rbUseWidgetPagePosition.CheckedIndex >= 0)
            {
                gbUsePagePosition.Enabled = true;
                rbUseWidgetCoordinates.CheckedIndex = -1;
            }
            else
            {
                gbUsePagePosition.Enabled = false;
            }
        }

        /// <summary>
        /// Pixel size of the last loaded image, or the value restored by the setter. It stays zero
        /// until either happens.
        /// </summary>
        private int backgroundImageWidth;

        private int backgroundImageHeight;

        /// <summary>
        /// Null until a file is chosen or the setter supplies one. While it is null or empty,
        /// preview falls back to the default image and OK depends on the default file existing.
        /// </summary>
        private string backgroundImagePath;

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes the form and makes
            // ShowDialog return this value.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void btnChooseImage_Click(object sender, EventArgs e)
        {
            // The filter shows only jpeg and bmp files, but the chosen file can still fail to
            // decode. Image.FromFile then throws, and the catch below reports the error.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Obrázky jpeg nebo bmp|*.jpg;*.jpeg;*.bmp";
            ofd.Multiselect = false;
            // The FileNames.Length check guards against an OK result that carries no file. With
            // Multiselect off, at most one name is expected.
            if (ofd.ShowDialog() == DialogResult.OK && ofd.FileNames.Length == 1)
            {
                try
                {
                    // If loading fails, the previous path and size stay unchanged. The button
                    // states are still recalculated after the error message is shown.
                    SaveBackgroundImage(ofd.FileName);
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                    MessageBox.Show("Chyba při načítání obrázku. Zkontrolujte, že soubor je správného formátu a není poškozen.", "Nastavení obrázku na pozadí podpisu.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                RecalculateControlsState();
            }
        }

        private void SaveBackgroundImage(string imagePath)
        {
            // The image is opened only to read its pixel size and is disposed straight away, so
            // the file is not left locked. The width and height are stored before the path, so a
            // file that fails to load leaves the path unchanged.
            using (System.Drawing.Image signBackgroundImage = System.Drawing.Image.FromFile(imagePath))
            {
                this.backgroundImageHeight = signBackgroundImage.Height;
                this.backgroundImageWidth = signBackgroundImage.Width;
            }
            this.backgroundImagePath = imagePath;           
        }

        private void btnShowImage_Click(object sender, EventArgs e)
        {
            // When no file has been chosen in this dialog, the preview opens the default image at
            // Paths.SignBackgroundImageFilename_orig in the shell's associated viewer.
            if (string.IsNullOrEmpty(backgroundImagePath)) Logic.ShellFunctions.Open(Paths.SignBackgroundImageFilename_orig);
            else Logic.ShellFunctions.Open(backgroundImagePath);
        }

        private void chkUseBackgroundImage_CheckStateChanged(object sender, EventArgs e)
        {
            // Checking or unchecking the image box re-gates the three buttons.
            RecalculateControlsState();
        }

        /// <summary>
        /// Example: box checked, no file chosen, default file missing. Choose is enabled, OK is
        /// disabled, and preview is enabled only if the _orig file exists. After a successful load
        /// the path is set and OK turns on.
        /// </summary>
        private void RecalculateControlsState()
        {
            btnChooseImage.Enabled = chkUseBackgroundImage.Value;
            // The preview button stays enabled whenever the default image exists, even with the
            // background image turned off.
            btnShowImage.Enabled = (chkUseBackgroundImage.Value && !string.IsNullOrEmpty(this.backgroundImagePath)) || this.BackgroundImage_origExists();
            // OK is blocked only when a background image is requested and neither the default file
            // at Paths.SignBackgroundImageFilename nor a chosen path is available.
            btnOK.Enabled = (!chkUseBackgroundImage.Value || BackgroundImageExists());
        }

        private bool BackgroundImageExists()
        {
            // A chosen path counts as present without a fresh existence check.
            return System.IO.File.Exists(Paths.SignBackgroundImageFilename) || !string.IsNullOrEmpty(this.backgroundImagePath);
        }

        /// <summary>
        /// The preview opens this path when no file is chosen, so it decides the preview button. OK
        /// checks Paths.SignBackgroundImageFilename instead.
        /// </summary>
        private bool BackgroundImage_origExists()
        {
            return System.IO.File.Exists(Paths.SignBackgroundImageFilename_orig);
        }

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet rbUseWidgetCoordinates;
        private Infragistics.Win.Misc.UltraGroupBox gbUseCoordinates;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet rbUseWidgetPagePosition;
        private Infragistics.Win.Misc.UltraGroupBox gbUsePagePosition;
        private CheckEditor chkSigWidgetOnFirstPage;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor neCoordY;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor neCoordX;
        private CheckEditor cheLeftNotRight;
        private CheckEditor cheUpperNotLower;
        private UltraButton2 btnOK;
        private UltraButton2 btnCancel;
        private CheckEditor chkUseBackgroundImage;
        private Infragistics.Win.Misc.UltraButton btnChooseImage;
        private Infragistics.Win.Misc.UltraButton btnShowImage;

        /// <summary>
        /// Releases the designer container when disposing, then lets the base form dispose its
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both group boxes start disabled and neither option set has a selection, so a mode must
        /// come from the setter or the user. Each option set gets one item with an empty DataValue,
        /// which limits CheckedIndex to 0 or -1. The coordinate editors have MinValue 0, so
        /// negative coordinates cannot be entered.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.rbUseWidgetCoordinates = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.gbUseCoordinates = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.neCoordY = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.neCoordX = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.rbUseWidgetPagePosition = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.gbUsePagePosition = new Infragistics.Win.Misc.UltraGroupBox();
            this.cheLeftNotRight = new CheckEditor();
            this.cheUpperNotLower = new CheckEditor();
            this.chkSigWidgetOnFirstPage = new CheckEditor();
            this.btnOK = new UltraButton2();
            this.btnCancel = new UltraButton2();
            this.chkUseBackgroundImage = new CheckEditor();
            this.btnChooseImage = new Infragistics.Win.Misc.UltraButton();
            this.btnShowImage = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.rbUseWidgetCoordinates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbUseCoordinates)).BeginInit();
            this.gbUseCoordinates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.neCoordY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.neCoordX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbUseWidgetPagePosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbUsePagePosition)).BeginInit();
            this.gbUsePagePosition.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbUseWidgetCoordinates
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.BackColorDisabled = System.Drawing.Color.Transparent;
            appearance1.BackColorDisabled2 = System.Drawing.Color.Transparent;
            this.rbUseWidgetCoordinates.Appearance = appearance1;
            this.rbUseWidgetCoordinates.BackColor = System.Drawing.Color.Transparent;
            this.rbUseWidgetCoordinates.BackColorInternal = System.Drawing.Color.Transparent;
            this.rbUseWidgetCoordinates.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.rbUseWidgetCoordinates.GlyphInfo = Infragistics.Win.UIElementDrawParams.Office2007RadioButtonGlyphInfo;
            valueListItem1.DataValue = "";
            valueListItem1.DisplayText = "Použít souřadnice";
            this.rbUseWidgetCoordinates.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1});
            this.rbUseWidgetCoordinates.Location = new System.Drawing.Point(10, 39);
            this.rbUseWidgetCoordinates.Name = "rbUseWidgetCoordinates";
            this.rbUseWidgetCoordinates.Size = new System.Drawing.Size(114, 12);
            this.rbUseWidgetCoordinates.TabIndex = 8;
            this.rbUseWidgetCoordinates.ValueChanged += new System.EventHandler(this.rbUseWidgetCoordinates_ValueChanged);
            // 
            // gbUseCoordinates
            // 
            this.gbUseCoordinates.Controls.Add(this.ultraLabel2);
            this.gbUseCoordinates.Controls.Add(this.neCoordY);
            this.gbUseCoordinates.Controls.Add(this.ultraLabel1);
            this.gbUseCoordinates.Controls.Add(this.neCoordX);
            this.gbUseCoordinates.Enabled = false;
            this.gbUseCoordinates.Location = new System.Drawing.Point(10, 47);
            this.gbUseCoordinates.Name = "gbUseCoordinates";
            this.gbUseCoordinates.Size = new System.Drawing.Size(333, 50);
            this.gbUseCoordinates.TabIndex = 10;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(5, 29);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(16, 15);
            this.ultraLabel2.TabIndex = 3;
            this.ultraLabel2.Text = "y:";
            // 
            // neCoordY
            // 
            this.neCoordY.Location = new System.Drawing.Point(27, 26);
            this.neCoordY.MaskInput = "{LOC}nn,nnn,nnn";
            this.neCoordY.MinValue = 0;
            this.neCoordY.Name = "neCoordY";
            this.neCoordY.PromptChar = ' ';
            this.neCoordY.Size = new System.Drawing.Size(42, 21);
            this.neCoordY.TabIndex = 2;
            this.neCoordY.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(5, 9);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(16, 15);
            this.ultraLabel1.TabIndex = 1;
            this.ultraLabel1.Text = "x:";
            // 
            // neCoordX
            // 
            this.neCoordX.Location = new System.Drawing.Point(27, 6);
            this.neCoordX.MaskInput = "{LOC}nn,nnn,nnn";
            this.neCoordX.MinValue = 0;
            this.neCoordX.Name = "neCoordX";
            this.neCoordX.PromptChar = ' ';
            this.neCoordX.Size = new System.Drawing.Size(42, 21);
            this.neCoordX.TabIndex = 0;
            this.neCoordX.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // rbUseWidgetPagePosition
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.BackColorDisabled = System.Drawing.Color.Transparent;
            appearance2.BackColorDisabled2 = System.Drawing.Color.Transparent;
            this.rbUseWidgetPagePosition.Appearance = appearance2;
            this.rbUseWidgetPagePosition.BackColor = System.Drawing.Color.Transparent;
            this.rbUseWidgetPagePosition.BackColorInternal = System.Drawing.Color.Transparent;
            this.rbUseWidgetPagePosition.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.rbUseWidgetPagePosition.GlyphInfo = Infragistics.Win.UIElementDrawParams.Office2007RadioButtonGlyphInfo;
            valueListItem2.DataValue = "";
            valueListItem2.DisplayText = "Použít umístění na stránce";
            this.rbUseWidgetPagePosition.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem2});
            this.rbUseWidgetPagePosition.Location = new System.Drawing.Point(10, 107);
            this.rbUseWidgetPagePosition.Name = "rbUseWidgetPagePosition";
            this.rbUseWidgetPagePosition.Size = new System.Drawing.Size(159, 12);
            this.rbUseWidgetPagePosition.TabIndex = 11;
            this.rbUseWidgetPagePosition.ValueChanged += new System.EventHandler(this.rbUseWidgetPagePosition_ValueChanged);
            // 
            // gbUsePagePosition
            // 
            this.gbUsePagePosition.Controls.Add(this.cheLeftNotRight);
            this.gbUsePagePosition.Controls.Add(this.cheUpperNotLower);
            this.gbUsePagePosition.Enabled = false;
            this.gbUsePagePosition.Location = new System.Drawing.Point(10, 115);
            this.gbUsePagePosition.Name = "gbUsePagePosition";
            this.gbUsePagePosition.Size = new System.Drawing.Size(333, 55);
            this.gbUsePagePosition.TabIndex = 12;
            // 
            // cheLeftNotRight
            // 
            this.cheLeftNotRight.BackColor = System.Drawing.Color.Transparent;
            this.cheLeftNotRight.ControlHeight = 18;
            this.cheLeftNotRight.ControlWidth = 171;
            this.cheLeftNotRight.LabelText = "Levý okraj (jinak pravý)";
            this.cheLeftNotRight.Location = new System.Drawing.Point(5, 33);
            this.cheLeftNotRight.MinimumSize = new System.Drawing.Size(18, 18);
            this.cheLeftNotRight.Name = "cheLeftNotRight";
            this.cheLeftNotRight.Size = new System.Drawing.Size(171, 18);
            this.cheLeftNotRight.TabIndex = 1;
            // 
            // cheUpperNotLower
            // 
            this.cheUpperNotLower.BackColor = System.Drawing.Color.Transparent;
            this.cheUpperNotLower.ControlHeight = 18;
            this.cheUpperNotLower.ControlWidth = 171;
            this.cheUpperNotLower.LabelText = "Horní okraj (jinak dolní)";
            this.cheUpperNotLower.Location = new System.Drawing.Point(5, 9);
            this.cheUpperNotLower.MinimumSize = new System.Drawing.Size(18, 18);
            this.cheUpperNotLower.Name = "cheUpperNotLower";
            this.cheUpperNotLower.Size = new System.Drawing.Size(171, 18);
            this.cheUpperNotLower.TabIndex = 0;
            // 
            // chkSigWidgetOnFirstPage
            // 
            this.chkSigWidgetOnFirstPage.BackColor = System.Drawing.Color.Transparent;
            this.chkSigWidgetOnFirstPage.ControlHeight = 18;
            this.chkSigWidgetOnFirstPage.ControlWidth = 333;
            this.chkSigWidgetOnFirstPage.LabelText = "Viditelný podpis na první straně (jinak na poslední)";
            this.chkSigWidgetOnFirstPage.Location = new System.Drawing.Point(10, 10);
            this.chkSigWidgetOnFirstPage.MinimumSize = new System.Drawing.Size(18, 18);
            this.chkSigWidgetOnFirstPage.Name = "chkSigWidgetOnFirstPage";
            this.chkSigWidgetOnFirstPage.Size = new System.Drawing.Size(333, 18);
            this.chkSigWidgetOnFirstPage.TabIndex = 13;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(105, 263);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(64, 20);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(174, 263);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(64, 20);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Zrušit";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkUseBackgroundImage
            // 
            this.chkUseBackgroundImage.BackColor = System.Drawing.Color.Transparent;
            this.chkUseBackgroundImage.ControlHeight = 21;
            this.chkUseBackgroundImage.ControlWidth = 171;
            this.chkUseBackgroundImage.LabelText = "Použít obrázek na pozadí";
            this.chkUseBackgroundImage.Location = new System.Drawing.Point(15, 186);
            this.chkUseBackgroundImage.MinimumSize = new System.Drawing.Size(18, 18);
            this.chkUseBackgroundImage.Name = "chkUseBackgroundImage";
            this.chkUseBackgroundImage.Size = new System.Drawing.Size(171, 21);
            this.chkUseBackgroundImage.TabIndex = 16;
            this.chkUseBackgroundImage.CheckStateChanged += new System.EventHandler<System.EventArgs>(this.chkUseBackgroundImage_CheckStateChanged);
            // 
            // btnChooseImage
            // 
            this.btnChooseImage.Location = new System.Drawing.Point(192, 215);
            this.btnChooseImage.Name = "btnChooseImage";
            this.btnChooseImage.Size = new System.Drawing.Size(106, 23);
            this.btnChooseImage.TabIndex = 17;
            this.btnChooseImage.Text = "Změnit obrázek";
            this.btnChooseImage.Click += new System.EventHandler(this.btnChooseImage_Click);
            // 
            // btnShowImage
            // 
            this.btnShowImage.Location = new System.Drawing.Point(192, 186);
            this.btnShowImage.Name = "btnShowImage";
            this.btnShowImage.Size = new System.Drawing.Size(106, 23);
            this.btnShowImage.TabIndex = 18;
            this.btnShowImage.Text = "Zobrazit obrázek";
            this.btnShowImage.Click += new System.EventHandler(this.btnShowImage_Click);
            // 
            // PDFWidgetSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(351, 295);
            this.Controls.Add(this.btnShowImage);
            this.Controls.Add(this.btnChooseImage);
            this.Controls.Add(this.chkUseBackgroundImage);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkSigWidgetOnFirstPage);
            this.Controls.Add(this.rbUseWidgetPagePosition);
            this.Controls.Add(this.gbUsePagePosition);
            this.Controls.Add(this.rbUseWidgetCoordinates);
            this.Controls.Add(this.gbUseCoordinates);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(172, 175);
            this.Name = "PDFWidgetSettingsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nastavení viditelného podpisu";
            ((System.ComponentModel.ISupportInitialize)(this.rbUseWidgetCoordinates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbUseCoordinates)).EndInit();
            this.gbUseCoordinates.ResumeLayout(false);
            this.gbUseCoordinates.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.neCoordY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.neCoordX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbUseWidgetPagePosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbUsePagePosition)).EndInit();
            this.gbUsePagePosition.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
