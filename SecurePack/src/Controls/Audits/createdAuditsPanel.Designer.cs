using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace SecurePack.Controls.Audits {
    partial class CreatedAuditsPanel {
        /// <summary>
        /// Vyžaduje se proměnná návrháře.
        /// </summary>
        private IContainer components;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource dsCreatedAudits;
        private ContextMenuStrip cmsCreatedAudit;
        private ToolStripMenuItem tsmiSaveAllFiles;
        private ToolStripMenuItem tsmiSaveChosenFile;
        private ToolStripMenuItem tsmiEditAuditUsers;
        private ToolStripMenuItem tsmiAddAuditFiles;
        private ContextMenuStrip cmsAuditFile;
        private ToolStripMenuItem tsmiRemoveAuditFile;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tsmiSendAuditEmail;
        private ToolStripMenuItem tsmiOpenFile;
        private ToolStripMenuItem tsmiSaveFile;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem tsmiDeleteAudit;

        /// <summary>
        /// Uvolněte všechny používané prostředky.
        /// </summary>
        /// <param name="disposing">hodnota true, když by se měl spravovaný prostředek odstranit; jinak false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kód vygenerovaný pomocí Návrháře komponent

        /// <summary>
        /// Metoda vyžadovaná pro podporu návrháře - neupravovat
        /// obsah této metody v editoru kódu.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand AuditInfoBand = new Infragistics.Win.UltraWinGrid.UltraGridBand("AuditInfo", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn AuditTitleColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Title");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ColCreationDate = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreationDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ColCreationDate1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NumberOfFiles");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ColCreatorFullName = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatorFullName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ColAuditAssignee = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AuditAssignees");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ColSignCheck = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SignCheck", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ColLastSigningDate = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LastSigningDate", 1);
            Infragistics.Win.UltraWinGrid.UltraGridBand AssigneeBand = new Infragistics.Win.UltraWinGrid.UltraGridBand("AuditAssignees", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ColFullName_Assignee = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FullName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ColEmail_Assignee = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Email");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ColSignaturesSummary = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SignaturesSummary");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ColAuditFiles = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AuditFiles");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ColSignCheck1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SignCheck", 0);
            Infragistics.Win.UltraWinGrid.UltraGridBand AuditFilesBand = new Infragistics.Win.UltraWinGrid.UltraGridBand("AuditFiles", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn FileName_ColAuditFile = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FileName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ColSigningDate_AuditFile = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SigningDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ColSignCheck2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SignCheck", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ColNoteInserted = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NoteInserted", 1);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreatedAuditsPanel));
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataBand ColAuditAssignee1 = new Infragistics.Win.UltraWinDataSource.UltraDataBand("AuditAssignees");
            Infragistics.Win.UltraWinDataSource.UltraDataBand ColAuditFiles1 = new Infragistics.Win.UltraWinDataSource.UltraDataBand("AuditFiles");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn FileName_ColAuditFile1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("FileName");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ColSigningDate_AuditFile1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("SigningDate");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ColFullName_Assignee1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("FullName");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ColEmail_Assignee1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Email");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ColSignaturesSummary1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("SignaturesSummary");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn AuditTitleColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Title");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ColCreationDate2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("CreationDate");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ColCreationDate3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("NumberOfFiles");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ColCreatorFullName1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("CreatorFullName");
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsCreatedAudits = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.cmsCreatedAudit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiDeleteAudit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSaveAllFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSaveChosenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiEditAuditUsers = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAddAuditFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSendAuditEmail = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsAuditFile = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiOpenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSaveFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiRemoveAuditFile = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCreatedAudits)).BeginInit();
            this.cmsCreatedAudit.SuspendLayout();
            this.cmsAuditFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraGrid1
            // 
            this.ultraGrid1.DataSource = this.dsCreatedAudits;
            appearance.BackColor = System.Drawing.Color.White;
            appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(27)))), ((int)(((byte)(85)))));
            this.ultraGrid1.DisplayLayout.AddNewBox.Appearance = appearance;
            this.ultraGrid1.DisplayLayout.AddNewBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(27)))), ((int)(((byte)(85)))));
            appearance1.ImageBackgroundAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance1.ImageBackgroundStretchMargins = new Infragistics.Win.ImageBackgroundStretchMargins(6, 3, 6, 3);
            appearance1.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.ultraGrid1.DisplayLayout.AddNewBox.ButtonAppearance = appearance1;
            this.ultraGrid1.DisplayLayout.AddNewBox.ButtonConnectorColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(27)))), ((int)(((byte)(85)))));
            this.ultraGrid1.DisplayLayout.AddNewBox.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            appearance2.BackColor = System.Drawing.Color.White;
            this.ultraGrid1.DisplayLayout.Appearance = appearance2;
            this.ultraGrid1.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            AuditTitleColumn.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            AuditTitleColumn.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            AuditTitleColumn.Header.Caption = "Název";
            AuditTitleColumn.Header.VisiblePosition = 2;
            AuditTitleColumn.Width = 193;
            ColCreationDate.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ColCreationDate.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ColCreationDate.Header.Caption = "Vytvořeno";
            ColCreationDate.Header.VisiblePosition = 3;
            ColCreationDate.MaskInput = "{LOC}dd/mm/yyyy hh:mm:ss";
            ColCreationDate.Width = 128;
            ColCreationDate1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ColCreationDate1.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ColCreationDate1.Header.Caption = "Počet souborů";
            ColCreationDate1.Header.VisiblePosition = 4;
            ColCreationDate1.Width = 94;
            ColCreatorFullName.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ColCreatorFullName.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ColCreatorFullName.Header.Caption = "Zadavatel";
            ColCreatorFullName.Header.VisiblePosition = 1;
            ColCreatorFullName.Width = 59;
            ColAuditAssignee.Header.VisiblePosition = 6;
            ColSignCheck.DataType = typeof(System.Drawing.Bitmap);
            ColSignCheck.Header.Caption = "";
            ColSignCheck.Header.VisiblePosition = 0;
            ColSignCheck.MaxWidth = 20;
            ColSignCheck.MinWidth = 20;
            ColSignCheck.Width = 20;
            ColLastSigningDate.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ColLastSigningDate.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ColLastSigningDate.DataType = typeof(System.DateTime);
            ColLastSigningDate.Header.Caption = "Poslední podepsání";
            ColLastSigningDate.Header.VisiblePosition = 5;
            ColLastSigningDate.MaskInput = "{LOC}dd/mm/yyyy hh:mm:ss";
            ColLastSigningDate.Width = 85;
            AuditInfoBand.Columns.AddRange(new object[] {
            AuditTitleColumn,
            ColCreationDate,
            ColCreationDate1,
            ColCreatorFullName,
            ColAuditAssignee,
            ColSignCheck,
            ColLastSigningDate});
            AuditInfoBand.Header.Caption = "Informace o dokumentech k podpisu";
            ColFullName_Assignee.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ColFullName_Assignee.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ColFullName_Assignee.Header.Caption = "Jméno";
            ColFullName_Assignee.Header.VisiblePosition = 1;
            ColFullName_Assignee.Width = 256;
            ColEmail_Assignee.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ColEmail_Assignee.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ColEmail_Assignee.Header.Caption = "e-mail";
            ColEmail_Assignee.Header.VisiblePosition = 2;
            ColEmail_Assignee.Width = 181;
            ColSignaturesSummary.Header.Caption = "Přehled";
            ColSignaturesSummary.Header.VisiblePosition = 3;
            ColSignaturesSummary.Width = 103;
            ColAuditFiles.Header.VisiblePosition = 4;
            ColSignCheck1.DataType = typeof(System.Drawing.Bitmap);
            ColSignCheck1.Header.Caption = "";
            ColSignCheck1.Header.VisiblePosition = 0;
            ColSignCheck1.MaxWidth = 20;
            ColSignCheck1.MinWidth = 20;
            ColSignCheck1.Width = 20;
            AssigneeBand.Columns.AddRange(new object[] {
            ColFullName_Assignee,
            ColEmail_Assignee,
            ColSignaturesSummary,
            ColAuditFiles,
            ColSignCheck1});
            AssigneeBand.Header.Caption = "Přiřazení k dokumentům k podpisu";
            FileName_ColAuditFile.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            FileName_ColAuditFile.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            FileName_ColAuditFile.Header.Caption = "Jméno";
            FileName_ColAuditFile.Header.VisiblePosition = 1;
            FileName_ColAuditFile.Width = 409;
            ColSigningDate_AuditFile.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ColSigningDate_AuditFile.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ColSigningDate_AuditFile.Header.Caption = "Datum podepsání";
            ColSigningDate_AuditFile.Header.VisiblePosition = 2;
            ColSigningDate_AuditFile.MaskInput = "{LOC}dd/mm/yyyy hh:mm:ss";
            ColSigningDate_AuditFile.Width = 92;
            ColSignCheck2.DataType = typeof(System.Drawing.Bitmap);
            ColSignCheck2.Header.Caption = "";
            ColSignCheck2.Header.VisiblePosition = 0;
            ColSignCheck2.MaxWidth = 20;
            ColSignCheck2.MinWidth = 20;
            ColSignCheck2.Width = 20;
            ColNoteInserted.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ColNoteInserted.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ColNoteInserted.DataType = typeof(System.Drawing.Bitmap);
            ColNoteInserted.Header.Caption = "";
            ColNoteInserted.Header.VisiblePosition = 3;
            ColNoteInserted.MaxWidth = 20;
            ColNoteInserted.MinWidth = 20;
            ColNoteInserted.Width = 20;
            AuditFilesBand.Columns.AddRange(new object[] {
            FileName_ColAuditFile,
            ColSigningDate_AuditFile,
            ColSignCheck2,
            ColNoteInserted});
            this.ultraGrid1.DisplayLayout.BandsSerializer.Add(AuditInfoBand);
            this.ultraGrid1.DisplayLayout.BandsSerializer.Add(AssigneeBand);
            this.ultraGrid1.DisplayLayout.BandsSerializer.Add(AuditFilesBand);
            this.ultraGrid1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(27)))), ((int)(((byte)(85)))));
            appearance3.FontData.Name = "Trebuchet MS";
            appearance3.FontData.SizeInPoints = 9F;
            appearance3.ForeColor = System.Drawing.Color.White;
            appearance3.TextHAlignAsString = "Right";
            this.ultraGrid1.DisplayLayout.CaptionAppearance = appearance3;
            this.ultraGrid1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.FixedHeaderOffImage = ((System.Drawing.Image)(resources.GetObject("ultraGrid1.DisplayLayout.FixedHeaderOffImage")));
            this.ultraGrid1.DisplayLayout.FixedHeaderOnImage = ((System.Drawing.Image)(resources.GetObject("ultraGrid1.DisplayLayout.FixedHeaderOnImage")));
            this.ultraGrid1.DisplayLayout.FixedRowOffImage = ((System.Drawing.Image)(resources.GetObject("ultraGrid1.DisplayLayout.FixedRowOffImage")));
            this.ultraGrid1.DisplayLayout.FixedRowOnImage = ((System.Drawing.Image)(resources.GetObject("ultraGrid1.DisplayLayout.FixedRowOnImage")));
            appearance4.FontData.BoldAsString = "True";
            appearance4.FontData.Name = "Trebuchet MS";
            appearance4.FontData.SizeInPoints = 10F;
            appearance4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(127)))), ((int)(((byte)(177)))));
            appearance4.ImageBackgroundStretchMargins = new Infragistics.Win.ImageBackgroundStretchMargins(0, 2, 0, 3);
            appearance4.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.ultraGrid1.DisplayLayout.GroupByBox.Appearance = appearance4;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGrid1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance5;
            this.ultraGrid1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid1.DisplayLayout.GroupByBox.ButtonBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            appearance6.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance6.BackColor2 = System.Drawing.SystemColors.Control;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGrid1.DisplayLayout.GroupByBox.PromptAppearance = appearance6;
            this.ultraGrid1.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid1.DisplayLayout.MaxRowScrollRegions = 1;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGrid1.DisplayLayout.Override.ActiveCellAppearance = appearance7;
            appearance8.BackColor = System.Drawing.SystemColors.Highlight;
            appearance8.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGrid1.DisplayLayout.Override.ActiveRowAppearance = appearance8;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleHeader = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraGrid1.DisplayLayout.Override.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.ultraGrid1.DisplayLayout.Override.CardAreaAppearance = appearance9;
            appearance10.BorderColor = System.Drawing.Color.Transparent;
            appearance10.FontData.Name = "Verdana";
            this.ultraGrid1.DisplayLayout.Override.CellAppearance = appearance10;
            appearance11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(27)))), ((int)(((byte)(85)))));
            appearance11.ImageBackgroundStretchMargins = new Infragistics.Win.ImageBackgroundStretchMargins(6, 3, 6, 3);
            appearance11.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.ultraGrid1.DisplayLayout.Override.CellButtonAppearance = appearance11;
            this.ultraGrid1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraGrid1.DisplayLayout.Override.CellPadding = 0;
            appearance12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(248)))), ((int)(((byte)(251)))));
            this.ultraGrid1.DisplayLayout.Override.FilterCellAppearance = appearance12;
            appearance13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(27)))), ((int)(((byte)(85)))));
            appearance13.ImageBackgroundStretchMargins = new Infragistics.Win.ImageBackgroundStretchMargins(6, 3, 6, 3);
            this.ultraGrid1.DisplayLayout.Override.FilterClearButtonAppearance = appearance13;
            appearance14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            appearance14.BackColorAlpha = Infragistics.Win.Alpha.Opaque;
            this.ultraGrid1.DisplayLayout.Override.FilterRowPromptAppearance = appearance14;
            appearance15.BackColor = System.Drawing.SystemColors.Control;
            appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance15.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance15.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid1.DisplayLayout.Override.GroupByRowAppearance = appearance15;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance16.FontData.BoldAsString = "True";
            appearance16.FontData.Name = "Trebuchet MS";
            appearance16.FontData.SizeInPoints = 10F;
            appearance16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            appearance16.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            appearance16.TextHAlignAsString = "Left";
            appearance16.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.ultraGrid1.DisplayLayout.Override.HeaderAppearance = appearance16;
            this.ultraGrid1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance17.BorderColor = System.Drawing.Color.Transparent;
            this.ultraGrid1.DisplayLayout.Override.RowAppearance = appearance17;
            appearance18.BackColor = System.Drawing.Color.White;
            this.ultraGrid1.DisplayLayout.Override.RowSelectorAppearance = appearance18;
            this.ultraGrid1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance19.BorderColor = System.Drawing.Color.Transparent;
            appearance19.ForeColor = System.Drawing.Color.Black;
            this.ultraGrid1.DisplayLayout.Override.SelectedCellAppearance = appearance19;
            appearance20.BorderColor = System.Drawing.Color.Transparent;
            appearance20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(27)))), ((int)(((byte)(85)))));
            appearance20.ImageBackgroundStretchMargins = new Infragistics.Win.ImageBackgroundStretchMargins(1, 1, 1, 4);
            appearance20.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.ultraGrid1.DisplayLayout.Override.SelectedRowAppearance = appearance20;
            this.ultraGrid1.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid1.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid1.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            appearance21.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGrid1.DisplayLayout.Override.TemplateAddRowAppearance = appearance21;
            appearance22.ImageBackgroundStretchMargins = new Infragistics.Win.ImageBackgroundStretchMargins(2, 4, 2, 4);
            appearance22.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            scrollBarLook1.Appearance = appearance22;
            appearance23.ImageBackgroundStretchMargins = new Infragistics.Win.ImageBackgroundStretchMargins(3, 2, 3, 2);
            scrollBarLook1.AppearanceHorizontal = appearance23;
            appearance24.ImageBackgroundStretchMargins = new Infragistics.Win.ImageBackgroundStretchMargins(2, 3, 2, 3);
            appearance24.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            scrollBarLook1.AppearanceVertical = appearance24;
            appearance25.ImageBackgroundStretchMargins = new Infragistics.Win.ImageBackgroundStretchMargins(0, 2, 0, 1);
            scrollBarLook1.TrackAppearanceHorizontal = appearance25;
            appearance26.ImageBackgroundStretchMargins = new Infragistics.Win.ImageBackgroundStretchMargins(2, 0, 1, 0);
            appearance26.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            scrollBarLook1.TrackAppearanceVertical = appearance26;
            this.ultraGrid1.DisplayLayout.ScrollBarLook = scrollBarLook1;
            this.ultraGrid1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGrid1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ultraGrid1.Location = new System.Drawing.Point(0, 0);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new System.Drawing.Size(600, 204);
            this.ultraGrid1.TabIndex = 0;
            this.ultraGrid1.Text = "Grid Caption Area";
            this.ultraGrid1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ultraGrid1_InitializeRow);
            this.ultraGrid1.AfterRowActivate += new System.EventHandler(this.ultraGrid1_AfterRowActivate);
            this.ultraGrid1.AfterRowCollapsed += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ultraGrid1_AfterRowCollapsed);
            this.ultraGrid1.AfterRowExpanded += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ultraGrid1_AfterRowExpanded);
            this.ultraGrid1.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.ultraGrid1_ClickCell);
            this.ultraGrid1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ultraGrid1_MouseUp);
            // 
            // dsCreatedAudits
            // 
            FileName_ColAuditFile1.AllowDBNull = Infragistics.Win.DefaultableBoolean.False;
            FileName_ColAuditFile1.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ColSigningDate_AuditFile1.AllowDBNull = Infragistics.Win.DefaultableBoolean.True;
            ColSigningDate_AuditFile1.DataType = typeof(System.DateTime);
            ColSigningDate_AuditFile1.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ColAuditFiles1.Columns.AddRange(new object[] {
            FileName_ColAuditFile1,
            ColSigningDate_AuditFile1});
            ColAuditAssignee1.ChildBands.AddRange(new object[] {
            ColAuditFiles1});
            ColFullName_Assignee1.AllowDBNull = Infragistics.Win.DefaultableBoolean.False;
            ColFullName_Assignee1.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ColEmail_Assignee1.AllowDBNull = Infragistics.Win.DefaultableBoolean.True;
            ColEmail_Assignee1.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ColSignaturesSummary1.AllowDBNull = Infragistics.Win.DefaultableBoolean.False;
            ColSignaturesSummary1.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ColAuditAssignee1.Columns.AddRange(new object[] {
            ColFullName_Assignee1,
            ColEmail_Assignee1,
            ColSignaturesSummary1});
            this.dsCreatedAudits.Band.ChildBands.AddRange(new object[] {
            ColAuditAssignee1});
            AuditTitleColumn1.AllowDBNull = Infragistics.Win.DefaultableBoolean.False;
            AuditTitleColumn1.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ColCreationDate2.DataType = typeof(System.DateTime);
            ColCreationDate3.DataType = typeof(int);
            ColCreatorFullName1.AllowDBNull = Infragistics.Win.DefaultableBoolean.False;
            ColCreatorFullName1.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            this.dsCreatedAudits.Band.Columns.AddRange(new object[] {
            AuditTitleColumn1,
            ColCreationDate2,
            ColCreationDate3,
            ColCreatorFullName1});
            this.dsCreatedAudits.Band.Key = "AuditInfo";
            // 
            // cmsCreatedAudit
            // 
            this.cmsCreatedAudit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDeleteAudit,
            this.tsmiSaveAllFiles,
            this.tsmiSaveChosenFile,
            this.toolStripSeparator1,
            this.tsmiEditAuditUsers,
            this.tsmiAddAuditFiles,
            this.tsmiSendAuditEmail});
            this.cmsCreatedAudit.Name = "cmsAssignedFile";
            this.cmsCreatedAudit.Size = new System.Drawing.Size(214, 154);
            this.cmsCreatedAudit.Opening += new System.ComponentModel.CancelEventHandler(this.cmsCreatedAudit_Opening);
            this.cmsCreatedAudit.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsCreatedAudit_ItemClicked);
            // 
            // tsmiDeleteAudit
            // 
            this.tsmiDeleteAudit.AccessibleName = "DeleteAudit";
            this.tsmiDeleteAudit.Image = global::SecurePack.Properties.Resources.cross1;
            this.tsmiDeleteAudit.Name = "tsmiDeleteAudit";
            this.tsmiDeleteAudit.Size = new System.Drawing.Size(213, 24);
            this.tsmiDeleteAudit.Text = "Smazat vše";
            // 
            // tsmiSaveAllFiles
            // 
            this.tsmiSaveAllFiles.AccessibleName = "SaveAllFiles";
            this.tsmiSaveAllFiles.Image = global::SecurePack.Properties.Resources.Download_icon_16;
            this.tsmiSaveAllFiles.Name = "tsmiSaveAllFiles";
            this.tsmiSaveAllFiles.Size = new System.Drawing.Size(213, 24);
            this.tsmiSaveAllFiles.Text = "Uložit soubory";
            // 
            // tsmiSaveChosenFile
            // 
            this.tsmiSaveChosenFile.AccessibleName = "SaveChosenFile";
            this.tsmiSaveChosenFile.Image = global::SecurePack.Properties.Resources.document_arrow_down_icon_16;
            this.tsmiSaveChosenFile.Name = "tsmiSaveChosenFile";
            this.tsmiSaveChosenFile.Size = new System.Drawing.Size(213, 24);
            this.tsmiSaveChosenFile.Text = "Uložit vybraný soubor";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(210, 6);
            // 
            // tsmiEditAuditUsers
            // 
            this.tsmiEditAuditUsers.AccessibleName = "EditAuditUsers";
            this.tsmiEditAuditUsers.Image = global::SecurePack.Properties.Resources.UserEdit16;
            this.tsmiEditAuditUsers.Name = "tsmiEditAuditUsers";
            this.tsmiEditAuditUsers.Size = new System.Drawing.Size(213, 24);
            this.tsmiEditAuditUsers.Text = "Změnit uživatele";
            // 
            // tsmiAddAuditFiles
            // 
            this.tsmiAddAuditFiles.AccessibleName = "AddAuditFiles";
            this.tsmiAddAuditFiles.Image = global::SecurePack.Properties.Resources.Document_Add_icon16;
            this.tsmiAddAuditFiles.Name = "tsmiAddAuditFiles";
            this.tsmiAddAuditFiles.Size = new System.Drawing.Size(213, 24);
            this.tsmiAddAuditFiles.Text = "Přidat soubory";
            // 
            // tsmiSendAuditEmail
            // 
            this.tsmiSendAuditEmail.AccessibleName = "SendAuditEmail";
            this.tsmiSendAuditEmail.Image = global::SecurePack.Properties.Resources.Send_icon_16;
            this.tsmiSendAuditEmail.Name = "tsmiSendAuditEmail";
            this.tsmiSendAuditEmail.Size = new System.Drawing.Size(213, 24);
            this.tsmiSendAuditEmail.Text = "Poslat email";
            // 
            // cmsAuditFile
            // 
            this.cmsAuditFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOpenFile,
            this.tsmiSaveFile,
            this.toolStripSeparator2,
            this.tsmiRemoveAuditFile});
            this.cmsAuditFile.Name = "cmsAssignedFile";
            this.cmsAuditFile.Size = new System.Drawing.Size(177, 82);
            this.cmsAuditFile.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsAuditFile_ItemClicked);
            // 
            // tsmiOpenFile
            // 
            this.tsmiOpenFile.AccessibleName = "OpenAuditFile";
            this.tsmiOpenFile.Image = global::SecurePack.Properties.Resources.document_open_icon_16;
            this.tsmiOpenFile.Name = "tsmiOpenFile";
            this.tsmiOpenFile.Size = new System.Drawing.Size(176, 24);
            this.tsmiOpenFile.Text = "Otevřít soubor";
            // 
            // tsmiSaveFile
            // 
            this.tsmiSaveFile.AccessibleName = "SaveAuditFile";
            this.tsmiSaveFile.Image = global::SecurePack.Properties.Resources.document_arrow_down_icon_16;
            this.tsmiSaveFile.Name = "tsmiSaveFile";
            this.tsmiSaveFile.Size = new System.Drawing.Size(176, 24);
            this.tsmiSaveFile.Text = "Uložit soubor";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(173, 6);
            // 
            // tsmiRemoveAuditFile
            // 
            this.tsmiRemoveAuditFile.AccessibleName = "RemoveAuditFile";
            this.tsmiRemoveAuditFile.Image = global::SecurePack.Properties.Resources.Document_Delete_icon16;
            this.tsmiRemoveAuditFile.Name = "tsmiRemoveAuditFile";
            this.tsmiRemoveAuditFile.Size = new System.Drawing.Size(176, 24);
            this.tsmiRemoveAuditFile.Text = "Odebrat soubor";
            // 
            // CreatedAuditsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGrid1);
            this.Name = "CreatedAuditsPanel";
            this.Size = new System.Drawing.Size(600, 204);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCreatedAudits)).EndInit();
            this.cmsCreatedAudit.ResumeLayout(false);
            this.cmsAuditFile.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
