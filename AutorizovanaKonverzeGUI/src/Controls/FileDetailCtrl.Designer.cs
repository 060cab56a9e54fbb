namespace AutorizovanaKonverze.GUI.Controls
{
    partial class FileDetailCtrl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem21 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem22 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem23 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem24 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem25 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem26 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem27 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem28 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this.gbDetail = new Infragistics.Win.Misc.UltraGroupBox();
            this.poznamkaTxt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.btnPrintUctenka = new Infragistics.Win.Misc.UltraButton();
            this.konverzeProCombo = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.konverzeProLbl = new Infragistics.Win.Misc.UltraLabel();
            this.cbSheetCount = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbPageCount = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.cbDatumDolozky = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.btnTest = new Infragistics.Win.Misc.UltraButton();
            this.cbEvidenceDatumSepsani = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.tbEvidenceOznaceniVstupu = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.tbAnotherMark = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.btnView = new Infragistics.Win.Misc.UltraButton();
            this.btnPdf = new Infragistics.Win.Misc.UltraButton();
            this.cbProtectiveMarks = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lbProtectiveMarks = new Infragistics.Win.Misc.UltraLabel();
            this.btnGetSignedFile = new Infragistics.Win.Misc.UltraButton();
            this.lbNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbFileName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbGUID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.btnPrint = new Infragistics.Win.Misc.UltraButton();
            this.neSheetCount = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel26 = new Infragistics.Win.Misc.UltraLabel();
            this.lbState = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel28 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel25 = new Infragistics.Win.Misc.UltraLabel();
            this.nePageCount = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.gbDetail)).BeginInit();
            this.gbDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.poznamkaTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.konverzeProCombo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSheetCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPageCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDatumDolozky)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEvidenceDatumSepsani)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEvidenceOznaceniVstupu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAnotherMark)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProtectiveMarks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbFileName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbGUID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.neSheetCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nePageCount)).BeginInit();
            this.SuspendLayout();
            // 
            // gbDetail
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.BackColor2 = System.Drawing.Color.Transparent;
            this.gbDetail.Appearance = appearance1;
            this.gbDetail.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.HeaderSolid;
            this.gbDetail.CaptionAlignment = Infragistics.Win.Misc.GroupBoxCaptionAlignment.Near;
            this.gbDetail.Controls.Add(this.poznamkaTxt);
            this.gbDetail.Controls.Add(this.ultraLabel4);
            this.gbDetail.Controls.Add(this.btnPrintUctenka);
            this.gbDetail.Controls.Add(this.konverzeProCombo);
            this.gbDetail.Controls.Add(this.konverzeProLbl);
            this.gbDetail.Controls.Add(this.cbSheetCount);
            this.gbDetail.Controls.Add(this.cbPageCount);
            this.gbDetail.Controls.Add(this.ultraLabel1);
            this.gbDetail.Controls.Add(this.cbDatumDolozky);
            this.gbDetail.Controls.Add(this.btnTest);
            this.gbDetail.Controls.Add(this.cbEvidenceDatumSepsani);
            this.gbDetail.Controls.Add(this.ultraLabel3);
            this.gbDetail.Controls.Add(this.tbEvidenceOznaceniVstupu);
            this.gbDetail.Controls.Add(this.ultraLabel2);
            this.gbDetail.Controls.Add(this.tbAnotherMark);
            this.gbDetail.Controls.Add(this.btnView);
            this.gbDetail.Controls.Add(this.btnPdf);
            this.gbDetail.Controls.Add(this.cbProtectiveMarks);
            this.gbDetail.Controls.Add(this.lbProtectiveMarks);
            this.gbDetail.Controls.Add(this.btnGetSignedFile);
            this.gbDetail.Controls.Add(this.lbNumber);
            this.gbDetail.Controls.Add(this.lbFileName);
            this.gbDetail.Controls.Add(this.lbGUID);
            this.gbDetail.Controls.Add(this.btnPrint);
            this.gbDetail.Controls.Add(this.neSheetCount);
            this.gbDetail.Controls.Add(this.ultraLabel26);
            this.gbDetail.Controls.Add(this.lbState);
            this.gbDetail.Controls.Add(this.ultraLabel28);
            this.gbDetail.Controls.Add(this.ultraLabel25);
            this.gbDetail.Controls.Add(this.nePageCount);
            this.gbDetail.Controls.Add(this.ultraLabel21);
            this.gbDetail.Controls.Add(this.ultraLabel22);
            this.gbDetail.Controls.Add(this.ultraLabel23);
            this.gbDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance2.FontData.BoldAsString = "True";
            this.gbDetail.HeaderAppearance = appearance2;
            this.gbDetail.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOutsideBorder;
            this.gbDetail.Location = new System.Drawing.Point(0, 0);
            this.gbDetail.Name = "gbDetail";
            this.gbDetail.Size = new System.Drawing.Size(607, 291);
            this.gbDetail.TabIndex = 12;
            this.gbDetail.Text = "Detail přiloženého souboru";
            // 
            // poznamkaTxt
            // 
            this.poznamkaTxt.Location = new System.Drawing.Point(404, 174);
            this.poznamkaTxt.Name = "poznamkaTxt";
            this.poznamkaTxt.Size = new System.Drawing.Size(194, 21);
            this.poznamkaTxt.TabIndex = 57;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(337, 178);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(61, 14);
            this.ultraLabel4.TabIndex = 56;
            this.ultraLabel4.Text = "Poznámka:";
            // 
            // btnPrintUctenka
            // 
            this.btnPrintUctenka.Enabled = false;
            this.btnPrintUctenka.Location = new System.Drawing.Point(284, 251);
            this.btnPrintUctenka.Name = "btnPrintUctenka";
            this.btnPrintUctenka.Size = new System.Drawing.Size(100, 23);
            this.btnPrintUctenka.TabIndex = 55;
            this.btnPrintUctenka.Text = "Tisknout účtenku";
            this.btnPrintUctenka.Click += new System.EventHandler(this.BtnPrintUctenka_Click);
            // 
            // konverzeProCombo
            // 
            this.konverzeProCombo.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.konverzeProCombo.DisplayMember = "";
            this.konverzeProCombo.Location = new System.Drawing.Point(114, 174);
            this.konverzeProCombo.Name = "konverzeProCombo";
            this.konverzeProCombo.Size = new System.Drawing.Size(216, 21);
            this.konverzeProCombo.TabIndex = 54;
            // 
            // konverzeProLbl
            // 
            this.konverzeProLbl.AutoSize = true;
            this.konverzeProLbl.Location = new System.Drawing.Point(15, 178);
            this.konverzeProLbl.Name = "konverzeProLbl";
            this.konverzeProLbl.Size = new System.Drawing.Size(75, 14);
            this.konverzeProLbl.TabIndex = 53;
            this.konverzeProLbl.Text = "Konverze pro:";
            // 
            // cbSheetCount
            // 
            this.cbSheetCount.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DataValue = 1;
            valueListItem1.DisplayText = "1";
            valueListItem2.DataValue = 2;
            valueListItem2.DisplayText = "2";
            valueListItem3.DataValue = 3;
            valueListItem3.DisplayText = "3";
            valueListItem4.DataValue = 4;
            valueListItem4.DisplayText = "4";
            valueListItem5.DataValue = 5;
            valueListItem5.DisplayText = "5";
            valueListItem6.DataValue = 6;
            valueListItem6.DisplayText = "6";
            valueListItem7.DataValue = 7;
            valueListItem7.DisplayText = "7";
            valueListItem8.DataValue = 8;
            valueListItem8.DisplayText = "8";
            valueListItem9.DataValue = 9;
            valueListItem9.DisplayText = "9";
            valueListItem10.DataValue = 10;
            valueListItem10.DisplayText = "10";
            this.cbSheetCount.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10});
            this.cbSheetCount.Location = new System.Drawing.Point(433, 55);
            this.cbSheetCount.Name = "cbSheetCount";
            this.cbSheetCount.Size = new System.Drawing.Size(78, 21);
            this.cbSheetCount.TabIndex = 3;
            this.cbSheetCount.ValueChanged += new System.EventHandler(this.FieldChanged);
            // 
            // cbPageCount
            // 
            this.cbPageCount.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem11.DataValue = 1;
            valueListItem11.DisplayText = "1";
            valueListItem12.DataValue = 2;
            valueListItem12.DisplayText = "2";
            valueListItem13.DataValue = 3;
            valueListItem13.DisplayText = "3";
            valueListItem14.DataValue = 4;
            valueListItem14.DisplayText = "4";
            valueListItem15.DataValue = 5;
            valueListItem15.DisplayText = "5";
            valueListItem16.DataValue = 6;
            valueListItem16.DisplayText = "6";
            valueListItem17.DataValue = 7;
            valueListItem17.DisplayText = "7";
            valueListItem18.DataValue = 8;
            valueListItem18.DisplayText = "8";
            valueListItem19.DataValue = 9;
            valueListItem19.DisplayText = "9";
            valueListItem20.DataValue = 10;
            valueListItem20.DisplayText = "10";
            this.cbPageCount.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem11,
            valueListItem12,
            valueListItem13,
            valueListItem14,
            valueListItem15,
            valueListItem16,
            valueListItem17,
            valueListItem18,
            valueListItem19,
            valueListItem20});
            this.cbPageCount.Location = new System.Drawing.Point(433, 28);
            this.cbPageCount.Name = "cbPageCount";
            this.cbPageCount.Size = new System.Drawing.Size(78, 21);
            this.cbPageCount.TabIndex = 1;
            this.cbPageCount.ValueChanged += new System.EventHandler(this.FieldChanged);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(337, 113);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(90, 14);
            this.ultraLabel1.TabIndex = 52;
            this.ultraLabel1.Text = "Datum konverze:";
            // 
            // cbDatumDolozky
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.cbDatumDolozky.Appearance = appearance3;
            this.cbDatumDolozky.BackColor = System.Drawing.Color.Transparent;
            this.cbDatumDolozky.DateButtons.Add(dateButton1);
            this.cbDatumDolozky.Location = new System.Drawing.Point(433, 109);
            this.cbDatumDolozky.Name = "cbDatumDolozky";
            this.cbDatumDolozky.NonAutoSizeHeight = 21;
            this.cbDatumDolozky.Size = new System.Drawing.Size(165, 21);
            this.cbDatumDolozky.TabIndex = 6;
            this.cbDatumDolozky.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(523, 233);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(75, 23);
            this.btnTest.TabIndex = 49;
            this.btnTest.Text = "Podpis";
            this.btnTest.Visible = false;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // cbEvidenceDatumSepsani
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.cbEvidenceDatumSepsani.Appearance = appearance4;
            this.cbEvidenceDatumSepsani.BackColor = System.Drawing.Color.Transparent;
            this.cbEvidenceDatumSepsani.DateButtons.Add(dateButton2);
            this.cbEvidenceDatumSepsani.Location = new System.Drawing.Point(433, 82);
            this.cbEvidenceDatumSepsani.Name = "cbEvidenceDatumSepsani";
            this.cbEvidenceDatumSepsani.NonAutoSizeHeight = 21;
            this.cbEvidenceDatumSepsani.Size = new System.Drawing.Size(165, 21);
            this.cbEvidenceDatumSepsani.TabIndex = 5;
            this.cbEvidenceDatumSepsani.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.cbEvidenceDatumSepsani.Value = "";
            this.cbEvidenceDatumSepsani.AfterCloseUp += new System.EventHandler(this.FieldChanged);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(337, 86);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(83, 14);
            this.ultraLabel3.TabIndex = 47;
            this.ultraLabel3.Text = "Datum sepsání:";
            // 
            // tbEvidenceOznaceniVstupu
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.tbEvidenceOznaceniVstupu.Appearance = appearance5;
            this.tbEvidenceOznaceniVstupu.BackColor = System.Drawing.Color.Transparent;
            this.tbEvidenceOznaceniVstupu.Location = new System.Drawing.Point(114, 109);
            this.tbEvidenceOznaceniVstupu.Name = "tbEvidenceOznaceniVstupu";
            this.tbEvidenceOznaceniVstupu.Size = new System.Drawing.Size(216, 21);
            this.tbEvidenceOznaceniVstupu.TabIndex = 46;
            this.tbEvidenceOznaceniVstupu.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.tbEvidenceOznaceniVstupu.ValueChanged += new System.EventHandler(this.FieldChanged);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(15, 113);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(92, 14);
            this.ultraLabel2.TabIndex = 45;
            this.ultraLabel2.Text = "Označení vstupu:";
            // 
            // tbAnotherMark
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.tbAnotherMark.Appearance = appearance6;
            this.tbAnotherMark.BackColor = System.Drawing.Color.Transparent;
            this.tbAnotherMark.Location = new System.Drawing.Point(337, 140);
            this.tbAnotherMark.Name = "tbAnotherMark";
            this.tbAnotherMark.Size = new System.Drawing.Size(261, 21);
            this.tbAnotherMark.TabIndex = 8;
            this.tbAnotherMark.Visible = false;
            this.tbAnotherMark.ValueChanged += new System.EventHandler(this.FieldChanged);
            // 
            // btnView
            // 
            this.btnView.Enabled = false;
            this.btnView.Location = new System.Drawing.Point(186, 251);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(92, 23);
            this.btnView.TabIndex = 43;
            this.btnView.Text = "Náhled účtenky";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // btnPdf
            // 
            this.btnPdf.Enabled = false;
            this.btnPdf.Location = new System.Drawing.Point(15, 251);
            this.btnPdf.Name = "btnPdf";
            this.btnPdf.Size = new System.Drawing.Size(165, 23);
            this.btnPdf.TabIndex = 9;
            this.btnPdf.Text = "Zobrazit konvertovaný soubor";
            this.btnPdf.Click += new System.EventHandler(this.btnPDF_Click);
            // 
            // cbProtectiveMarks
            // 
            this.cbProtectiveMarks.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            this.cbProtectiveMarks.CheckedListSettings.CheckBoxStyle = Infragistics.Win.CheckStyle.CheckBox;
            this.cbProtectiveMarks.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
            this.cbProtectiveMarks.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
            this.cbProtectiveMarks.DropDownResizeHandleStyle = Infragistics.Win.DropDownResizeHandleStyle.DiagonalResize;
            valueListItem21.DataValue = "ValueListItem1";
            valueListItem21.DisplayText = "Plastický text";
            valueListItem22.DataValue = "ValueListItem0";
            valueListItem22.DisplayText = "Vodoznak";
            valueListItem23.DataValue = "ValueListItem2";
            valueListItem23.DisplayText = "Reliéfní tisk";
            valueListItem24.DataValue = "ValueListItem3";
            valueListItem24.DisplayText = "Embossing";
            valueListItem25.DataValue = "ValueListItem4";
            valueListItem25.DisplayText = "Suchá pečeť";
            valueListItem26.DataValue = "ValueListItem5";
            valueListItem26.DisplayText = "Reliéfní ražba";
            valueListItem27.DataValue = "ValueListItem6";
            valueListItem27.DisplayText = "Optický variabilní prvek";
            valueListItem28.DataValue = "Another";
            valueListItem28.DisplayText = "Jiné";
            this.cbProtectiveMarks.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem21,
            valueListItem22,
            valueListItem23,
            valueListItem24,
            valueListItem25,
            valueListItem26,
            valueListItem27,
            valueListItem28});
            this.cbProtectiveMarks.Location = new System.Drawing.Point(114, 140);
            this.cbProtectiveMarks.Name = "cbProtectiveMarks";
            this.cbProtectiveMarks.Size = new System.Drawing.Size(216, 21);
            this.cbProtectiveMarks.TabIndex = 7;
            this.cbProtectiveMarks.AfterCloseUp += new System.EventHandler(this.cbProtectiveMarks_AfterCloseUp);
            // 
            // lbProtectiveMarks
            // 
            this.lbProtectiveMarks.AutoSize = true;
            this.lbProtectiveMarks.Location = new System.Drawing.Point(15, 144);
            this.lbProtectiveMarks.Name = "lbProtectiveMarks";
            this.lbProtectiveMarks.Size = new System.Drawing.Size(87, 14);
            this.lbProtectiveMarks.TabIndex = 38;
            this.lbProtectiveMarks.Text = "Ochranné prvky:";
            // 
            // btnGetSignedFile
            // 
            this.btnGetSignedFile.Enabled = false;
            this.btnGetSignedFile.Location = new System.Drawing.Point(445, 262);
            this.btnGetSignedFile.Name = "btnGetSignedFile";
            this.btnGetSignedFile.Size = new System.Drawing.Size(75, 23);
            this.btnGetSignedFile.TabIndex = 37;
            this.btnGetSignedFile.Text = "Uložit";
            this.btnGetSignedFile.Visible = false;
            this.btnGetSignedFile.Click += new System.EventHandler(this.btnPDF_Click);
            // 
            // lbNumber
            // 
            this.lbNumber.Location = new System.Drawing.Point(114, 55);
            this.lbNumber.Name = "lbNumber";
            this.lbNumber.ReadOnly = true;
            this.lbNumber.Size = new System.Drawing.Size(216, 21);
            this.lbNumber.TabIndex = 36;
            this.lbNumber.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // lbFileName
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.lbFileName.Appearance = appearance7;
            this.lbFileName.BackColor = System.Drawing.Color.Transparent;
            this.lbFileName.Enabled = false;
            this.lbFileName.Location = new System.Drawing.Point(114, 28);
            this.lbFileName.Name = "lbFileName";
            this.lbFileName.ReadOnly = true;
            this.lbFileName.Size = new System.Drawing.Size(216, 21);
            this.lbFileName.TabIndex = 35;
            // 
            // lbGUID
            // 
            this.lbGUID.Location = new System.Drawing.Point(114, 82);
            this.lbGUID.Name = "lbGUID";
            this.lbGUID.ReadOnly = true;
            this.lbGUID.Size = new System.Drawing.Size(216, 21);
            this.lbGUID.TabIndex = 34;
            this.lbGUID.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // btnPrint
            // 
            this.btnPrint.Enabled = false;
            this.btnPrint.Location = new System.Drawing.Point(526, 262);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 23;
            this.btnPrint.Text = "Tisk";
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // neSheetCount
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.neSheetCount.Appearance = appearance8;
            this.neSheetCount.BackColor = System.Drawing.Color.Transparent;
            this.neSheetCount.Location = new System.Drawing.Point(526, 55);
            this.neSheetCount.Name = "neSheetCount";
            this.neSheetCount.Nullable = true;
            this.neSheetCount.Size = new System.Drawing.Size(72, 21);
            this.neSheetCount.TabIndex = 4;
            this.neSheetCount.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.neSheetCount.ValueChanged += new System.EventHandler(this.SheetCountChanged);
            // 
            // ultraLabel26
            // 
            this.ultraLabel26.AutoSize = true;
            this.ultraLabel26.Location = new System.Drawing.Point(15, 32);
            this.ultraLabel26.Name = "ultraLabel26";
            this.ultraLabel26.Size = new System.Drawing.Size(83, 14);
            this.ultraLabel26.TabIndex = 26;
            this.ultraLabel26.Text = "Název souboru:";
            // 
            // lbState
            // 
            this.lbState.Location = new System.Drawing.Point(114, 204);
            this.lbState.Name = "lbState";
            this.lbState.Size = new System.Drawing.Size(474, 41);
            this.lbState.TabIndex = 25;
            // 
            // ultraLabel28
            // 
            this.ultraLabel28.Location = new System.Drawing.Point(337, 59);
            this.ultraLabel28.Name = "ultraLabel28";
            this.ultraLabel28.Size = new System.Drawing.Size(65, 17);
            this.ultraLabel28.TabIndex = 30;
            this.ultraLabel28.Text = "Počet listů:";
            // 
            // ultraLabel25
            // 
            this.ultraLabel25.AutoSize = true;
            this.ultraLabel25.Location = new System.Drawing.Point(15, 210);
            this.ultraLabel25.Name = "ultraLabel25";
            this.ultraLabel25.Size = new System.Drawing.Size(30, 14);
            this.ultraLabel25.TabIndex = 24;
            this.ultraLabel25.Text = "Stav:";
            // 
            // nePageCount
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.nePageCount.Appearance = appearance9;
            this.nePageCount.BackColor = System.Drawing.Color.Transparent;
            this.nePageCount.Location = new System.Drawing.Point(526, 28);
            this.nePageCount.Name = "nePageCount";
            this.nePageCount.Nullable = true;
            this.nePageCount.Size = new System.Drawing.Size(72, 21);
            this.nePageCount.TabIndex = 2;
            this.nePageCount.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.nePageCount.ValueChanged += new System.EventHandler(this.PageCountChanged);
            // 
            // ultraLabel21
            // 
            this.ultraLabel21.AutoSize = true;
            this.ultraLabel21.Location = new System.Drawing.Point(15, 86);
            this.ultraLabel21.Name = "ultraLabel21";
            this.ultraLabel21.Size = new System.Drawing.Size(36, 14);
            this.ultraLabel21.TabIndex = 1;
            this.ultraLabel21.Text = "GUID:";
            // 
            // ultraLabel22
            // 
            this.ultraLabel22.AutoSize = true;
            this.ultraLabel22.Location = new System.Drawing.Point(15, 62);
            this.ultraLabel22.Name = "ultraLabel22";
            this.ultraLabel22.Size = new System.Drawing.Size(82, 14);
            this.ultraLabel22.TabIndex = 2;
            this.ultraLabel22.Text = "Pořadové číslo:";
            // 
            // ultraLabel23
            // 
            this.ultraLabel23.AutoSize = true;
            this.ultraLabel23.Location = new System.Drawing.Point(337, 32);
            this.ultraLabel23.Name = "ultraLabel23";
            this.ultraLabel23.Size = new System.Drawing.Size(64, 14);
            this.ultraLabel23.TabIndex = 3;
            this.ultraLabel23.Text = "Počet stran:";
            // 
            // FileDetailCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbDetail);
            this.Name = "FileDetailCtrl";
            this.Size = new System.Drawing.Size(607, 291);
            ((System.ComponentModel.ISupportInitialize)(this.gbDetail)).EndInit();
            this.gbDetail.ResumeLayout(false);
            this.gbDetail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.poznamkaTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.konverzeProCombo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSheetCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPageCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDatumDolozky)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEvidenceDatumSepsani)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEvidenceOznaceniVstupu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAnotherMark)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProtectiveMarks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbFileName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbGUID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.neSheetCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nePageCount)).EndInit();
            this.ResumeLayout(false);

        }

        private Infragistics.Win.Misc.UltraGroupBox gbDetail;
        private Infragistics.Win.Misc.UltraButton btnTest;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cbEvidenceDatumSepsani;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbEvidenceOznaceniVstupu;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAnotherMark;
        private Infragistics.Win.Misc.UltraButton btnView;
        private Infragistics.Win.Misc.UltraButton btnPdf;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbProtectiveMarks;
        private Infragistics.Win.Misc.UltraLabel lbProtectiveMarks;
        private Infragistics.Win.Misc.UltraButton btnGetSignedFile;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor lbNumber;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor lbFileName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor lbGUID;
        private Infragistics.Win.Misc.UltraButton btnPrint;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor neSheetCount;
        private Infragistics.Win.Misc.UltraLabel ultraLabel26;
        private Infragistics.Win.Misc.UltraLabel lbState;
        private Infragistics.Win.Misc.UltraLabel ultraLabel28;
        private Infragistics.Win.Misc.UltraLabel ultraLabel25;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor nePageCount;
        private Infragistics.Win.Misc.UltraLabel ultraLabel21;
        private Infragistics.Win.Misc.UltraLabel ultraLabel22;
        private Infragistics.Win.Misc.UltraLabel ultraLabel23;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cbDatumDolozky;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbPageCount;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbSheetCount;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor konverzeProCombo;
        private Infragistics.Win.Misc.UltraLabel konverzeProLbl;
        private Infragistics.Win.Misc.UltraButton btnPrintUctenka;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor poznamkaTxt;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
    }
}
