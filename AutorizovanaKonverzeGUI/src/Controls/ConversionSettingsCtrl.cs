/*
 * Edits the conversion settings, an Evidence record and two clause texts, on a three-tab control.
 * It moves these values between the controls, ConversionInfo objects and the database. LoadFromDb
 * first hides the clause tab that does not fit conversionType, then fills the controls through
 * SetDolozka and SetEvidence. SaveChanges reads them back through GetDolozka and GetEvidence and
 * hands the result to DatabaseOperation. Each clause tab pairs a read-only formatted editor with a
 * hidden plain editor, and SwitchEdit swaps them using a per-tab flag as shared state. The
 * conversion type combo sits on the Evidence tab but feeds both the Dolozka and the Evidence
 * object.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AutorizovanaKonverze.Global;
using AutorizovanaKonverze.Global.Service;
using AutorizovanaKonverze.Database;

namespace AutorizovanaKonverze.GUI.Controls
{
	public class ConversionSettingsCtrl : UserControl
	{
		/// <summary>
		/// InitializeComponent must run before any getter or setter, since every control field is
		/// null until it creates them.
		/// </summary>
		public ConversionSettingsCtrl()
		{
			InitializeComponent();
		}

		#region Getters and setters

	    /// <summary>
	    /// Reads the clause text from the formatted editors only. Text still open in a plain editor
	    /// is picked up only after its button switches back.
	    /// </summary>
	    public Dolozka GetDolozka()
	    {
            Dolozka dolozka = new Dolozka();
            // The designer starts both formatted editors at "", so an untouched clause reads back
            // as an empty string. SetDolozka copies stored text in without checks, and a null
            // Value would make ToString throw here.
            dolozka.Overeni_el = ftbOvereniEL.Value.ToString();
            dolozka.Overeni_le = ftbOvereniLE.Value.ToString();
            // The conversion type comes from the Evidence tab's combo, so Dolozka and Evidence
            // always carry the same value. The combo must hold a value, since ToString is called
            // on it.
            dolozka.Typ_konverze = cbEvidenceTypKonverze.Value.ToString();
            return dolozka;
	    }

	    /// <summary>
	    /// Does not touch the conversion type; SetEvidence sets the shared combo.
	    /// </summary>
	    public void SetDolozka(Dolozka dolozka)
	    {
            // If a plain editor is open when this runs, it keeps its old text, and the next button
            // press copies that text over the value set here.
            ftbOvereniEL.Value = dolozka.Overeni_el;
            ftbOvereniLE.Value = dolozka.Overeni_le;
	    }

        public Evidence GetEvidence()
        {
            Evidence evidence = new Evidence();
            // Plain text fields are copied as typed, with no trimming or checks.
            evidence.Cislo_dokladu = tbEvidenceCisloDokladu.Text;
            evidence.Oznaceni_vstupu = tbOznaceniVstupu.Text;
            evidence.Duvod = tbEvidenceDuvod.Text;
            // The designer sets CheckedIndex to 0 ("ANO"), so an item is checked unless code
            // clears it.
            evidence.Osvobozeno = osEvidenceOsvobozeno.CheckedItem.ToString();
            // The numeric editor has MinValue 0. The fee is stored as its string form.
            evidence.Spravni_poplatek = tbEvidenceSpravniPoplatek.Value.ToString();
            evidence.Typ_konverze = cbEvidenceTypKonverze.Value.ToString();
            return evidence;
        }

        public void SetEvidence(Evidence evidence)
        {
            tbOznaceniVstupu.Text = evidence.Oznaceni_vstupu;
            tbEvidenceCisloDokladu.Text = evidence.Cislo_dokladu;
            tbEvidenceDuvod.Text = evidence.Duvod;
            // Selects by Value, so the stored text must match a DataValue, "ANO" or "NE".
            osEvidenceOsvobozeno.Value = evidence.Osvobozeno;
            // Receives the string that GetEvidence stored, such as "100" for a fee of 100, and
            // assigns it to the numeric editor as is.
            tbEvidenceSpravniPoplatek.Value = evidence.Spravni_poplatek;
            // Sets the combo that GetDolozka also reads; its two items carry the data values "na
            // žádost" and "z moci úřední".
            cbEvidenceTypKonverze.Value = evidence.Typ_konverze;
        }

        public ConversionInfo GetConversionInfo()
        {
            // Calls GetDolozka before GetEvidence. Both read the same combo, so the two
            // Typ_konverze values in the result are equal.
            ConversionInfo conversionInfo = new ConversionInfo();
            conversionInfo.Dolozka = GetDolozka();
            conversionInfo.Evidence = GetEvidence();
            return conversionInfo;
        }

        public void SetConversionInfo(ConversionInfo conversionInfo)
        {
	        // Unlike LoadFromDb, this neither hides tabs nor checks for null, so conversionInfo
	        // and both of its parts must be set.
	        SetDolozka(conversionInfo.Dolozka);
	        SetEvidence(conversionInfo.Evidence);
        }

        /// <summary>
        /// Tabs are hidden before loading, so conversionType must be set before this call. If the
        /// database returns null, every control keeps its designer default.
        /// </summary>
        public void LoadFromDb()
        {
            SetVisibleTabs();
            ConversionInfo conversionInfo = DatabaseOperation.LoadConversionSettings();
            if (conversionInfo != null)
            {
                SetDolozka(conversionInfo.Dolozka);
                SetEvidence(conversionInfo.Evidence);
            }
        }

        #endregion

		#region UI

        /// <summary>
        /// Decides which clause tab SetVisibleTabs hides. It is read only there.
        /// </summary>
        [Editor(typeof(System.Windows.Forms.ComboBox), typeof(System.Windows.Forms.ComboBox))]
        [Description("Conversion type")]
	    public eConversionType conversionType { get; set; }

        /// <summary>
        /// False means the formatted view is showing, which matches the designer: both plain
        /// editors start hidden and both buttons read "Editovat".
        /// </summary>
        private bool EditStateEL = false;
        /// <summary>
        /// One flag per clause tab, so the EL and LE toggles run independently. Each click handler
        /// passes its own flag by ref so SwitchEdit can flip it.
        /// </summary>
        private bool EditStateLE = false;
        /// <summary>
        /// Toggles a clause tab between the read-only formatted view and the plain multiline
        /// editor. When state is false the formatted value is copied into the plain editor, which
        /// is then shown, and the button reads "Uložit". When true the plain text is copied back
        /// into the formatted view. The text is copied before visibility changes, so neither view
        /// shows stale text. The flag flips last, so each call undoes the one before.
        /// </summary>
        private void SwitchEdit(ref bool state,
                        Infragistics.Win.Misc.UltraButton changingButton,
                        Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor formattedTextEditor,
                        Infragistics.Win.UltraWinEditors.UltraTextEditor textEditor)
        {
            // Trace: the first click on a tab has state false, takes the else branch, shows the
            // plain editor and sets state true. The second click takes this branch, puts the typed
            // text into the formatted view and sets state false again.
            if (state)
            {
                changingButton.Text = "Editovat";

                formattedTextEditor.Value = textEditor.Text;

                formattedTextEditor.Visible = true;
                textEditor.Visible = false;
            }
            else
            {
                changingButton.Text = "Uložit";

                textEditor.Text = formattedTextEditor.Value.ToString();

                textEditor.Visible = true;
                formattedTextEditor.Visible = false;
            }
            state = !state;
        }

        private void btnEditEL_Click(object sender, EventArgs e)
        {
            SwitchEdit(ref EditStateEL, btnEditEL, ftbOvereniEL, tbOvereniEL);
        }

        private void btnEditLE_Click(object sender, EventArgs e)
        {
            SwitchEdit(ref EditStateLE, btnEditLE, ftbOvereniLE, tbOvereniLE);
        }

        /// <summary>
        /// Only hides tabs and never shows them again. Any other value leaves both clause tabs
        /// visible. The keys "EL" and "LE" must match the tab keys set in InitializeComponent.
        /// </summary>
        void SetVisibleTabs()
        {
            // Example: with LEtoEL the LE tab is hidden while Evidence and EL stay; with ELtoLE
            // the EL tab goes instead.
            if (conversionType == eConversionType.LEtoEL)
            {
                utSettings.Tabs["LE"].Visible = false;
            }
            if (conversionType == eConversionType.ELtoLE)
            {
                utSettings.Tabs["EL"].Visible = false;
            }
        }

        /// <summary>
        /// Builds the same object as GetConversionInfo, so the rules of GetDolozka and GetEvidence
        /// apply here too.
        /// </summary>
        public void SaveChanges()
        {
            Dolozka dolozka = GetDolozka();
            Evidence evidence = GetEvidence();
            ConversionInfo conversionInfo = new ConversionInfo();
            conversionInfo.Dolozka = dolozka;
            conversionInfo.Evidence = evidence;
            // Saves whatever the controls hold now, including designer defaults for fields never
            // loaded, such as "ANO" and the first conversion type.
            DatabaseOperation.SaveConversionSettings(conversionInfo);
        }

		#endregion

		#region Designer generated code
		private Infragistics.Win.UltraWinTabControl.UltraTabControl tbDolozkaEvidence;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		/// <summary>
		/// The only control added directly to this control, docked to fill it. Its tabs keyed "EL"
		/// and "LE" are the ones SetVisibleTabs hides; the Evidence tab has no key and
		/// SetVisibleTabs never hides it.
		/// </summary>
		private Infragistics.Win.UltraWinTabControl.UltraTabControl utSettings;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
		/// <summary>
		/// Page of the Evidence tab, holding the fields that GetEvidence reads and SetEvidence
		/// writes.
		/// </summary>
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet osEvidenceOsvobozeno;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor tbEvidenceCisloDokladu;
		private Infragistics.Win.Misc.UltraLabel ultraLabel19;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor tbEvidenceDuvod;
		private Infragistics.Win.Misc.UltraLabel ultraLabel18;
		private Infragistics.Win.Misc.UltraLabel ultraLabel17;
		private Infragistics.Win.Misc.UltraLabel ultraLabel16;
		/// <summary>
		/// Starts on SelectedIndex 0, the "na žádost" item, so GetDolozka and GetEvidence find a
		/// value even before any load.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cbEvidenceTypKonverze;
		private Infragistics.Win.Misc.UltraLabel ultraLabel12;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabOvereniEL;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbEvidenceSpravniPoplatek;
		/// <summary>
		/// Read-only formatted view of the EL clause. It shares position 15,15 with tbOvereniEL, so
		/// SwitchEdit shows one and hides the other.
		/// </summary>
		private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor ftbOvereniEL;
        private Infragistics.Win.Misc.UltraButton btnEditEL;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbOvereniEL;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabOvereniLE;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage3;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel20;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo ultraCalendarCombo1;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor3;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor4;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor5;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor6;
		private Infragistics.Win.Misc.UltraLabel ultraLabel21;
		private Infragistics.Win.Misc.UltraLabel ultraLabel22;
		private Infragistics.Win.Misc.UltraLabel ultraLabel23;
		private Infragistics.Win.Misc.UltraLabel ultraLabel25;
		private Infragistics.Win.Misc.UltraLabel ultraLabel26;
		private Infragistics.Win.Misc.UltraLabel ultraLabel27;
		private Infragistics.Win.Misc.UltraLabel ultraLabel28;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor7;
		private Infragistics.Win.Misc.UltraLabel ultraLabel29;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor1;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet ultraOptionSet1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor8;
		private Infragistics.Win.Misc.UltraLabel ultraLabel30;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor9;
		private Infragistics.Win.Misc.UltraLabel ultraLabel31;
		private Infragistics.Win.Misc.UltraLabel ultraLabel32;
		private Infragistics.Win.Misc.UltraLabel ultraLabel33;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo ultraCalendarCombo2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel34;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor10;
		private Infragistics.Win.Misc.UltraLabel ultraLabel35;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo ultraCalendarCombo3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel36;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor11;
		private Infragistics.Win.Misc.UltraLabel ultraLabel37;
		private Infragistics.Win.Misc.UltraLabel ultraLabel38;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor12;
		private Infragistics.Win.Misc.UltraLabel ultraLabel39;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor13;
		private Infragistics.Win.Misc.UltraLabel ultraLabel40;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl2;
        private Infragistics.Win.Misc.UltraButton btnEditLE;
        /// <summary>
        /// The same pairing for the LE clause, with tbOvereniLE placed at the same position.
        /// </summary>
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor ftbOvereniLE;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbOvereniLE;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor tbOznaceniVstupu;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Disposes designer components only when called from Dispose(), not from the finalizer.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base call runs in both cases and, when disposing is true, disposes the child
			// controls, utSettings among them.
			base.Dispose( disposing );
		}

		/// <summary>
		/// Creates every control, wires btnEditEL and btnEditLE to their click handlers and gives
		/// the clause tabs the keys "EL" and "LE". Each BeginInit and SuspendLayout call is paired
		/// with an EndInit or ResumeLayout at the end, so the properties set in between are applied
		/// together.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton3 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tbEvidenceSpravniPoplatek = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.osEvidenceOsvobozeno = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.tbEvidenceCisloDokladu = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.tbEvidenceDuvod = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.cbEvidenceTypKonverze = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.tabOvereniEL = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tbOvereniEL = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.btnEditEL = new Infragistics.Win.Misc.UltraButton();
            this.ftbOvereniEL = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.tabOvereniLE = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.btnEditLE = new Infragistics.Win.Misc.UltraButton();
            this.ftbOvereniLE = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.tbOvereniLE = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbDolozkaEvidence = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.utSettings = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabSharedControlsPage3 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraCalendarCombo1 = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.ultraComboEditor1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraTextEditor1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditor2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditor3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditor4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditor5 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditor6 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel25 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel26 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel27 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel28 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor7 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel29 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraNumericEditor1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraOptionSet1 = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraTextEditor8 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel30 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor9 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel31 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel32 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel33 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraCalendarCombo2 = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.ultraLabel34 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor10 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel35 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraCalendarCombo3 = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.ultraLabel36 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraComboEditor2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraTextEditor11 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel37 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel38 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor12 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel39 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor13 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel40 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.tbOznaceniVstupu = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbEvidenceSpravniPoplatek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.osEvidenceOsvobozeno)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEvidenceCisloDokladu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEvidenceDuvod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEvidenceTypKonverze)).BeginInit();
            this.tabOvereniEL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbOvereniEL)).BeginInit();
            this.tabOvereniLE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbOvereniLE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDolozkaEvidence)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utSettings)).BeginInit();
            this.utSettings.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCalendarCombo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor7)).BeginInit();
            this.ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCalendarCombo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCalendarCombo3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl2)).BeginInit();
            this.ultraTabControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbOznaceniVstupu)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.tbOznaceniVstupu);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel1);
            this.ultraTabPageControl2.Controls.Add(this.tbEvidenceSpravniPoplatek);
            this.ultraTabPageControl2.Controls.Add(this.osEvidenceOsvobozeno);
            this.ultraTabPageControl2.Controls.Add(this.tbEvidenceCisloDokladu);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel19);
            this.ultraTabPageControl2.Controls.Add(this.tbEvidenceDuvod);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel18);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel17);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel16);
            this.ultraTabPageControl2.Controls.Add(this.cbEvidenceTypKonverze);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel12);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(615, 178);
            // 
            // tbEvidenceSpravniPoplatek
            // 
            this.tbEvidenceSpravniPoplatek.Location = new System.Drawing.Point(102, 104);
            this.tbEvidenceSpravniPoplatek.MinValue = 0;
            this.tbEvidenceSpravniPoplatek.Name = "tbEvidenceSpravniPoplatek";
            this.tbEvidenceSpravniPoplatek.PromptChar = ' ';
            this.tbEvidenceSpravniPoplatek.Size = new System.Drawing.Size(139, 21);
            this.tbEvidenceSpravniPoplatek.TabIndex = 3;
            this.tbEvidenceSpravniPoplatek.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbEvidenceSpravniPoplatek.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            // 
            // osEvidenceOsvobozeno
            // 
            this.osEvidenceOsvobozeno.BackColor = System.Drawing.Color.Transparent;
            this.osEvidenceOsvobozeno.BackColorInternal = System.Drawing.Color.Transparent;
            this.osEvidenceOsvobozeno.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.osEvidenceOsvobozeno.CheckedIndex = 0;
            valueListItem1.DataValue = "ANO";
            valueListItem1.DisplayText = "ANO";
            valueListItem2.DataValue = "NE";
            valueListItem2.DisplayText = "NE";
            this.osEvidenceOsvobozeno.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.osEvidenceOsvobozeno.ItemSpacingVertical = 10;
            this.osEvidenceOsvobozeno.Location = new System.Drawing.Point(102, 76);
            this.osEvidenceOsvobozeno.MaxColumnWidth = 100;
            this.osEvidenceOsvobozeno.Name = "osEvidenceOsvobozeno";
            this.osEvidenceOsvobozeno.Size = new System.Drawing.Size(111, 22);
            this.osEvidenceOsvobozeno.TabIndex = 2;
            this.osEvidenceOsvobozeno.Text = "ANO";
            // 
            // tbEvidenceCisloDokladu
            // 
            this.tbEvidenceCisloDokladu.Location = new System.Drawing.Point(353, 103);
            this.tbEvidenceCisloDokladu.Name = "tbEvidenceCisloDokladu";
            this.tbEvidenceCisloDokladu.Size = new System.Drawing.Size(249, 21);
            this.tbEvidenceCisloDokladu.TabIndex = 4;
            this.tbEvidenceCisloDokladu.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            // 
            // ultraLabel19
            // 
            appearance26.BackColor = System.Drawing.Color.Transparent;
            appearance26.BackColor2 = System.Drawing.Color.Transparent;
            appearance26.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.ultraLabel19.Appearance = appearance26;
            this.ultraLabel19.Location = new System.Drawing.Point(261, 108);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(86, 16);
            this.ultraLabel19.TabIndex = 37;
            this.ultraLabel19.Text = "Číslo dokladu:";
            // 
            // tbEvidenceDuvod
            // 
            this.tbEvidenceDuvod.Location = new System.Drawing.Point(102, 131);
            this.tbEvidenceDuvod.Name = "tbEvidenceDuvod";
            this.tbEvidenceDuvod.Size = new System.Drawing.Size(500, 21);
            this.tbEvidenceDuvod.TabIndex = 5;
            this.tbEvidenceDuvod.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            // 
            // ultraLabel18
            // 
            appearance27.BackColor = System.Drawing.Color.Transparent;
            appearance27.BackColor2 = System.Drawing.Color.Transparent;
            appearance27.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.ultraLabel18.Appearance = appearance27;
            this.ultraLabel18.Location = new System.Drawing.Point(3, 130);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new System.Drawing.Size(89, 16);
            this.ultraLabel18.TabIndex = 35;
            this.ultraLabel18.Text = "Důvod:";
            // 
            // ultraLabel17
            // 
            appearance28.BackColor = System.Drawing.Color.Transparent;
            appearance28.BackColor2 = System.Drawing.Color.Transparent;
            appearance28.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.ultraLabel17.Appearance = appearance28;
            this.ultraLabel17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel17.Location = new System.Drawing.Point(3, 82);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(86, 16);
            this.ultraLabel17.TabIndex = 32;
            this.ultraLabel17.Text = "Osvobozeno:";
            // 
            // ultraLabel16
            // 
            appearance29.BackColor = System.Drawing.Color.Transparent;
            appearance29.BackColor2 = System.Drawing.Color.Transparent;
            appearance29.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.ultraLabel16.Appearance = appearance29;
            this.ultraLabel16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel16.Location = new System.Drawing.Point(3, 108);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(104, 16);
            this.ultraLabel16.TabIndex = 30;
            this.ultraLabel16.Text = "Správní poplatek:";
            // 
            // cbEvidenceTypKonverze
            // 
            valueListItem3.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem3.DataValue = "na žádost";
            valueListItem4.DataValue = "z moci úřední";
            this.cbEvidenceTypKonverze.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
            this.cbEvidenceTypKonverze.SelectedIndex = 0;
            this.cbEvidenceTypKonverze.Location = new System.Drawing.Point(102, 13);
            this.cbEvidenceTypKonverze.Name = "cbEvidenceTypKonverze";
            this.cbEvidenceTypKonverze.Size = new System.Drawing.Size(249, 21);
            this.cbEvidenceTypKonverze.TabIndex = 1;
            this.cbEvidenceTypKonverze.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            // 
            // ultraLabel12
            // 
            appearance30.BackColor = System.Drawing.Color.Transparent;
            appearance30.BackColor2 = System.Drawing.Color.Transparent;
            appearance30.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.ultraLabel12.Appearance = appearance30;
            this.ultraLabel12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel12.Location = new System.Drawing.Point(3, 17);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(81, 16);
            this.ultraLabel12.TabIndex = 20;
            this.ultraLabel12.Text = "Typ konverze:";
            // 
            // tabOvereniEL
            // 
            this.tabOvereniEL.Controls.Add(this.tbOvereniEL);
            this.tabOvereniEL.Controls.Add(this.btnEditEL);
            this.tabOvereniEL.Controls.Add(this.ftbOvereniEL);
            this.tabOvereniEL.Location = new System.Drawing.Point(-10000, -10000);
            this.tabOvereniEL.Name = "tabOvereniEL";
            this.tabOvereniEL.Size = new System.Drawing.Size(615, 178);
            // 
            // tbOvereniEL
            // 
            this.tbOvereniEL.Location = new System.Drawing.Point(15, 15);
            this.tbOvereniEL.Multiline = true;
            this.tbOvereniEL.Name = "tbOvereniEL";
            this.tbOvereniEL.Size = new System.Drawing.Size(588, 129);
            this.tbOvereniEL.TabIndex = 22;
            this.tbOvereniEL.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.tbOvereniEL.Visible = false;
            // 
            // btnEditEL
            // 
            this.btnEditEL.Location = new System.Drawing.Point(528, 150);
            this.btnEditEL.Name = "btnEditEL";
            this.btnEditEL.Size = new System.Drawing.Size(75, 23);
            this.btnEditEL.TabIndex = 6;
            this.btnEditEL.Text = "Editovat";
            this.btnEditEL.Click += new System.EventHandler(this.btnEditEL_Click);
            // 
            // ftbOvereniEL
            // 
            this.ftbOvereniEL.Location = new System.Drawing.Point(15, 15);
            this.ftbOvereniEL.Name = "ftbOvereniEL";
            this.ftbOvereniEL.ReadOnly = true;
            this.ftbOvereniEL.Size = new System.Drawing.Size(588, 125);
            this.ftbOvereniEL.TabIndex = 20;
            this.ftbOvereniEL.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.ftbOvereniEL.TextSmoothingMode = Infragistics.Win.FormattedLinkLabel.TextSmoothingMode.AntiAlias;
            this.ftbOvereniEL.Value = "";
            // 
            // tabOvereniLE
            // 
            this.tabOvereniLE.Controls.Add(this.btnEditLE);
            this.tabOvereniLE.Controls.Add(this.ftbOvereniLE);
            this.tabOvereniLE.Controls.Add(this.tbOvereniLE);
            this.tabOvereniLE.Location = new System.Drawing.Point(-10000, -10000);
            this.tabOvereniLE.Name = "tabOvereniLE";
            this.tabOvereniLE.Size = new System.Drawing.Size(615, 178);
            // 
            // btnEditLE
            // 
            this.btnEditLE.Location = new System.Drawing.Point(528, 150);
            this.btnEditLE.Name = "btnEditLE";
            this.btnEditLE.Size = new System.Drawing.Size(75, 23);
            this.btnEditLE.TabIndex = 7;
            this.btnEditLE.Text = "Editovat";
            this.btnEditLE.Click += new System.EventHandler(this.btnEditLE_Click);
            // 
            // ftbOvereniLE
            // 
            this.ftbOvereniLE.Location = new System.Drawing.Point(15, 15);
            this.ftbOvereniLE.Name = "ftbOvereniLE";
            this.ftbOvereniLE.ReadOnly = true;
            this.ftbOvereniLE.Size = new System.Drawing.Size(588, 129);
            this.ftbOvereniLE.TabIndex = 24;
            this.ftbOvereniLE.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.ftbOvereniLE.TextSmoothingMode = Infragistics.Win.FormattedLinkLabel.TextSmoothingMode.AntiAlias;
            this.ftbOvereniLE.Value = "";
            // 
            // tbOvereniLE
            // 
            this.tbOvereniLE.Location = new System.Drawing.Point(15, 15);
            this.tbOvereniLE.Multiline = true;
            this.tbOvereniLE.Name = "tbOvereniLE";
            this.tbOvereniLE.Size = new System.Drawing.Size(588, 129);
            this.tbOvereniLE.TabIndex = 23;
            this.tbOvereniLE.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.tbOvereniLE.Visible = false;
            // 
            // tbDolozkaEvidence
            // 
            this.tbDolozkaEvidence.Location = new System.Drawing.Point(0, 0);
            this.tbDolozkaEvidence.Name = "tbDolozkaEvidence";
            this.tbDolozkaEvidence.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tbDolozkaEvidence.Size = new System.Drawing.Size(200, 100);
            this.tbDolozkaEvidence.TabIndex = 0;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(1, 20);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(196, 77);
            // 
            // utSettings
            // 
            this.utSettings.Controls.Add(this.ultraTabSharedControlsPage2);
            this.utSettings.Controls.Add(this.ultraTabPageControl2);
            this.utSettings.Controls.Add(this.tabOvereniEL);
            this.utSettings.Controls.Add(this.tabOvereniLE);
            this.utSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utSettings.Location = new System.Drawing.Point(0, 0);
            this.utSettings.Name = "utSettings";
            this.utSettings.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.utSettings.Size = new System.Drawing.Size(619, 204);
            this.utSettings.TabIndex = 1;
            ultraTab5.TabPage = this.ultraTabPageControl2;
            ultraTab5.Text = "Evidence";
            ultraTab7.Key = "EL";
            ultraTab7.TabPage = this.tabOvereniEL;
            ultraTab7.Text = "Ověřovací doložka EL";
            ultraTab8.Key = "LE";
            ultraTab8.TabPage = this.tabOvereniLE;
            ultraTab8.Text = "Ověřovací doložka LE";
            this.utSettings.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab5,
            ultraTab7,
            ultraTab8});
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(615, 178);
            // 
            // ultraTabSharedControlsPage3
            // 
            this.ultraTabSharedControlsPage3.Location = new System.Drawing.Point(1, 20);
            this.ultraTabSharedControlsPage3.Name = "ultraTabSharedControlsPage3";
            this.ultraTabSharedControlsPage3.Size = new System.Drawing.Size(196, 77);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.ultraLabel20);
            this.ultraTabPageControl4.Controls.Add(this.ultraCalendarCombo1);
            this.ultraTabPageControl4.Controls.Add(this.ultraComboEditor1);
            this.ultraTabPageControl4.Controls.Add(this.ultraTextEditor1);
            this.ultraTabPageControl4.Controls.Add(this.ultraTextEditor2);
            this.ultraTabPageControl4.Controls.Add(this.ultraTextEditor3);
            this.ultraTabPageControl4.Controls.Add(this.ultraTextEditor4);
            this.ultraTabPageControl4.Controls.Add(this.ultraTextEditor5);
            this.ultraTabPageControl4.Controls.Add(this.ultraTextEditor6);
            this.ultraTabPageControl4.Controls.Add(this.ultraLabel21);
            this.ultraTabPageControl4.Controls.Add(this.ultraLabel22);
            this.ultraTabPageControl4.Controls.Add(this.ultraLabel23);
            this.ultraTabPageControl4.Controls.Add(this.ultraLabel25);
            this.ultraTabPageControl4.Controls.Add(this.ultraLabel26);
            this.ultraTabPageControl4.Controls.Add(this.ultraLabel27);
            this.ultraTabPageControl4.Controls.Add(this.ultraLabel28);
            this.ultraTabPageControl4.Controls.Add(this.ultraTextEditor7);
            this.ultraTabPageControl4.Controls.Add(this.ultraLabel29);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(615, 178);
            // 
            // ultraLabel20
            // 
            appearance32.BackColor = System.Drawing.Color.Transparent;
            appearance32.BackColor2 = System.Drawing.Color.Transparent;
            appearance32.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.ultraLabel20.Appearance = appearance32;
            this.ultraLabel20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel20.Location = new System.Drawing.Point(14, 121);
            this.ultraLabel20.Name = "ultraLabel20";
            this.ultraLabel20.Size = new System.Drawing.Size(311, 16);
            this.ultraLabel20.TabIndex = 31;
            this.ultraLabel20.Text = "Datum vyhotovení ověřovací doložky:";
            // 
            // ultraCalendarCombo1
            // 
            this.ultraCalendarCombo1.DateButtons.Add(dateButton1);
            this.ultraCalendarCombo1.Location = new System.Drawing.Point(331, 118);
            this.ultraCalendarCombo1.Name = "ultraCalendarCombo1";
            this.ultraCalendarCombo1.NonAutoSizeHeight = 21;
            this.ultraCalendarCombo1.Size = new System.Drawing.Size(139, 21);
            this.ultraCalendarCombo1.TabIndex = 30;
            this.ultraCalendarCombo1.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.ultraCalendarCombo1.Value = new System.DateTime(2011, 1, 26, 10, 9, 28, 0);
            // 
            // ultraComboEditor1
            // 
            valueListItem5.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem5.DataValue = "na žádost";
            valueListItem6.DataValue = "z moci úřední";
            this.ultraComboEditor1.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6});
            this.ultraComboEditor1.Location = new System.Drawing.Point(331, 35);
            this.ultraComboEditor1.Name = "ultraComboEditor1";
            this.ultraComboEditor1.Size = new System.Drawing.Size(271, 21);
            this.ultraComboEditor1.TabIndex = 19;
            this.ultraComboEditor1.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            // 
            // ultraTextEditor1
            // 
            this.ultraTextEditor1.Location = new System.Drawing.Point(331, 91);
            this.ultraTextEditor1.Name = "ultraTextEditor1";
            this.ultraTextEditor1.Size = new System.Drawing.Size(271, 21);
            this.ultraTextEditor1.TabIndex = 16;
            this.ultraTextEditor1.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            // 
            // ultraTextEditor2
            // 
            this.ultraTextEditor2.Location = new System.Drawing.Point(331, 63);
            this.ultraTextEditor2.Name = "ultraTextEditor2";
            this.ultraTextEditor2.Size = new System.Drawing.Size(271, 21);
            this.ultraTextEditor2.TabIndex = 15;
            this.ultraTextEditor2.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            // 
            // ultraTextEditor3
            // 
            this.ultraTextEditor3.Location = new System.Drawing.Point(94, 90);
            this.ultraTextEditor3.Name = "ultraTextEditor3";
            this.ultraTextEditor3.Size = new System.Drawing.Size(139, 21);
            this.ultraTextEditor3.TabIndex = 14;
            this.ultraTextEditor3.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            // 
            // ultraTextEditor4
            // 
            this.ultraTextEditor4.Location = new System.Drawing.Point(94, 63);
            this.ultraTextEditor4.Name = "ultraTextEditor4";
            this.ultraTextEditor4.Size = new System.Drawing.Size(139, 21);
            this.ultraTextEditor4.TabIndex = 13;
            this.ultraTextEditor4.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            // 
            // ultraTextEditor5
            // 
            this.ultraTextEditor5.Location = new System.Drawing.Point(94, 36);
            this.ultraTextEditor5.Name = "ultraTextEditor5";
            this.ultraTextEditor5.Size = new System.Drawing.Size(139, 21);
            this.ultraTextEditor5.TabIndex = 12;
            this.ultraTextEditor5.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            // 
            // ultraTextEditor6
            // 
            this.ultraTextEditor6.Location = new System.Drawing.Point(331, 8);
            this.ultraTextEditor6.Name = "ultraTextEditor6";
            this.ultraTextEditor6.Size = new System.Drawing.Size(271, 21);
            this.ultraTextEditor6.TabIndex = 10;
            this.ultraTextEditor6.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            // 
            // ultraLabel21
            // 
            appearance33.BackColor = System.Drawing.Color.Transparent;
            appearance33.BackColor2 = System.Drawing.Color.Transparent;
            appearance33.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.ultraLabel21.Appearance = appearance33;
            this.ultraLabel21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel21.Location = new System.Drawing.Point(239, 96);
            this.ultraLabel21.Name = "ultraLabel21";
            this.ultraLabel21.Size = new System.Drawing.Size(99, 16);
            this.ultraLabel21.TabIndex = 9;
            this.ultraLabel21.Text = "Příjmení osoby:";
            // 
            // ultraLabel22
            // 
            appearance34.BackColor = System.Drawing.Color.Transparent;
            appearance34.BackColor2 = System.Drawing.Color.Transparent;
            appearance34.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.ultraLabel22.Appearance = appearance34;
            this.ultraLabel22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel22.Location = new System.Drawing.Point(14, 95);
            this.ultraLabel22.Name = "ultraLabel22";
            this.ultraLabel22.Size = new System.Drawing.Size(99, 16);
            this.ultraLabel22.TabIndex = 8;
            this.ultraLabel22.Text = "Jmeno osoby:";
            // 
            // ultraLabel23
            // 
            appearance35.BackColor = System.Drawing.Color.Transparent;
            appearance35.BackColor2 = System.Drawing.Color.Transparent;
            appearance35.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.ultraLabel23.Appearance = appearance35;
            this.ultraLabel23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel23.Location = new System.Drawing.Point(14, 68);
            this.ultraLabel23.Name = "ultraLabel23";
            this.ultraLabel23.Size = new System.Drawing.Size(99, 16);
            this.ultraLabel23.TabIndex = 7;
            this.ultraLabel23.Text = "Misto:";
            // 
            // ultraLabel25
            // 
            appearance36.BackColor = System.Drawing.Color.Transparent;
            appearance36.BackColor2 = System.Drawing.Color.Transparent;
            appearance36.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.ultraLabel25.Appearance = appearance36;
            this.ultraLabel25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel25.Location = new System.Drawing.Point(239, 68);
            this.ultraLabel25.Name = "ultraLabel25";
            this.ultraLabel25.Size = new System.Drawing.Size(99, 16);
            this.ultraLabel25.TabIndex = 5;
            this.ultraLabel25.Text = "Overeni:";
            // 
            // ultraLabel26
            // 
            appearance37.BackColor = System.Drawing.Color.Transparent;
            appearance37.BackColor2 = System.Drawing.Color.Transparent;
            appearance37.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.ultraLabel26.Appearance = appearance37;
            this.ultraLabel26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel26.Location = new System.Drawing.Point(14, 41);
            this.ultraLabel26.Name = "ultraLabel26";
            this.ultraLabel26.Size = new System.Drawing.Size(74, 16);
            this.ultraLabel26.TabIndex = 4;
            this.ultraLabel26.Text = "Konverze:";
            // 
            // ultraLabel27
            // 
            appearance38.BackColor = System.Drawing.Color.Transparent;
            appearance38.BackColor2 = System.Drawing.Color.Transparent;
            appearance38.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.ultraLabel27.Appearance = appearance38;
            this.ultraLabel27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel27.Location = new System.Drawing.Point(239, 40);
            this.ultraLabel27.Name = "ultraLabel27";
            this.ultraLabel27.Size = new System.Drawing.Size(99, 16);
            this.ultraLabel27.TabIndex = 3;
            this.ultraLabel27.Text = "Typ konverze:";
            // 
            // ultraLabel28
            // 
            appearance39.BackColor = System.Drawing.Color.Transparent;
            appearance39.BackColor2 = System.Drawing.Color.Transparent;
            appearance39.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.ultraLabel28.Appearance = appearance39;
            this.ultraLabel28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel28.Location = new System.Drawing.Point(239, 13);
            this.ultraLabel28.Name = "ultraLabel28";
            this.ultraLabel28.Size = new System.Drawing.Size(97, 16);
            this.ultraLabel28.TabIndex = 2;
            this.ultraLabel28.Text = "Název subjektu:";
            // 
            // ultraTextEditor7
            // 
            this.ultraTextEditor7.Location = new System.Drawing.Point(94, 8);
            this.ultraTextEditor7.Name = "ultraTextEditor7";
            this.ultraTextEditor7.Size = new System.Drawing.Size(139, 21);
            this.ultraTextEditor7.TabIndex = 1;
            this.ultraTextEditor7.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            // 
            // ultraLabel29
            // 
            appearance40.BackColor = System.Drawing.Color.Transparent;
            appearance40.BackColor2 = System.Drawing.Color.Transparent;
            appearance40.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.ultraLabel29.Appearance = appearance40;
            this.ultraLabel29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel29.Location = new System.Drawing.Point(14, 13);
            this.ultraLabel29.Name = "ultraLabel29";
            this.ultraLabel29.Size = new System.Drawing.Size(74, 16);
            this.ultraLabel29.TabIndex = 0;
            this.ultraLabel29.Text = "Zkratka:";
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.ultraNumericEditor1);
            this.ultraTabPageControl5.Controls.Add(this.ultraOptionSet1);
            this.ultraTabPageControl5.Controls.Add(this.ultraTextEditor8);
            this.ultraTabPageControl5.Controls.Add(this.ultraLabel30);
            this.ultraTabPageControl5.Controls.Add(this.ultraTextEditor9);
            this.ultraTabPageControl5.Controls.Add(this.ultraLabel31);
            this.ultraTabPageControl5.Controls.Add(this.ultraLabel32);
            this.ultraTabPageControl5.Controls.Add(this.ultraLabel33);
            this.ultraTabPageControl5.Controls.Add(this.ultraCalendarCombo2);
            this.ultraTabPageControl5.Controls.Add(this.ultraLabel34);
            this.ultraTabPageControl5.Controls.Add(this.ultraTextEditor10);
            this.ultraTabPageControl5.Controls.Add(this.ultraLabel35);
            this.ultraTabPageControl5.Controls.Add(this.ultraCalendarCombo3);
            this.ultraTabPageControl5.Controls.Add(this.ultraLabel36);
            this.ultraTabPageControl5.Controls.Add(this.ultraComboEditor2);
            this.ultraTabPageControl5.Controls.Add(this.ultraTextEditor11);
            this.ultraTabPageControl5.Controls.Add(this.ultraLabel37);
            this.ultraTabPageControl5.Controls.Add(this.ultraLabel38);
            this.ultraTabPageControl5.Controls.Add(this.ultraTextEditor12);
            this.ultraTabPageControl5.Controls.Add(this.ultraLabel39);
            this.ultraTabPageControl5.Controls.Add(this.ultraTextEditor13);
            this.ultraTabPageControl5.Controls.Add(this.ultraLabel40);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(615, 178);
            // 
            // ultraNumericEditor1
            // 
            this.ultraNumericEditor1.Location = new System.Drawing.Point(102, 115);
            this.ultraNumericEditor1.MinValue = 0;
            this.ultraNumericEditor1.Name = "ultraNumericEditor1";
            this.ultraNumericEditor1.PromptChar = ' ';
            this.ultraNumericEditor1.Size = new System.Drawing.Size(139, 21);
            this.ultraNumericEditor1.TabIndex = 40;
            this.ultraNumericEditor1.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            // 
            // ultraOptionSet1
            // 
            this.ultraOptionSet1.BackColor = System.Drawing.Color.Transparent;
            this.ultraOptionSet1.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraOptionSet1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraOptionSet1.CheckedIndex = 0;
            valueListItem7.DataValue = "ANO";
            valueListItem7.DisplayText = "ANO";
            valueListItem8.DataValue = "NE";
            valueListItem8.DisplayText = "NE";
            this.ultraOptionSet1.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem7,
            valueListItem8});
            this.ultraOptionSet1.ItemSpacingVertical = 10;
            this.ultraOptionSet1.Location = new System.Drawing.Point(353, 114);
            this.ultraOptionSet1.MaxColumnWidth = 100;
            this.ultraOptionSet1.Name = "ultraOptionSet1";
            this.ultraOptionSet1.Size = new System.Drawing.Size(111, 22);
            this.ultraOptionSet1.TabIndex = 39;
            this.ultraOptionSet1.Text = "ANO";
            // 
            // ultraTextEditor8
            // 
            this.ultraTextEditor8.Location = new System.Drawing.Point(353, 88);
            this.ultraTextEditor8.Name = "ultraTextEditor8";
            this.ultraTextEditor8.Size = new System.Drawing.Size(249, 21);
            this.ultraTextEditor8.TabIndex = 38;
            this.ultraTextEditor8.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            // 
            // ultraLabel30
            // 
            appearance41.BackColor = System.Drawing.Color.Transparent;
            appearance41.BackColor2 = System.Drawing.Color.Transparent;
            appearance41.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.ultraLabel30.Appearance = appearance41;
            this.ultraLabel30.Location = new System.Drawing.Point(261, 93);
            this.ultraLabel30.Name = "ultraLabel30";
            this.ultraLabel30.Size = new System.Drawing.Size(86, 16);
            this.ultraLabel30.TabIndex = 37;
            this.ultraLabel30.Text = "Číslo dokladu:";
            // 
            // ultraTextEditor9
            // 
            this.ultraTextEditor9.Location = new System.Drawing.Point(102, 142);
            this.ultraTextEditor9.Name = "ultraTextEditor9";
            this.ultraTextEditor9.Size = new System.Drawing.Size(500, 21);
            this.ultraTextEditor9.TabIndex = 36;
            this.ultraTextEditor9.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            // 
            // ultraLabel31
            // 
            appearance42.BackColor = System.Drawing.Color.Transparent;
            appearance42.BackColor2 = System.Drawing.Color.Transparent;
            appearance42.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.ultraLabel31.Appearance = appearance42;
            this.ultraLabel31.Location = new System.Drawing.Point(3, 142);
            this.ultraLabel31.Name = "ultraLabel31";
            this.ultraLabel31.Size = new System.Drawing.Size(89, 16);
            this.ultraLabel31.TabIndex = 35;
            this.ultraLabel31.Text = "Důvod:";
            // 
            // ultraLabel32
            // 
            appearance43.BackColor = System.Drawing.Color.Transparent;
            appearance43.BackColor2 = System.Drawing.Color.Transparent;
            appearance43.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.ultraLabel32.Appearance = appearance43;
            this.ultraLabel32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel32.Location = new System.Drawing.Point(261, 120);
            this.ultraLabel32.Name = "ultraLabel32";
            this.ultraLabel32.Size = new System.Drawing.Size(86, 16);
            this.ultraLabel32.TabIndex = 32;
            this.ultraLabel32.Text = "Osvobozeno:";
            // 
            // ultraLabel33
            // 
            appearance44.BackColor = System.Drawing.Color.Transparent;
            appearance44.BackColor2 = System.Drawing.Color.Transparent;
            appearance44.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.ultraLabel33.Appearance = appearance44;
            this.ultraLabel33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel33.Location = new System.Drawing.Point(3, 120);
            this.ultraLabel33.Name = "ultraLabel33";
            this.ultraLabel33.Size = new System.Drawing.Size(104, 16);
            this.ultraLabel33.TabIndex = 30;
            this.ultraLabel33.Text = "Správní poplatek:";
            // 
            // ultraCalendarCombo2
            // 
            this.ultraCalendarCombo2.DateButtons.Add(dateButton2);
            this.ultraCalendarCombo2.Location = new System.Drawing.Point(102, 88);
            this.ultraCalendarCombo2.Name = "ultraCalendarCombo2";
            this.ultraCalendarCombo2.NonAutoSizeHeight = 21;
            this.ultraCalendarCombo2.Size = new System.Drawing.Size(139, 21);
            this.ultraCalendarCombo2.TabIndex = 29;
            this.ultraCalendarCombo2.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            // 
            // ultraLabel34
            // 
            appearance45.BackColor = System.Drawing.Color.Transparent;
            appearance45.BackColor2 = System.Drawing.Color.Transparent;
            appearance45.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.ultraLabel34.Appearance = appearance45;
            this.ultraLabel34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel34.Location = new System.Drawing.Point(2, 93);
            this.ultraLabel34.Name = "ultraLabel34";
            this.ultraLabel34.Size = new System.Drawing.Size(90, 16);
            this.ultraLabel34.TabIndex = 28;
            this.ultraLabel34.Text = "Datum sepsání:";
            // 
            // ultraTextEditor10
            // 
            this.ultraTextEditor10.Location = new System.Drawing.Point(102, 61);
            this.ultraTextEditor10.Name = "ultraTextEditor10";
            this.ultraTextEditor10.Size = new System.Drawing.Size(139, 21);
            this.ultraTextEditor10.TabIndex = 27;
            this.ultraTextEditor10.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            // 
            // ultraLabel35
            // 
            appearance46.BackColor = System.Drawing.Color.Transparent;
            appearance46.BackColor2 = System.Drawing.Color.Transparent;
            appearance46.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.ultraLabel35.Appearance = appearance46;
            this.ultraLabel35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel35.Location = new System.Drawing.Point(3, 66);
            this.ultraLabel35.Name = "ultraLabel35";
            this.ultraLabel35.Size = new System.Drawing.Size(118, 16);
            this.ultraLabel35.TabIndex = 26;
            this.ultraLabel35.Text = "Označení vstupu:";
            // 
            // ultraCalendarCombo3
            // 
            this.ultraCalendarCombo3.DateButtons.Add(dateButton3);
            this.ultraCalendarCombo3.Location = new System.Drawing.Point(449, 63);
            this.ultraCalendarCombo3.Name = "ultraCalendarCombo3";
            this.ultraCalendarCombo3.NonAutoSizeHeight = 21;
            this.ultraCalendarCombo3.Size = new System.Drawing.Size(153, 21);
            this.ultraCalendarCombo3.TabIndex = 25;
            this.ultraCalendarCombo3.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            // 
            // ultraLabel36
            // 
            appearance47.BackColor = System.Drawing.Color.Transparent;
            appearance47.BackColor2 = System.Drawing.Color.Transparent;
            appearance47.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.ultraLabel36.Appearance = appearance47;
            this.ultraLabel36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel36.Location = new System.Drawing.Point(261, 68);
            this.ultraLabel36.Name = "ultraLabel36";
            this.ultraLabel36.Size = new System.Drawing.Size(152, 16);
            this.ultraLabel36.TabIndex = 24;
            this.ultraLabel36.Text = "Datum provedení konverze:";
            // 
            // ultraComboEditor2
            // 
            valueListItem9.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem9.DataValue = "na žádost";
            valueListItem10.DataValue = "z moci úřední";
            this.ultraComboEditor2.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem9,
            valueListItem10});
            this.ultraComboEditor2.Location = new System.Drawing.Point(353, 35);
            this.ultraComboEditor2.Name = "ultraComboEditor2";
            this.ultraComboEditor2.Size = new System.Drawing.Size(249, 21);
            this.ultraComboEditor2.TabIndex = 23;
            this.ultraComboEditor2.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            // 
            // ultraTextEditor11
            // 
            this.ultraTextEditor11.Location = new System.Drawing.Point(102, 35);
            this.ultraTextEditor11.Name = "ultraTextEditor11";
            this.ultraTextEditor11.Size = new System.Drawing.Size(139, 21);
            this.ultraTextEditor11.TabIndex = 22;
            this.ultraTextEditor11.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            // 
            // ultraLabel37
            // 
            appearance48.BackColor = System.Drawing.Color.Transparent;
            appearance48.BackColor2 = System.Drawing.Color.Transparent;
            appearance48.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.ultraLabel37.Appearance = appearance48;
            this.ultraLabel37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel37.Location = new System.Drawing.Point(3, 39);
            this.ultraLabel37.Name = "ultraLabel37";
            this.ultraLabel37.Size = new System.Drawing.Size(74, 16);
            this.ultraLabel37.TabIndex = 21;
            this.ultraLabel37.Text = "Konverze:";
            // 
            // ultraLabel38
            // 
            appearance49.BackColor = System.Drawing.Color.Transparent;
            appearance49.BackColor2 = System.Drawing.Color.Transparent;
            appearance49.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.ultraLabel38.Appearance = appearance49;
            this.ultraLabel38.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel38.Location = new System.Drawing.Point(261, 40);
            this.ultraLabel38.Name = "ultraLabel38";
            this.ultraLabel38.Size = new System.Drawing.Size(81, 16);
            this.ultraLabel38.TabIndex = 20;
            this.ultraLabel38.Text = "Typ konverze:";
            // 
            // ultraTextEditor12
            // 
            this.ultraTextEditor12.Location = new System.Drawing.Point(353, 7);
            this.ultraTextEditor12.Name = "ultraTextEditor12";
            this.ultraTextEditor12.Size = new System.Drawing.Size(249, 21);
            this.ultraTextEditor12.TabIndex = 12;
            this.ultraTextEditor12.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            // 
            // ultraLabel39
            // 
            appearance50.BackColor = System.Drawing.Color.Transparent;
            appearance50.BackColor2 = System.Drawing.Color.Transparent;
            appearance50.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.ultraLabel39.Appearance = appearance50;
            this.ultraLabel39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel39.Location = new System.Drawing.Point(256, 11);
            this.ultraLabel39.Name = "ultraLabel39";
            this.ultraLabel39.Size = new System.Drawing.Size(91, 16);
            this.ultraLabel39.TabIndex = 11;
            this.ultraLabel39.Text = "Název subjektu:";
            // 
            // ultraTextEditor13
            // 
            this.ultraTextEditor13.Location = new System.Drawing.Point(102, 7);
            this.ultraTextEditor13.Name = "ultraTextEditor13";
            this.ultraTextEditor13.Size = new System.Drawing.Size(139, 21);
            this.ultraTextEditor13.TabIndex = 2;
            this.ultraTextEditor13.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            // 
            // ultraLabel40
            // 
            appearance51.BackColor = System.Drawing.Color.Transparent;
            appearance51.BackColor2 = System.Drawing.Color.Transparent;
            appearance51.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.ultraLabel40.Appearance = appearance51;
            this.ultraLabel40.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel40.Location = new System.Drawing.Point(3, 12);
            this.ultraLabel40.Name = "ultraLabel40";
            this.ultraLabel40.Size = new System.Drawing.Size(74, 16);
            this.ultraLabel40.TabIndex = 1;
            this.ultraLabel40.Text = "Zkratka:";
            // 
            // ultraTabControl2
            // 
            this.ultraTabControl2.Controls.Add(this.ultraTabPageControl4);
            this.ultraTabControl2.Controls.Add(this.ultraTabPageControl5);
            this.ultraTabControl2.Location = new System.Drawing.Point(0, 0);
            this.ultraTabControl2.Name = "ultraTabControl2";
            this.ultraTabControl2.SharedControlsPage = this.ultraTabSharedControlsPage3;
            this.ultraTabControl2.Size = new System.Drawing.Size(200, 100);
            this.ultraTabControl2.TabIndex = 0;
            // 
            // ultraLabel1
            // 
            appearance52.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Appearance = appearance52;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(3, 44);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(92, 14);
            this.ultraLabel1.TabIndex = 38;
            this.ultraLabel1.Text = "Označení vstupu:";
            // 
            // tbOznaceniVstupu
            // 
            this.tbOznaceniVstupu.Location = new System.Drawing.Point(102, 40);
            this.tbOznaceniVstupu.Name = "tbOznaceniVstupu";
            this.tbOznaceniVstupu.Size = new System.Drawing.Size(249, 21);
            this.tbOznaceniVstupu.TabIndex = 39;
            // 
            // ConversionSettingsCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.utSettings);
            this.Name = "ConversionSettingsCtrl";
            this.Size = new System.Drawing.Size(619, 204);
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbEvidenceSpravniPoplatek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.osEvidenceOsvobozeno)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEvidenceCisloDokladu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEvidenceDuvod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEvidenceTypKonverze)).EndInit();
            this.tabOvereniEL.ResumeLayout(false);
            this.tabOvereniEL.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbOvereniEL)).EndInit();
            this.tabOvereniLE.ResumeLayout(false);
            this.tabOvereniLE.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbOvereniLE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDolozkaEvidence)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utSettings)).EndInit();
            this.utSettings.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraTabPageControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCalendarCombo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor7)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            this.ultraTabPageControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCalendarCombo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCalendarCombo3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl2)).EndInit();
            this.ultraTabControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbOznaceniVstupu)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

	}
}
