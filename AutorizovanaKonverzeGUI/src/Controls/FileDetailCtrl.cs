/*
 * Shows one attached file's record in editable fields and writes the user's edits back into that
 * same record object. FillControl clears the fields, reloads the applicant list from the database
 * and copies the record's values into the editors. It then locks editing unless the record is New
 * or Error. LoadFromControl later reads the editors back into the stored record, and can insert a
 * newly typed applicant into the database. SettingValuesByCode keeps InputChanged from firing
 * while FillControl fills the fields. Page and sheet counts each use a pair of editors: a 1–10
 * combo and a free numeric editor, where the numeric value wins.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AutorizovanaKonverze.Database;
using AutorizovanaKonverze.Global;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace AutorizovanaKonverze.GUI.Controls
{
    public partial class FileDetailCtrl : UserControl
    {
        /// <summary>
        /// Record currently shown. It is null after ClearControl and before the first FillControl;
        /// in that state LoadFromControl returns null.
        /// </summary>
        private cFileInfo DisplayedFile;
        [Description("Conversion type")]
        [Editor(typeof(ComboBox), typeof(ComboBox))]
        public eConversionType ConversionType { get; set; }
        /// <summary>
        /// True only while FillControl runs, so ValueChanged events raised by code-set values are
        /// not forwarded as user input.
        /// </summary>
        private bool SettingValuesByCode = false;
        private bool conversionForApplicant = false;
        /// <summary>
        /// Starts with an empty handler, so raising it with no subscribers does nothing.
        /// FieldChanged raises it with this as sender and null args.
        /// </summary>
        public event EventHandler InputChanged = (e,j) => { };

        public FileDetailCtrl()
        {
            InitializeComponent();
        }

        public void SetConversionForApplicant(bool conversionForApplicant)
        {
            this.conversionForApplicant = conversionForApplicant;
        }

        /// <summary>
        /// Runs on every FillControl, so applicants inserted by LoadOU since the last fill appear
        /// in the list. The combo shows each item's Zadatel1 member.
        /// </summary>
        private void PopulateCombo()
        {
            konverzeProCombo.DisplayMember = "Zadatel1";
            konverzeProCombo.DataSource = DatabaseOperation.GetApplicants();
        }

        /// <summary>
        /// Only the ZasilateleDokumentu type hides the protective-mark controls; other types leave
        /// visibility unchanged. ConversionType must be set before this is called.
        /// </summary>
        public void SetVisibleItems()
        {
            if(ConversionType == eConversionType.ZasilateleDokumentu) HideMarks();
        }

        private void HideMarks()
        {
            cbProtectiveMarks.Visible = false;
            tbAnotherMark.Visible = false;
            lbProtectiveMarks.Visible = false;
        }

        private void HideApplicant()
        {
            konverzeProCombo.Visible = false;
            konverzeProLbl.Visible = false;
            btnPrintUctenka.Visible = false;
            btnView.Visible = false;
        }

        /// <summary>
        /// All six action buttons always change together. FillControl enables them only for records
        /// past the New and Error states.
        /// </summary>
        private void EnableOrDisableButtons(bool enable)
        {
            btnPrint.Enabled = enable;
            btnGetSignedFile.Enabled = enable;
            btnPdf.Enabled = enable;
            btnView.Enabled = enable;
            btnTest.Enabled = enable;
            btnPrintUctenka.Enabled = enable;
        }

        public void DisableButtons()
        {
            EnableOrDisableButtons(false);
        }

        public void EnableButtons()
        {
            EnableOrDisableButtons(true);
        }

        public void FillControl(cFileInfo fileDetail)
        {
            // The flag goes up before any editor is touched. ClearControl must run before
            // DisplayedFile is assigned, because ClearControl sets DisplayedFile to null.
            SettingValuesByCode = true;
            ClearControl();
            PopulateCombo();
            DisplayedFile = fileDetail;
            lbFileName.Text = DisplayedFile.FileName;
            // A record without a register GUID or number shows a "not yet converted" text in these
            // read-only boxes instead.
            lbGUID.Text = DisplayedFile.registerGuid == null ? "Soubor zatím nebyl konvertován" : DisplayedFile.registerGuid;
            lbNumber.Text = DisplayedFile.registerNumber == null ? "Soubor zatím nebyl konvertován" : DisplayedFile.registerNumber;
            tbEvidenceOznaceniVstupu.Text = DisplayedFile.InputLabel;
            cbEvidenceDatumSepsani.Value = DisplayedFile.SignitureDate;
            cbDatumDolozky.Value = DisplayedFile.ConversionDate;
            // For an Error record the message is appended, giving "<state text>: <error message>";
            // other states show the state text alone.
            lbState.Text = DisplayedFile.sState + (DisplayedFile.State == eFileState.Error ?  ": " + DisplayedFile.ErrorMessage : string.Empty);
            SetPageCount(DisplayedFile.PagesCount);
            SetSheetCount(DisplayedFile.SheetsCount);
            // The free-text mark box is visible only when the record carries non-empty other-marks
            // text.
            tbAnotherMark.Visible = !string.IsNullOrEmpty(DisplayedFile.anotherProtectiveMarks);
            tbAnotherMark.Text = DisplayedFile.anotherProtectiveMarks;
            konverzeProCombo.Value = DisplayedFile.OU;
            poznamkaTxt.Text = DisplayedFile.note;
            FillProtectiveMarks();
            // New and Error records stay editable with the action buttons disabled. Every other
            // state is read-only with the buttons enabled.
            if (DisplayedFile.State == eFileState.New || DisplayedFile.State == eFileState.Error)
            {
                SetReadOnly(false);
                DisableButtons();
            }
            else
            {
                SetReadOnly(true);
                EnableButtons();
            }

            SettingValuesByCode = false;
        }

        /// <summary>
        /// Marks are stored by display text. After unchecking everything, each stored mark checks
        /// the first item whose DisplayText equals it exactly; a stored text matching no item is
        /// silently ignored.
        /// </summary>
        private void FillProtectiveMarks()
        {
            cbProtectiveMarks.SetCheckState(CheckState.Unchecked);
            if (DisplayedFile.ProtectiveMarks != null)
            {
                foreach (string item in DisplayedFile.ProtectiveMarks)
                {
                    foreach (Infragistics.Win.ValueListItem listItem in cbProtectiveMarks.Items)
                    {
                        if (listItem.DisplayText.Equals(item))
                        {
                            listItem.CheckState = CheckState.Checked;
                            break;
                        }
                    }
                }
            }

            if (DisplayedFile.anotherProtectiveMarks != null)
                tbAnotherMark.Text = DisplayedFile.anotherProtectiveMarks;
        }

        private void SetPageCount(int number)
        {
            SetPageOrSheetCount(number, cbPageCount, nePageCount);
        }

        private void SetSheetCount(int number)
        {
            SetPageOrSheetCount(number, cbSheetCount, neSheetCount);
        }

        /// <summary>
        /// Example: 0 clears both editors; 7 goes into the combo, which is enabled, and the numeric
        /// editor is cleared; 14 goes into the numeric editor, with the combo blanked and disabled.
        /// Negative numbers take the combo branch.
        /// </summary>
        private void SetPageOrSheetCount(int number, UltraComboEditor comboEditor, UltraNumericEditor textEditor)
        {
            if (number == 0)
            {
                textEditor.Value = null;
                comboEditor.Value = null;
            }
            else if (number > 10)
            {
                textEditor.Value = number.ToString();
                comboEditor.Value = string.Empty;
                comboEditor.Enabled = false;
            }
            else
            {
                textEditor.Value = null;
                comboEditor.Value = number;
                comboEditor.Enabled = true;
            }
        }

        public void Enable()
        {
            Enabled = true;
        }

        public void Disable()
        {
            Enabled = false;
        }

        /// <summary>
        /// Resets every field to its empty state. The conversion date defaults to the current time
        /// rather than to empty, and the buttons are disabled.
        /// </summary>
        public void ClearControl()
        {
            lbFileName.Text = string.Empty;
            lbGUID.Text = string.Empty;
            lbNumber.Text = string.Empty;
            lbState.Text = string.Empty;
            nePageCount.Value = null;
            neSheetCount.Value = null;
            tbEvidenceOznaceniVstupu.Text = string.Empty;
            cbEvidenceDatumSepsani.Value = null;
            cbDatumDolozky.Value = DateTime.Now;
            tbAnotherMark.Visible = false;
            tbAnotherMark.Text = string.Empty;
            cbProtectiveMarks.SetCheckState(CheckState.Unchecked);
            DisableButtons();
            DisplayedFile = null;
            konverzeProCombo.SelectedIndex = -1;
            konverzeProCombo.Text = string.Empty;
        }

        /// <summary>
        /// Mutates and returns the same DisplayedFile instance, so the caller receives the object
        /// it passed to FillControl.
        /// </summary>
        public cFileInfo LoadFromControl()
        {
            if (DisplayedFile == null) return null;

            DisplayedFile.InputLabel = tbEvidenceOznaceniVstupu.Text;
            DisplayedFile.note = poznamkaTxt.Text;
            try
            {
                // An empty date picker can hold a non-date value such as the empty string. That
                // value fails the cast and is stored as null.
                DisplayedFile.SignitureDate = ((DateTime?) (cbEvidenceDatumSepsani.Value));
            }
            catch (InvalidCastException)
            {
                DisplayedFile.SignitureDate = null;
            }
            try
            {
                // A missing value fails the unbox with NullReferenceException, and a non-date
                // value fails with InvalidCastException. Both fall back to the current time.
                DisplayedFile.ConversionDate = (DateTime)(cbDatumDolozky.Value);
            }
            catch (InvalidCastException)
            {
                DisplayedFile.ConversionDate = DateTime.Now;
            }
            catch (NullReferenceException)
            {
                DisplayedFile.ConversionDate = DateTime.Now;
            }

            DisplayedFile.ConversionDate = AddTimeToCustomConversionDate(DisplayedFile.ConversionDate);

            LoadOU();

            LoadPageCount();
            LoadSheetCount();

            GetProtectiveMarks();

            return DisplayedFile;
        }

        /// <summary>
        /// A value at exactly 00:00:00 is treated as a date without a time and gets the current
        /// time of day added. Example: the picked day at midnight, with the clock at 14:30:05,
        /// becomes that day at 14:30:05. Any other time is kept unchanged.
        /// </summary>
        private DateTime AddTimeToCustomConversionDate(DateTime customDateTime)
        {
            if (customDateTime.TimeOfDay == new TimeSpan(0, 0, 0))
                customDateTime = customDateTime.Add(DateTime.Now.TimeOfDay);

            return customDateTime;
        }

        /// <summary>
        /// A selected list item supplies its text. Otherwise the typed text becomes the OU and, if
        /// it is not empty, is inserted into the database as a new applicant.
        /// </summary>
        private void LoadOU()
        {
            if (konverzeProCombo.SelectedIndex != -1)
                DisplayedFile.OU = konverzeProCombo.Text;
            else
            {
                var newApplicant = konverzeProCombo.Text;
                DisplayedFile.OU = newApplicant;
                if(string.IsNullOrEmpty(newApplicant)) return;
                SaveZadatelToDb(newApplicant);
            }
        }

        /// <summary>
        /// A failed insert only shows an error dialog. The typed text stays in the record's OU
        /// anyway.
        /// </summary>
        private void SaveZadatelToDb(string zadatel)
        {
            if (!DatabaseOperation.InsertApplicant(zadatel))
            {
                SystemDialogs.ShowError("Přidání nového žadatele se nezdařilo");
            }
        }

        /// <summary>
        /// Replaces the stored mark list with the display texts of the checked items. The free-text
        /// marks are kept only when "Jiné" is among them; otherwise they are reset to null.
        /// </summary>
        public void GetProtectiveMarks()
        {
            bool isAnother = false;
            List<String> marks = new List<string>();
            foreach (var item in cbProtectiveMarks.CheckedItems)
            {
                marks.Add(item.DisplayText);
                if (item.DisplayText.Equals("Jiné"))
                {
                    isAnother = true;
                }
                    
            }
            DisplayedFile.ProtectiveMarks = marks;
            if (!isAnother) DisplayedFile.anotherProtectiveMarks = null;
            else DisplayedFile.anotherProtectiveMarks = tbAnotherMark.Text;
        }

        private void LoadPageCount()
        {
            LoadPageOrSheetCount(cbPageCount, nePageCount, ref DisplayedFile.PagesCount);
        }

        private void LoadSheetCount()
        {
            LoadPageOrSheetCount(cbSheetCount, neSheetCount, ref DisplayedFile.SheetsCount);
        }

        /// <summary>
        /// The numeric editor wins when it holds a value. Otherwise the combo value is used, or 0
        /// if the combo is empty. Example: numeric empty and combo 3 gives 3. The result is written
        /// by ref directly into the record's field.
        /// </summary>
        private void LoadPageOrSheetCount(UltraComboEditor comboEditor, UltraNumericEditor textEditor, ref int newCount)
        {
            if (textEditor.Value == null || string.IsNullOrEmpty(textEditor.Value.ToString()))
            {
                if (comboEditor.Value == null)
                    newCount = 0;
                else newCount = (int)comboEditor.Value;
            }
            else
                newCount = (int)textEditor.Value;
        }

        /// <summary>
        /// Forwards editor changes to InputChanged unless FillControl is filling the fields.
        /// </summary>
        private void FieldChanged(object sender, EventArgs e)
        {
            if (InputChanged != null && !SettingValuesByCode)
            {

                InputChanged(this, null);
            }
        }

        /// <summary>
        /// Shows the free-text mark box after the dropdown closes, but only when "Jiné" is checked.
        /// </summary>
        private void cbProtectiveMarks_AfterCloseUp(object sender, EventArgs e)
        {
            bool isAnother = false;
            foreach (var item in cbProtectiveMarks.CheckedItems)
            {
                if (item.DisplayText.Equals("Jiné"))
                {
                    isAnother = true;
                }
            }
            tbAnotherMark.Visible = isAnother;
        }

        /// <summary>
        /// Does nothing when the record has no Dolozka.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (DisplayedFile.Dolozka == null) return;
            DocumentUtils.ShowPrintDialog(DisplayedFile.Dolozka, "Doložka");
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            string uctenka = GetUctenka();
            DocumentUtils.ShowPreviewWindow(uctenka);
        }

        /// <summary>
        /// Opens the stored document identified by the record's register GUID in the document
        /// store. The save button is wired to this handler too.
        /// </summary>
        private void btnPDF_Click(object sender, EventArgs e)
        {
            string guid = DisplayedFile.registerGuid;
            string path = Paths.GetDocumentStorePath();
            DocumentUtils.ShowFile(path, guid);
        }

        /// <summary>
        /// Only Verified records with a non-empty GUID proceed. The file &lt;store
        /// path&gt;&lt;guid&gt;.pdf is read whole and written to the location the user picks.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            if (DisplayedFile.registerGuid != string.Empty)
            {
                if (DisplayedFile.State == eFileState.Verified)
                {
                    SaveFileDialog file = new SaveFileDialog();
                    file.Filter = "PDF files|*.pdf";
                    file.Title = "Uložit sloučené dokumenty";
                    file.FileName = DisplayedFile.registerGuid + ".pdf";
                    if (file.ShowDialog() == DialogResult.OK)
                    {
                        string path = Paths.GetDocumentStorePath();
                        byte[] content = System.IO.File.ReadAllBytes(path + DisplayedFile.registerGuid + ".pdf");
                        System.IO.File.WriteAllBytes(file.FileName, content);
                    }
                }
            }
        }

        /// <summary>
        /// A typed page count clears and disables the combo; emptying the numeric editor re-enables
        /// it. This mirrors the precedence used in LoadPageOrSheetCount.
        /// </summary>
        private void PageCountChanged(object sender, EventArgs e)
        {
            if (nePageCount.Value == null || string.IsNullOrEmpty(nePageCount.Value.ToString()))
            {
                cbPageCount.Enabled = true;
            }
            else
            {
                cbPageCount.Text = string.Empty;
                cbPageCount.Value = null;
                cbPageCount.Enabled = false;
            }
            FieldChanged(sender, e);
        }

        /// <summary>
        /// Same rule as PageCountChanged, applied to the sheet count editors.
        /// </summary>
        private void SheetCountChanged(object sender, EventArgs e)
        {
            if (neSheetCount.Value == null || string.IsNullOrEmpty(neSheetCount.Value.ToString()))
            {
                cbSheetCount.Enabled = true;
            }
            else
            {
                cbSheetCount.Enabled = false;
                cbSheetCount.Value = null;
                cbSheetCount.Enabled = false;
            }
            FieldChanged(sender, e);
        }

        /// <summary>
        /// Covers the input label, marks, counts and both dates. The applicant combo and the note
        /// are not included here.
        /// </summary>
        private void SetReadOnly(bool value)
        {
            tbEvidenceOznaceniVstupu.ReadOnly = value;
            tbAnotherMark.ReadOnly = value;
            cbProtectiveMarks.ReadOnly = value;
            cbPageCount.ReadOnly = value;
            nePageCount.ReadOnly = value;
            cbSheetCount.ReadOnly = value;
            neSheetCount.ReadOnly = value;
            this.cbEvidenceDatumSepsani.ReadOnly = value;
            this.cbDatumDolozky.ReadOnly = value;
        }

        private void BtnPrintUctenka_Click(object sender, EventArgs e)
        {
            string uctenka = GetUctenka();
            DocumentUtils.ShowPrintDialog(uctenka, "");
        }

        /// <summary>
        /// Builds the receipt text from the record's OU. Both the preview and the print buttons use
        /// it.
        /// </summary>
        private string GetUctenka()
        {
            return "Účtenka vystavena pro: " + DisplayedFile.OU;
        }
    }

}
