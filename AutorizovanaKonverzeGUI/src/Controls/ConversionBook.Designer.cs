using System;
namespace AutorizovanaKonverze.GUI.Controls
{
    partial class ConversionBook
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ConversionBook()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Nahraje data z databáze a zobrazí je
        /// </summary>

        public void LoadData()
        {
            this.conversionBookGrid.DataSource = Database.DatabaseOperation.GetConversions(conversionType);
            this.conversionBookGrid.DisplayLayout.Bands[0].Columns["otevreno"].Hidden = conversionType == Global.eConversionType.LE;
        }

        public int GetSelectedConversionID()
        {
            return GetSelectedId();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("idKonverze");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("poradoveCislo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("organizacniJednotka");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("datumKonverze");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vstupniDokument");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("datumSepsani");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("uzivatel");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("poznamka");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("otevreno", 0);
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            this.bookOfConversionsELContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.novaKonverze_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zobrazitDetail_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.smazat_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.zobrazitSoubor_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.conversionBookGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bookOfConversionsELContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.conversionBookGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // bookOfConversionsLEContextMenu
            // 
            this.bookOfConversionsELContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.novaKonverze_ToolStripMenuItem,
            this.zobrazitDetail_ToolStripMenuItem,
            this.smazat_ToolStripMenuItem,
            this.toolStripSeparator1,
            this.zobrazitSoubor_ToolStripMenuItem});
            this.bookOfConversionsELContextMenu.Name = "bookOfConversionsLEContextMenu";
            this.bookOfConversionsELContextMenu.Size = new System.Drawing.Size(168, 98);
            // 
            // novaKonverze_ToolStripMenuItem
            // 
            this.novaKonverze_ToolStripMenuItem.Name = "novaKonverze_ToolStripMenuItem";
            this.novaKonverze_ToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.novaKonverze_ToolStripMenuItem.Text = "Nová konverze EL";
            this.novaKonverze_ToolStripMenuItem.Click += new System.EventHandler(this.novaKonverze_ToolStripMenuItem_Click);
            // 
            // zobrazitDetail_ToolStripMenuItem
            // 
            this.zobrazitDetail_ToolStripMenuItem.Name = "zobrazitDetail_ToolStripMenuItem";
            this.zobrazitDetail_ToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.zobrazitDetail_ToolStripMenuItem.Text = "Zobrazit detail";
            this.zobrazitDetail_ToolStripMenuItem.Click += new System.EventHandler(this.zobrazitDetail_ToolStripMenuItem_Click);
            // 
            // smazat_ToolStripMenuItem
            // 
            this.smazat_ToolStripMenuItem.Name = "smazat_ToolStripMenuItem";
            this.smazat_ToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.smazat_ToolStripMenuItem.Text = "Smazat";
            this.smazat_ToolStripMenuItem.Click += new System.EventHandler(this.smazat_ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(164, 6);
            // 
            // zobrazitSoubor_ToolStripMenuItem
            // 
            this.zobrazitSoubor_ToolStripMenuItem.Name = "zobrazitSoubor_ToolStripMenuItem";
            this.zobrazitSoubor_ToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.zobrazitSoubor_ToolStripMenuItem.Text = "Zobrazit soubor";
            this.zobrazitSoubor_ToolStripMenuItem.Click += new System.EventHandler(this.zobrazitSoubor_ToolStripMenuItem_Click);
            // 
            // conversionBookGrid
            // 
            this.conversionBookGrid.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.conversionBookGrid.DisplayLayout.Appearance = appearance1;
            this.conversionBookGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 1;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.Caption = "Pořadové číslo";
            ultraGridColumn2.Header.VisiblePosition = 2;
            ultraGridColumn2.Width = 96;
            ultraGridColumn3.Header.Caption = "Žadatel";
            ultraGridColumn3.Header.VisiblePosition = 3;
            ultraGridColumn3.Width = 162;
            ultraGridColumn4.Header.Caption = "Datum konverze";
            ultraGridColumn4.Header.VisiblePosition = 4;
            ultraGridColumn4.Width = 95;
            ultraGridColumn5.Header.Caption = "Konvertovaný dokument";
            ultraGridColumn5.Header.VisiblePosition = 5;
            ultraGridColumn5.Width = 108;
            ultraGridColumn6.Header.Caption = "Datum sepsání";
            ultraGridColumn6.Header.VisiblePosition = 6;
            ultraGridColumn7.Header.Caption = "Uživatel";
            ultraGridColumn7.Header.VisiblePosition = 7;
            ultraGridColumn7.Width = 94;
            ultraGridColumn8.Header.Caption = "Poznámka";
            ultraGridColumn8.Header.VisiblePosition = 8;
            ultraGridColumn8.Width = 96;
            ultraGridColumn11.DataType = typeof(bool);
            ultraGridColumn11.Header.Caption = "Vytištěno";
            ultraGridColumn11.Header.VisiblePosition = 0;
            ultraGridColumn11.Width = 57;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn11});
            this.conversionBookGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.conversionBookGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.conversionBookGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.conversionBookGrid.DisplayLayout.CellHottrackInvalidationStyle = Infragistics.Win.UltraWinGrid.CellHottrackInvalidationStyle.RowAndCell;
            this.conversionBookGrid.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            this.conversionBookGrid.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance9.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.conversionBookGrid.DisplayLayout.GroupByBox.Appearance = appearance9;
            appearance28.ForeColor = System.Drawing.SystemColors.GrayText;
            this.conversionBookGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance28;
            this.conversionBookGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.conversionBookGrid.DisplayLayout.GroupByBox.Hidden = true;
            appearance2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance2.BackColor2 = System.Drawing.SystemColors.Control;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2.ForeColor = System.Drawing.SystemColors.GrayText;
            this.conversionBookGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance2;
            this.conversionBookGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.conversionBookGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.conversionBookGrid.DisplayLayout.Override.ActiveCellAppearance = appearance3;
            this.conversionBookGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
            this.conversionBookGrid.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.conversionBookGrid.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.WithinBand;
            this.conversionBookGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.conversionBookGrid.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            this.conversionBookGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.conversionBookGrid.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.conversionBookGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.conversionBookGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.conversionBookGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            this.conversionBookGrid.DisplayLayout.Override.CardAreaAppearance = appearance4;
            appearance5.BorderColor = System.Drawing.Color.Silver;
            appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.conversionBookGrid.DisplayLayout.Override.CellAppearance = appearance5;
            this.conversionBookGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.conversionBookGrid.DisplayLayout.Override.CellPadding = 0;
            this.conversionBookGrid.DisplayLayout.Override.ColumnHeaderTextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
            this.conversionBookGrid.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.HeaderIcons;
            this.conversionBookGrid.DisplayLayout.Override.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            appearance6.BackColor = System.Drawing.SystemColors.Control;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            this.conversionBookGrid.DisplayLayout.Override.GroupByRowAppearance = appearance6;
            appearance10.TextHAlignAsString = "Left";
            this.conversionBookGrid.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.conversionBookGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.conversionBookGrid.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
            this.conversionBookGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.conversionBookGrid.DisplayLayout.Override.HotTrackRowCellAppearance = appearance11;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            this.conversionBookGrid.DisplayLayout.Override.RowAppearance = appearance12;
            this.conversionBookGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.conversionBookGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.ExtendedAutoDrag;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            this.conversionBookGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this.conversionBookGrid.DisplayLayout.UseFixedHeaders = true;
            this.conversionBookGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.conversionBookGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.conversionBookGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.conversionBookGrid.Location = new System.Drawing.Point(0, 0);
            this.conversionBookGrid.Name = "conversionBookGrid";
            this.conversionBookGrid.Size = new System.Drawing.Size(755, 197);
            this.conversionBookGrid.TabIndex = 3;
            this.conversionBookGrid.Text = "ultraGrid1";
            this.conversionBookGrid.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ConversionBookGrid_DoubleClickRow);
            this.conversionBookGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ConversionBookGrid_MouseClick);
            // 
            // ConversionBook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.conversionBookGrid);
            this.Name = "ConversionBook";
            this.Size = new System.Drawing.Size(755, 197);
            this.Load += new System.EventHandler(this.ConversionBook_Load);
            this.bookOfConversionsELContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.conversionBookGrid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public Infragistics.Win.UltraWinGrid.UltraGrid conversionBookGrid;
        private System.Windows.Forms.ContextMenuStrip bookOfConversionsELContextMenu;
        private System.Windows.Forms.ToolStripMenuItem novaKonverze_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zobrazitDetail_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem smazat_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem zobrazitSoubor_ToolStripMenuItem;
    }
}
