using System;
using System.Security;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Windows.Forms;
using System.IO;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinFormattedText.WordWriter;
using Word = Infragistics.Documents.Word;

namespace Infragistics.Win.UltraWinGrid.WordWriter
{
    /// <summary>
    /// Provides the functionality to export to Word from the UltraWinGrid.
    /// </summary>
    [ToolboxItemFilter("System.Windows.Forms", ToolboxItemFilterType.Allow)]
    [Designer("Infragistics.Shared.UltraComponentDesigner, Infragistics.Win.v12.1.Design, Version=12.1.20121.2135, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb")]
    [Infragistics.Shared.UltraLicenseAttribute("UltraGridWordWriter")]
    [ToolboxBitmap(typeof(UltraGridWordWriter), "ToolboxBitmaps.CLR3.UltraGridWordWriter30.png")]
    [LocalizedDescription("LD_UltraGridWordWriter")]
    [DefaultEvent("ExportStarted")]
    [LicenseProvider(typeof(UltraLicenseProvider))]
    public class UltraGridWordWriter : UltraComponentBase, IUltraLicensedComponent
    {
		#region Constants

        private const float MaxPageWidthInches = 22f;

		/// <summary>
		/// The appearance properties that are resolved for the exported items.
		/// </summary>
		public const AppearancePropFlags ReportRelevantPropFlags = (AppearancePropFlags)51606460927L;

		#endregion // Constants

        #region Member Variables

		private UltraLicense license;

		// Caching mechanism.
		private GraphicsCache graphicsCache;
		private GridExportCache gridExportCache;

		private Word.WordDocumentWriter wordDocumentWriter;
		private int currentDepth;
		private int lastPreCellAreaDepth;
		private int groupByColumnCount;
		private int totalLogicalColumnCount;

		private AutoSize autoSize = AutoSize.SizeColumnsToContent;

		private WordTableSettings wordTableSettings;
		private CheckBoxExportStyle checkBoxExportStyle;

		/// <summary>
		/// Specifies whether the exporter should do synchronous or asynchronous processing.
		/// </summary>
		private bool asynch;

		private SubObjectPropChangeEventHandler subObjectPropChangeHandler;

        #endregion // Member Variables

        #region Constructor

        /// <summary>
		/// Initializes an instance of UltraGridWordWriter.
		/// </summary>
        public UltraGridWordWriter()
        {
			try
			{
				// Only a missing license file is tolerated, which leaves the license null. Other
				// validation errors propagate out of the constructor.
				this.license = LicenseManager.Validate( typeof( UltraGridWordWriter ), this ) as UltraLicense;
			}
			catch ( FileNotFoundException ) 
			{ 
				// UltraLicense.dic not found
			}
        }

        /// <summary>
        /// Initializes an instance of UltraGridWordWriter with the specified container.
        /// </summary>
        public UltraGridWordWriter ( IContainer container )
            : this()
        {
			// A null container is allowed and is simply not joined.
			if ( null != container )
				container.Add( this );
        }
        #endregion //Constructor

        #region Dispose
        /// <summary>
        /// Releases all the resources of an UltraGridWordWriter instance
        /// </summary>
        protected override void Dispose( bool disposing )
        {
			base.Dispose( disposing );

			if ( disposing )
			{
				if ( null != this.wordTableSettings )
				{
					// The settings object's delegate holds a reference to this component, and
					// removing it drops that link.
					this.wordTableSettings.SubObjectPropChanged -= this.OnSubObjectPropChanged;
				}

				this.DisposeGraphicsCache();
				this.DisposeExportCache();
			}
        }
        #endregion //Dispose

		#region Properties

		#region Private Properties

		/// <summary>
		/// Gets the GraphicsCache.
		/// </summary>
		private GraphicsCache GraphicsCache
		{
			get
			{
				// Created on the first export and kept until the next export or Dispose, so it is
				// null before any export.
				System.Diagnostics.Debug.Assert( this.graphicsCache != null, "GraphicsCache is null" );
				return this.graphicsCache;
			}
		}

		private GridExportCache GridExportCache
		{
			get
			{
				if ( this.gridExportCache == null )
				{
					// Created on first use and kept across exports. Only its grid-bag layout cache
					// is cleared at the start and end of each export.
					this.gridExportCache = new GridExportCache( GridExportCache.CacheType.Document );
				}
				return this.gridExportCache;
			}
		}

		#endregion Private Properties

		#region AutoSize

		/// <summary>
		/// Specifies the automatic sizing action to use during the export operation.
		/// </summary>
		/// <remarks>
		/// <para class="body">This property specifies the automatic sizing action to use during 
		/// the export operation.</para>
		/// <para class="note">Word rows automatically size themselves to accommodate cell content, and are therefore       
		/// not affected by the automatic sizing action.</para>
		/// </remarks>
		[LocalizedDescription( "LD_UltraGridWordWriter_P_AutoSize" )]
		[LocalizedCategory( "LC_Behaviour" )]
		[DefaultValue( AutoSize.SizeColumnsToContent )]
		public AutoSize AutoSize
		{
			get
			{
				return this.autoSize;
			}
			set
			{
				// An unchanged value returns before validation, and no change notification is
				// raised.
				if ( this.autoSize == value )
				{
					return;
				}

				Utilities.ValidateEnum( "AutoSize", typeof( AutoSize ), value );
				this.autoSize = value;
				this.NotifyPropChange( PropertyIds.AutoSize );
			}
		}

		#endregion

		#region CheckBoxExportStyle

		/// <summary>
		/// Gets/sets how to export a CheckBox.
		/// </summary>
		[LocalizedDescription( "LD_UltraGridWordWriter_P_CheckBoxExportStyle" )]
		[LocalizedCategory( "LC_Behaviour" )]
		[DefaultValue( CheckBoxExportStyle.Image )]
		public CheckBoxExportStyle CheckBoxExportStyle
		{
			get
			{
				return this.checkBoxExportStyle;
			}
			set
			{
				Utilities.ValidateEnum( typeof( CheckBoxExportStyle ),
					value );

				if ( this.checkBoxExportStyle == value )
				{
					return;
				}

				this.checkBoxExportStyle = value;
				this.NotifyPropChange( PropertyIds.CheckBoxExportStyle );
			}
		}

		#endregion

		#region WordTableSettings

		/// <summary>
		/// Settings for the Word Table that the grid will be exported to.
		/// </summary>
		[LocalizedDescription( "LD_UltraGridWordWriter_P_WordTableSettings" )]
		// Otherwise the framework will create an instance of WordTableSettings (and rely on the serialization
		// of the readonly property to populate the rest).
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		[LocalizedCategory( "LC_Behaviour" )]
		public WordTableSettings WordTableSettings
		{
			get
			{
				if ( this.wordTableSettings == null )
				{
					// Created and hooked on first access. HasWordTableSettings checks for it
					// without creating it.
					this.wordTableSettings = new WordTableSettings();
					this.wordTableSettings.SubObjectPropChanged += this.OnSubObjectPropChanged;
				}
				return this.wordTableSettings;
			}
		}

		/// <summary>
		/// Indicates if the export object has been initialized with an WordTableSettings instance.
		/// IMPORTANT: Never use HasWordTableSettings as a reason to get the instance for any other reason than 
		/// to check to see what the instance is. Getting the instance can create the instance if one hasn't
		/// been created yet. This is intentionally internal since it isn't meant for public use.
		/// </summary>
		internal bool HasWordTableSettings
		{
			get { return null != this.wordTableSettings; }
		}

		#endregion WordTableSettings

        #region UltraGridWordWriter Property Helper Methods

        internal bool ShouldSerializeWordTableSettings()
        {
            // Not serialized until it has been created, and then only when it differs from its
            // defaults.
            return this.HasWordTableSettings && this.wordTableSettings.ShouldSerialize();
        }

        #endregion UltraGridWordWriterOptions Property Helper Methods

		#region Internal Properties

		internal bool AutoSizeColumns
		{
			get { return this.AutoSize == AutoSize.SizeColumnsToContent; }
		}

		private bool AutoSizeRows
		{
			// Rows are never auto-sized; row heights are copied from the grid instead.
			get { return false; }
		}

		#endregion Internal Properties

		protected SubObjectPropChangeEventHandler SubObjectPropChangeHandler
		{
			get
			{
				// Created once on first access and reused after that.
				if ( null == this.subObjectPropChangeHandler )
					this.subObjectPropChangeHandler = new SubObjectPropChangeEventHandler( this.OnSubObjectPropChanged );

				return this.subObjectPropChangeHandler;
			}
		}
		#endregion Properties

		#region Methods

		#region Private Methods

		private static int CalculateLargestBandExtent( UltraGridLayout exportLayout )
		{
			int largestExtent = 0;

			foreach ( UltraGridBand band in exportLayout.Bands )
			{
				if ( band.HiddenResolved == true )
				{
					continue;
				}

				int extent = band.GetExtent( BandOrigin.PreRowArea ) + band.GetOrigin( BandOrigin.PreRowArea );

				largestExtent = Math.Max( largestExtent, extent );

			}

			return largestExtent;
		}

		/// <summary>
		/// Decides how a layout item's cell takes part in Word row rowIndex. The item covers rows
		/// OriginY to OriginY+SpanY-1. Outside that range null is returned and the caller writes no
		/// cell. The first row gets Start when the item spans more than one row, or None when it
		/// spans one. Later rows get Continue, and the type becomes Blank so the content is written
		/// only once. Example: OriginY 1 and SpanY 3 give null for row 0, Start for row 1, Continue
		/// for rows 2 and 3, and null for row 4.
		/// </summary>
		private Word.TableCellVerticalMerge? CalculateTableCellVerticalMerge( GridExportCache.DocumentHeaderInfo documentHeaderInfo, int rowIndex, ref GridExportCache.DocumentHeaderInfoType documentHeaderInfoType )
		{
			Word.TableCellVerticalMerge tableCellVerticalMerge = Word.TableCellVerticalMerge.None;
			// Exclusive end: the item covers rows OriginY through docHeaderStopY - 1.
			int docHeaderStopY = documentHeaderInfo.OriginY + documentHeaderInfo.SpanY;

			if ( documentHeaderInfo.OriginY > rowIndex || docHeaderStopY <= rowIndex )
			{
				return null;
			}

			if ( documentHeaderInfo.OriginY == rowIndex )
			{
				if ( documentHeaderInfo.SpanY > 1 )
				{
					// This is the first occurring row for this cell. Start a vertical merge.
					tableCellVerticalMerge = Word.TableCellVerticalMerge.Start;
				}
			}
			else if ( docHeaderStopY > rowIndex )
			{
				// Export a blank cell.
				documentHeaderInfoType = GridExportCache.DocumentHeaderInfoType.Blank;
				// This is successive row for this cell. Continue a vertical merge.
				tableCellVerticalMerge = Word.TableCellVerticalMerge.Continue;
			}

			return tableCellVerticalMerge;
		}

		private bool CreateReportTable( UltraGridExporterHelper ultraGridExporterHelper, UltraGridBand band )
		{
			GridExportCache.DocumentBandInfo documentBandInfo = this.GridExportCache.GetDocumentBandInfo( band, GridExportCache.PlaceholderType.Values );
			// The value placeholder map is preferred and the column header map is the fallback.
			// With neither there is no table, and the export writes no rows.
			if ( null == documentBandInfo ||
				null == documentBandInfo.ColDims ||
				0 == documentBandInfo.ColDims.Length )
			{
				documentBandInfo = this.GridExportCache.GetDocumentBandInfo( band, GridExportCache.PlaceholderType.ColumnHeaders );

				if ( null == documentBandInfo ||
					null == documentBandInfo.ColDims ||
					0 == documentBandInfo.ColDims.Length )
				{
					return false;
				}
			}

			// ColDims holds column boundaries in pixels, not widths, so n boundaries give n-1
			// columns. The positions are converted first and then subtracted, so the widths add up
			// to the converted last boundary. Example: boundaries 0, 100, 250 give two columns
			// worth 100 and 150 pixels.
			List<int> columnWidthsInPixels = new List<int>( documentBandInfo.ColDims );
			List<float> columnWidthsInWordUnits = new List<float>( columnWidthsInPixels.Count );
			int i;

			for ( i = 0; i < columnWidthsInPixels.Count; i++ )
			{
				columnWidthsInWordUnits.Add( this.PixelsToWordUnits( columnWidthsInPixels[i], true ) );
			}
			int count = columnWidthsInWordUnits.Count - 1;

			List<float> columnWidths = new List<float>( count );
			columnWidths = new List<float>( count );
			for ( i = 0; i < count; i++ )
			{
				columnWidths.Add( columnWidthsInWordUnits[i + 1] - columnWidthsInWordUnits[i] );
			}

			// Obtain group by indentation.
			int indentationGroupByRow = band.IndentationGroupByRowResolved;

			// Set groupByColumnCount.
			this.groupByColumnCount = documentBandInfo.GroupByColumnCount;
			// Adds one leading column per group-by level, each as wide as the band's group-by
			// indentation, ahead of the data columns.
			for ( i = 0; i < this.groupByColumnCount; i++ )
			{
				columnWidths.Insert( 0, this.PixelsToWordUnits( indentationGroupByRow, true ) );
			}

			Word.TableBorderStyle tableBorderStyle = Utilities.GetTableBorderStyle( band.BorderStyleCellResolved );

			Word.TableProperties tableProperties = this.CreateTableProperties( tableBorderStyle, Word.TableBorderSides.All );

			this.WordTableSettings.InitializeTableProperties( tableProperties );
			// Includes the group-by columns, which GetGridLogicalColumnCount subtracts again. The
			// width check below scales the list in place, so the widths are final only after it
			// and before StartTable receives them.
			this.totalLogicalColumnCount = columnWidths.Count;

			// Verify that the total width of the columns will fit across the page.
			this.VerifyColumnWidthSizes( columnWidths );

			// Start the table after which the export process will begin.
			this.wordDocumentWriter.StartTable( columnWidths, tableProperties );

			return true;
		}

		private void CreateGraphicsCache( Word.WordDocumentWriter wordDocumentWriter, UltraGrid grid )
		{
			this.DisposeGraphicsCache();
			this.graphicsCache = new GraphicsCache( wordDocumentWriter, grid );
		}

		/// <summary>
		/// A null argument leaves the matching property as the writer created it.
		/// </summary>
		private Word.TableCellProperties CreateTableCellProperties( int columnSpan, Word.TableCellVerticalMerge? tableCellVerticalMerge, AppearanceData? appData, Word.TableBorderStyle? tableBorderStyle, Word.TableBorderSides? tableBorderSides, Word.Padding? margins )
		{
			Word.TableCellVerticalAlignment? verticalAlignment;

			// Vertical alignment is set only when the appearance specifies one; otherwise Word's
			// default stays.
			if ( appData != null && appData.Value.TextVAlign != VAlign.Default )
			{
				verticalAlignment = Utilities.GetTableCellVerticalAlignment( appData.Value.TextVAlign );
			}
			else
			{
				verticalAlignment = null;
			}

			return this.CreateTableCellProperties( columnSpan, tableCellVerticalMerge, appData, tableBorderStyle, tableBorderSides, margins, verticalAlignment );
		}

		private Word.TableCellProperties CreateTableCellProperties( int columnSpan, Word.TableCellVerticalMerge? tableCellVerticalMerge, AppearanceData? appData, Word.TableBorderStyle? tableBorderStyle, Word.TableBorderSides? tableBorderSides, Word.Padding? margins, Word.TableCellVerticalAlignment? verticalAlignment )
		{
			Word.TableCellProperties tableCellProperties = this.wordDocumentWriter.CreateTableCellProperties();

			// Back color is copied only when the appearance set it, so unset colors are not
			// written.
			if ( appData != null && appData.Value.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
			{
				Color? backColor = appData.Value.BackColor;

				tableCellProperties.BackColor = (Color)backColor;
			}

			if ( verticalAlignment != null )
			{
				tableCellProperties.VerticalAlignment = (Infragistics.Documents.Word.TableCellVerticalAlignment)verticalAlignment;
			}

			// Only spans above 1 are written.
			if ( columnSpan > 1 )
			{
				tableCellProperties.ColumnSpan = columnSpan;
			}

			if ( tableCellVerticalMerge != null )
			{
				tableCellProperties.VerticalMerge = (Word.TableCellVerticalMerge)tableCellVerticalMerge;
			}

			if ( tableBorderStyle != null )
			{
				tableCellProperties.BorderProperties.Style = (Word.TableBorderStyle)tableBorderStyle;
			}

			if ( tableBorderSides != null )
			{
				tableCellProperties.BorderProperties.Sides = tableBorderSides;
			}

			if ( margins != null )
			{
				tableCellProperties.Margins = margins;
			}

			return tableCellProperties;
		}

		private WordTableCellSettings CreateWordTableCellSettings( int columnSpan, ref AppearanceData appData, Word.TableCellVerticalMerge tableCellVerticalMerge, Word.TableBorderStyle tableBorderStyle )
		{
			Word.TableCellVerticalAlignment verticalAlignment = Utilities.GetTableCellVerticalAlignment( appData.TextVAlign );
			Word.ParagraphAlignment paragraphAlignment = Utilities.GetParagraphAlignment( appData.TextHAlign );

			return this.CreateWordTableCellSettings( columnSpan, ref appData, tableCellVerticalMerge, tableBorderStyle, verticalAlignment, paragraphAlignment, null );
		}

		private WordTableCellSettings CreateWordTableCellSettings( int columnSpan, ref AppearanceData appData, Word.TableCellVerticalMerge tableCellVerticalMerge, Word.TableBorderStyle tableBorderStyle, Word.TableCellVerticalAlignment verticalAlignment, Word.ParagraphAlignment paragraphAlignment, Word.Padding? padding )
		{
			Word.TableCellProperties tableCellProperties = this.CreateTableCellProperties( columnSpan, tableCellVerticalMerge, appData, tableBorderStyle, null, null, verticalAlignment );
			tableCellProperties.Margins = padding;

			// This will cache the HFONT if the resolved Appearance contains a font.
			this.GraphicsCache.GetFont( ref appData );
			Word.ParagraphProperties paragraphProperties = Utilities.GetParagraphProperties( this.wordDocumentWriter, ref appData, paragraphAlignment );

            WordTableCellSettings wordTableCellSettings = new WordTableCellSettings( tableCellProperties, ref appData, this.GraphicsCache, paragraphProperties );

			return wordTableCellSettings;
		}

		private Word.TableProperties CreateTableProperties( Word.TableBorderStyle? tableBorderStyle, Word.TableBorderSides? tableBorderSides )
		{
			Word.TableProperties tableProperties = this.wordDocumentWriter.CreateTableProperties();

			if ( tableBorderSides != null )
			{
				tableProperties.BorderProperties.Sides = tableBorderSides;
			}

			if ( tableBorderStyle != null )
			{
				tableProperties.BorderProperties.Style = tableBorderStyle;
			}

			return tableProperties;
		}

		private void DisposeExportCache()
		{
			if ( this.gridExportCache != null )
			{
				this.gridExportCache.Dispose();
				this.gridExportCache = null;
			}
		}

		private void DisposeGraphicsCache()
		{
			if ( this.graphicsCache != null )
			{
				this.graphicsCache.Dispose();
				this.graphicsCache = null;
			}
		}

		private void EndTableCell()
		{
			this.wordDocumentWriter.EndTableCell();
		}

		private void EndTableRow()
		{
			this.wordDocumentWriter.EndTableRow();
		}

		private void ExportHelper( UltraGrid grid, Word.WordDocumentWriter wordDocumentWriter, bool wordDocumentWriterWasCreatedByExporter, bool asynch )
		{
			if ( null == grid )
			{
				throw new ArgumentNullException( "grid" );
			}

			if ( null == wordDocumentWriter )
			{
				throw new ArgumentNullException( "wordDocumentWriter" );
			}

			// The writer field doubles as the in-progress marker. It is set below and cleared only
			// near the end of EndExportInternal, so a second export on the same instance is
			// refused until then.
			if ( null != this.wordDocumentWriter )
			{
				throw new InvalidOperationException( "An export operation is currently in progress. A new export operation cannot begin until the current operation completes." );
			}

			this.wordDocumentWriter = wordDocumentWriter;

			UltraGridExporterHelper ultraGridExporterHelper = new UltraGridExporterHelper( this, wordDocumentWriterWasCreatedByExporter );

			// Rebuilt for each export because it is bound to this writer and grid. The previous
			// one is disposed first.
			this.CreateGraphicsCache( this.wordDocumentWriter, grid );

			// Read by BeginExportInternal to decide whether the layout is prepared before
			// ExportStarted.
			this.asynch = asynch;
			if ( asynch )
				grid.ExportAsync( ultraGridExporterHelper );
			else
				grid.Export( ultraGridExporterHelper );
		}

		internal void BeginExportInternal( UltraGridExporterHelper ultraGridExporterHelper, UltraGridLayout exportLayout, RowsCollection rows )
		{
			this.GridExportCache.ClearGridBagLayoutManagerCache();

			// Border resets and column auto-sizing happen only in synchronous mode. Asynchronous
			// exports go straight to opening the document.
			if ( !this.asynch )
			{
				this.PrepareLayoutBeforeExportStarted( exportLayout );
			}

			// The document is opened before ExportStarted, so handlers receive a writer they can
			// already write to.
			this.VerifyDocumentOpen( ultraGridExporterHelper );

			this.OnExportStarted( new ExportStartedEventArgs( exportLayout, rows, this.wordDocumentWriter ) );

			// Runs after ExportStarted, so any of these layout properties that a handler sets is
			// overwritten.
			this.PrepareLayoutAfterExportStarted( exportLayout );
			// Built only once the layout has its final export shape, since the column and row
			// dimensions are read from it.
			this.GridExportCache.BuildReportInfoCache( exportLayout );

			// Reset before the table and the fixed headers are written, because every row those
			// write starts with currentDepth indentation cells.
			this.currentDepth = 0;
			this.InitializeWordDocument( ultraGridExporterHelper, exportLayout );
		}

		/// <summary>
		/// Called once per grid row. Works out the row's depth from the last exported row and
		/// writes the island's headers before its first row. It then raises InitializeRow, and
		/// either writes the row or marks it and its descendants as skipped.
		/// </summary>
		internal void ProcessGridRowInternal( UltraGridExporterHelper ultraGridExporterHelper, UltraGridRow row, ProcessRowParams processRowParams )
		{
			UltraGridBand band = row.Band;
			bool isFirstRowInIsland = true;

			Stack<ExportedGridRowInfo> exportedGridRowInfoStack = ultraGridExporterHelper.ExportedGridRowInfoStack;
			ExportedGridRowInfo lastExportedGridRowInfo = exportedGridRowInfoStack.Count > 0 ? exportedGridRowInfoStack.Peek() : null;

			// No row has been exported yet, so the first row sits at depth 0.
			if ( null == lastExportedGridRowInfo )
			{
				this.currentDepth = 0;
				isFirstRowInIsland = true;
			}
			else if ( row.ParentRow == lastExportedGridRowInfo.Row.ParentRow )
			{
				// A sibling of the previously exported row.
				isFirstRowInIsland = false;
			}
			else if ( row.ParentRow == lastExportedGridRowInfo.Row )
			{
				// A child of the previously exported row.
				this.currentDepth++;
			}
			else
			{
				// The row is neither a sibling nor a child of the last row, so its depth is
				// computed from the row itself.
				this.currentDepth = Utilities.GetRowDepth( row );
			}

			// Headers go in before the first row of an island, ahead of pushing and writing that
			// row.
			if ( isFirstRowInIsland && this.ShouldIslandShowColumnHeaders( row.ParentCollection ) )
			{
				this.ExportHeaderRow( ultraGridExporterHelper, band );
			}

			lastExportedGridRowInfo = new ExportedGridRowInfo( row );
			exportedGridRowInfoStack.Push( lastExportedGridRowInfo );

			bool skipRow = false;
			if ( !row.IsSummaryRow )
			{
				WordWriterInitializeRowEventArgs initializeRowEventArgs = new WordWriterInitializeRowEventArgs( ultraGridExporterHelper, processRowParams, row );

				// Hidden rows arrive already marked to be skipped with their descendants. A
				// handler can clear these flags to export them anyway.
				if ( row.HiddenResolved )
				{
					initializeRowEventArgs.SkipRow = true;
					initializeRowEventArgs.SkipDescendants = true;
				}

				if ( this.AutoSizeRows )
				{
					row.PerformAutoSize();
				}
				else
				{
					// Use the height of the row as displayed in the grid.
					UltraGrid grid = row.Band.Layout.Grid as UltraGrid;
					// Rows are never auto-sized here, so the height is copied from the row the
					// grid shows for this print row.
					if ( null != grid )
					{
						UltraGridRow gridRow = grid.GetRowFromPrintRow( row );
						row.Height = gridRow.Height;
					}
				}

				this.OnInitializeRow( initializeRowEventArgs );

				// Stops before the row is written and before the skip flags are set on
				// processRowParams.
				if ( initializeRowEventArgs.TerminateExport )
				{
					return;
				}

				skipRow = initializeRowEventArgs.SkipRow;
			}

			if ( !skipRow )
			{
				this.ExportRow( row );
				return;
			}

			// A skipped row always skips its descendants too, whatever SkipDescendants was left
			// at.
			processRowParams.SkipRow = true;
			processRowParams.SkipDescendants = true;
		}

		/// <summary>
		/// Closes the report table if it is open; WriterState is a flag set, so only the TableOpen
		/// bit is tested. Then raises ExportEnding, releases an exporter-owned writer and raises
		/// ExportEnded.
		/// </summary>
		internal void EndExportInternal( UltraGridExporterHelper ultraGridExporterHelper, bool cancelled )
		{
			// Close the report table if it is still open.
			if ( Word.WriterState.TableOpen == ( this.wordDocumentWriter.WriterState & Word.WriterState.TableOpen ) )
			{
				this.wordDocumentWriter.EndTable();
			}

			// Raised after the report table closes but before the document ends, so handlers can
			// still add content after the table.
			this.OnExportEnding( new ExportEndingEventArgs( cancelled, this.wordDocumentWriter ) );

			// Only a writer the exporter created is ended, flushed, closed and disposed here. A
			// writer the caller supplied stays open and remains the caller's. A cancelled export
			// skips EndDocument, but the writer is still flushed and closed.
			if ( ultraGridExporterHelper.WordDocumentWriterWasCreatedByExporter )
			{
				if ( !cancelled )
				{
					this.wordDocumentWriter.EndDocument();
				}

				this.wordDocumentWriter.Flush();
				this.wordDocumentWriter.Close();
				this.wordDocumentWriter.Dispose();
			}

			// Cleared before ExportEnded is raised, so a handler of that event can start a new
			// export.
			this.wordDocumentWriter = null;
			this.GridExportCache.ClearGridBagLayoutManagerCache();

			this.OnExportEnded( new ExportEndedEventArgs( cancelled ) );
		}

		private void ExportBlankTableCell( int columnSpan, Word.TableCellVerticalMerge tableCellVerticalMerge )
		{
			this.ExportBlankTableCell( columnSpan, tableCellVerticalMerge, null );
		}

		private void ExportBlankTableCell( int columnSpan, Word.TableCellVerticalMerge tableCellVerticalMerge, AppearanceData? appData )
		{
			this.ExportBlankTableCell( columnSpan, tableCellVerticalMerge, appData, null, null );
		}

		private void ExportBlankTableCell( int columnSpan, Word.TableCellVerticalMerge tableCellVerticalMerge, AppearanceData? appData, Word.TableBorderStyle? tableBorderStyle, Word.TableBorderSides? tableBorderSides )
		{
			this.StartTableCell( columnSpan, tableCellVerticalMerge, appData, tableBorderStyle, tableBorderSides, null );
			// Word requires every table cell to hold at least one paragraph, so a blank cell still
			// gets an empty one.
			this.wordDocumentWriter.StartParagraph();
			this.wordDocumentWriter.EndParagraph();
			this.EndTableCell();
		}

		private bool ExportCheckEditorToCell( UltraGridRow gridRow,
			UltraGridColumn gridColumn,
			EmbeddableEditorBase editor,
			object exportValue,
			WordTableCellSettings wordTableCellSettings )
		{
			// False means the cell is not this exporter's, and the next one is tried.
			if ( !( editor is Infragistics.Win.CheckEditor ) )
			{
				return false;
			}

			System.Windows.Forms.CheckState checkState = this.GetCheckState( gridRow, gridColumn, exportValue );
            Bitmap image = this.GraphicsCache.GetCheckBoxBitmap( checkState );

            this.ExportTableCell(image, wordTableCellSettings);

			return true;
		}

		private bool ExportControlContainerEditorToCell( UltraGridRow gridRow,
			GridExportCache.DocumentHeaderInfo documentHeaderInfo,
			EmbeddableEditorBase editor,
			object exportValue,
			WordTableCellSettings wordTableCellSettings )
		{
			if ( !( editor is Infragistics.Win.ControlContainerEditor ) )
			{
				return false;
			}

			ControlContainerEditor controlContainerEditor = (ControlContainerEditor)editor;
			UltraGridColumn gridColumn = documentHeaderInfo.Column;

			// Don't create an exception if the rendering control is null.
			Control control = controlContainerEditor.RenderingControl;
			// Without a rendering control the cell falls through to text.
			if ( control == null )
			{
				return false;
			}

			Size pixelCellSize = gridRow.GetCellSizeResolved( gridColumn );
			// The cell size goes from pixels to Word units and is rounded up, so 10.2 by 18.6
			// becomes 11 by 19.
			SizeF pointCellSize = this.PixelsToWordUnits( pixelCellSize );

			Image image = GridExportCache.GetControlContainerEditorImage( Size.Ceiling( pointCellSize ), gridRow, gridColumn, exportValue );
			if ( null == image )
			{
				return false;
			}

			this.ExportTableCell( image, wordTableCellSettings );
			return true;
		}

		/// <summary>
		/// Writes, once at the top, the header row of each visible band whose headers are fixed on
		/// top. Row-layout bands whose labels sit with the cell data are left out.
		/// </summary>
		private void ExportFixedHeadersOnTop( UltraGridExporterHelper ultraGridExporterHelper, UltraGridLayout exportLayout )
		{
			foreach ( UltraGridBand band in exportLayout.Bands )
			{
				if ( true == band.HiddenResolved )
				{
					continue;
				}

				if ( !( band.UseRowLayout &&
					band.RowLayoutLabelStyle == RowLayoutLabelStyle.WithCellData ) &&
					band.HeaderPlacementResolved == HeaderPlacement.FixedOnTop &&
					band.ColHeadersVisible == true )
				{
					// The depth rises by one per group-by column, so the header row is indented
					// like that band's data rows. It is restored in finally even if a handler
					// throws.
					int tempDepth = this.currentDepth;
					try
					{
						// Iterate over group by columns and increment the temp depth to account
						// for the group by indentations.
						foreach ( UltraGridColumn col in band.SortedColumns )
						{
							if ( col.IsGroupByColumn )
							{
								this.currentDepth++;
							}
						}
						this.ExportHeaderRow( ultraGridExporterHelper, band );
					}
					finally
					{
						this.currentDepth = tempDepth;
					}
				}
			}
		}

		private void ExportFormattedTextTableCell( string formattedText, WordTableCellSettings wordTableCellSettings )
		{
			this.StartTableCell( wordTableCellSettings.TableCellProperties );

			// Start the Paragraph.
			this.wordDocumentWriter.StartParagraph( wordTableCellSettings.ParagraphProperties );

			// Export Text.
			UltraFormattedTextWordWriter ultraFormattedTextWordWriter = new UltraFormattedTextWordWriter();
			ultraFormattedTextWordWriter.Export( formattedText, this.wordDocumentWriter );

			// Finish the Paragraph.
			this.wordDocumentWriter.EndParagraph();
			this.EndTableCell();
		}

		private bool ExportFormattedTextToCell( UltraGridRow gridRow, UltraGridColumn gridColumn, EmbeddableEditorBase editor, object exportValue, WordTableCellSettings wordTableCellSettings )
		{
			if ( !( editor is Infragistics.Win.FormattedLinkLabel.FormattedLinkEditor ) )
			{
				return false;
			}

			gridRow.GetCellSizeResolved( gridColumn );

			// A null value is passed on as null text.
			string formattedText = exportValue != null ? exportValue.ToString() : null;

			this.ExportFormattedTextTableCell( formattedText, wordTableCellSettings );

			return true;
		}

		/// <summary>
		/// Writes one row holding the group-by description, then writes any summaries shown in the
		/// group-by row as rows of their own.
		/// </summary>
		private void ExportGroupByRow( UltraGridGroupByRow row )
		{
			RowExportingEventArgs rowExportingEventArgs = new RowExportingEventArgs( row );
			this.OnRowExporting( rowExportingEventArgs );
			if ( rowExportingEventArgs.Cancel )
			{
				return;
			}

			UltraGridBand band = row.Band;

			GridExportCache.DocumentBandInfo documentBandInfo = this.GridExportCache.GetDocumentBandInfo( band, GridExportCache.PlaceholderType.Values );

			// Resolve the GroupByRow appearance to be used when exporting the row.
			AppearanceData appDataGroupBy = new AppearanceData();
			AppearancePropFlags requiredFlagsGroupBy = ReportRelevantPropFlags;
			row.ResolveAppearance( ref appDataGroupBy, requiredFlagsGroupBy );

			Word.TableBorderStyle tableBorderStyleCell = Utilities.GetTableBorderStyle( UIElementBorderStyle.Solid );

			// Span the columns after the Group By Indentation.
			bool exportRow = true;
			if ( exportRow )
			{
				int rowHeight = row.Height;
				float rowHeightPoints = Utilities.PixelsToPoints( rowHeight, false );

				// Start the table row.
				this.StartTableRow( false, rowHeightPoints, band );

				// Start the table cell. Span the columns depending on Group By level.
				int totalLogicalColumnCount = this.GetLogicalColumnCount( band, true );
				// The description spans every column to the right of the indentation cells.
				// Example: 3 grid columns plus 2 group-by columns give 5, and at depth 1 one
				// indentation cell plus a span of 4 fills the row.
				int columnSpan = totalLogicalColumnCount - this.currentDepth;
				WordTableCellSettings wordTableCellSettings = this.CreateWordTableCellSettings( columnSpan, ref appDataGroupBy, Word.TableCellVerticalMerge.None, tableBorderStyleCell );

				this.ExportTableCell( row.DescriptionWithSummaries, wordTableCellSettings );
				this.EndTableRow();

				// Export the summaries displayed in the group by row.
				UltraGridSummaryRow inGroupByRowSummaryRow = UltraGridSummaryRow.GetInGroupByRowSummaryContext( row );
				// With the Text style the summaries are already part of DescriptionWithSummaries,
				// so no separate summary row is written.
				if ( ( GroupBySummaryDisplayStyle.Text != band.GroupBySummaryDisplayStyleResolved )
					&& inGroupByRowSummaryRow != null )
				{
					// Passing the group-by row indents the summary row one level deeper and gives
					// it that row's appearance.
					this.ExportSummaryRow( inGroupByRowSummaryRow, row );
				}

			}
		}

		/// <summary>
		/// Cancelling suppresses every header row of the band for this call: the band caption, the
		/// group headers and the column headers.
		/// </summary>
		private void ExportHeaderRow( UltraGridExporterHelper ultraGridExporterHelper, UltraGridBand band )
		{
			HeaderRowExportingEventArgs headerRowExportingEventArgs = new HeaderRowExportingEventArgs( band );
			this.OnHeaderRowExporting( headerRowExportingEventArgs );
			if ( headerRowExportingEventArgs.Cancel )
			{
				return;
			}

			// Export the Header cells.
			this.ExportHeadersHelper( band );
		}

		/// <summary>
		/// Writes up to three header layers: a band caption row, a group header row, and one Word
		/// row per logical row of column headers.
		/// </summary>
		private void ExportHeadersHelper( UltraGridBand band )
		{
			UIElementBorderStyle uiElementBorderStyle = band.BorderStyleHeaderResolved;
			Word.TableBorderStyle tableBorderStyle = Utilities.GetTableBorderStyle( uiElementBorderStyle );

			GridExportCache.DocumentBandInfo documentBandInfo = this.GridExportCache.GetDocumentBandInfo( band, GridExportCache.PlaceholderType.ColumnHeaders );

			// Ensure band.Header is not null.
			if ( band.HeaderVisible )
			{
				int height = band.Header.Height;
				float heightInPoints = Utilities.PixelsToPoints( height, false );

				// Start first table row.
				this.StartTableRow( true, heightInPoints, band );

				// Export table cell with header caption.
				int columnSpan = documentBandInfo.ColDims.Length - 1;
				// The caption spans all data columns. The group-by columns to its left are filled
				// by the indentation cells.
				this.ExportHeaderCell( band.Header, columnSpan, HeaderTypes.BandHeader, Word.TableCellVerticalMerge.None, tableBorderStyle );

				// End first table row.
				this.EndTableRow();
			}

			// If the group headers are visible then we should export those headers instead
			// of the column headers.
			if ( band.GroupHeadersVisible == true && documentBandInfo.HasGroups && band.UseRowLayout == false )
			{
				// Get the height for the first row.
				int height = band.Groups[0].Header.Height;

				// Convert height to points.
				float heightInPoints = Utilities.PixelsToPoints( height, false );

				// Start the table header row.
				this.StartTableRow( true, heightInPoints, band );

				// Traverse all the groups.
				foreach ( UltraGridGroup group in documentBandInfo.GroupList )
				{
					// A group spans only its visible columns, and all groups share one Word row.
					int numberOfColumnsSpanned = 0;
					foreach ( UltraGridColumn column in group.Columns )
					{
						if ( column.HiddenResolved )
						{
							continue;
						}

						numberOfColumnsSpanned++;
					}
					int columnSpan = numberOfColumnsSpanned;
					this.ExportHeaderCell( group.Header, columnSpan, HeaderTypes.GroupHeader, Word.TableCellVerticalMerge.None, tableBorderStyle );
				}

				// End the group header row.
				this.EndTableRow();
			}

			// Iterate over the column headers.
			int[] rowDims = this.GridExportCache.GetRowDimsForHeader( documentBandInfo.Band );
			// rowDims holds cumulative row positions, so n positions give n-1 Word rows. Example:
			// 0, 20, 45 give rows of 20 and 25 pixels.
			for ( int i = 0, count = rowDims.Length - 1; i < count; i++ )
			{
				int height = rowDims[i + 1] - rowDims[i];
				float heightInPoints = Utilities.PixelsToPoints( height, false );

				//Start the table row.
				this.StartTableRow( true, heightInPoints, band );

				List<GridExportCache.DocumentHeaderInfo> items = documentBandInfo.GetItemsInLogicalRow( i );
				foreach ( GridExportCache.DocumentHeaderInfo item in items )
				{
					GridExportCache.DocumentHeaderInfoType documentHeaderInfoType = item.DocumentHeaderInfoType;
					Word.TableCellVerticalMerge? tableCellVerticalMerge = this.CalculateTableCellVerticalMerge( item, i, ref documentHeaderInfoType );
					if ( null == tableCellVerticalMerge )
					{
						continue;
					}

					// Switches on the local type, which CalculateTableCellVerticalMerge turns into
					// Blank for the continued rows of a tall header. The caption is therefore
					// written only in its first row.
					switch ( documentHeaderInfoType )
					{
						case GridExportCache.DocumentHeaderInfoType.Cell:
						default:
							{
								break;
							}
						case GridExportCache.DocumentHeaderInfoType.Header:
							{
								HeaderBase header = item.Header;
								int columnSpan = item.SpanX;
								this.ExportHeaderCell( header, columnSpan, HeaderTypes.ColumnHeader, (Word.TableCellVerticalMerge)tableCellVerticalMerge, tableBorderStyle );

								break;
							}
						case GridExportCache.DocumentHeaderInfoType.Blank:
							{
								// Export the header appearance for the blank cells.
								AppearanceData appData = UltraGridWordWriter.ResolveHeaderAppearance( band );
								// These cells have no header of their own, so they take the band's
								// header appearance to match the surrounding headers.
								this.ExportBlankTableCell( item.SpanX, (Word.TableCellVerticalMerge)tableCellVerticalMerge, appData );
								break;
							}
						case GridExportCache.DocumentHeaderInfoType.Summary:
							{
								break;
							}
					}
				}

				// End the table row.
				this.EndTableRow();
			}
		}

		private bool ExportHeaderCell( GridExportCache.DocumentHeaderInfo documentHeaderInfo, HeaderTypes headerType, Word.TableCellVerticalMerge tableCellVerticalMerge, Word.TableBorderStyle tableBorderStyle )
		{
			return this.ExportHeaderCell( documentHeaderInfo.Header, documentHeaderInfo.SpanX, headerType, tableCellVerticalMerge, tableBorderStyle );
		}

		private bool ExportHeaderCell( HeaderBase header, int columnSpan, HeaderTypes headerType, Word.TableCellVerticalMerge tableCellVerticalMerge, Word.TableBorderStyle tableBorderStyle )
		{
			AppearanceData appData = new AppearanceData();
			AppearancePropFlags requiredFlags = ReportRelevantPropFlags;
			header.ResolveAppearance( ref appData, requiredFlags );

			// Contains Primary and Secondary appProps for the HeaderBase.
			WordTableCellSettings wordTableCellSettings = this.CreateWordTableCellSettings( columnSpan, ref appData, tableCellVerticalMerge, tableBorderStyle );

			// Export the Header Caption to the cell.
			HeaderCellExportingEventArgs headerCellExportingEventArgs = new HeaderCellExportingEventArgs( header, headerType, wordTableCellSettings );
			this.OnHeaderCellExporting( headerCellExportingEventArgs );

			// A handler that sets ExportValue to null leaves the cell empty.
			string cellValue = ( headerCellExportingEventArgs.ExportValue != null ) ? headerCellExportingEventArgs.ExportValue.ToString() : string.Empty;
			this.ExportTableCell( cellValue, wordTableCellSettings );

			return true;
		}

		private bool ExportImageRendererToCell( UltraGridRow gridRow, UltraGridColumn gridColumn, EmbeddableEditorBase editor, object exportValue, WordTableCellSettings wordTableCellSettings )
		{
			if ( !( editor is EmbeddableImageRenderer ) )
			{
				return false;
			}

			EmbeddableImageRenderer embeddableImageRenderer = (EmbeddableImageRenderer)editor;

			Image image = GridExportCache.GetImageRendererImage( gridRow, gridColumn, exportValue );

			// ScaleImage.Never keeps the image as returned; only Always allows scaling up.
			if ( image != null && embeddableImageRenderer.ScaleImage != ScaleImage.Never )
			{
				Size cellSize = gridRow.GetCellSizeResolved( gridColumn );

				// A cell with zero width or height leaves the image unscaled.
				if ( cellSize.Width != 0 && cellSize.Height != 0 )
				{
					bool maintainAspectRatio = embeddableImageRenderer.MaintainAspectRatio;
					bool allowScaleUp = ( embeddableImageRenderer.ScaleImage == ScaleImage.Always );

					image = Utilities.GetScaledImage( image, cellSize, maintainAspectRatio, allowScaleUp );
				}
			}

			this.ExportTableCell( image, wordTableCellSettings );
			return true;
		}

		/// <summary>
		/// Resolves the cell's appearance and alignment and raises CellExporting. It then offers
		/// the cell to each special exporter in turn: check box image, image renderer, formatted
		/// text, control container. The first one that returns true has written the cell; if none
		/// does, the value is written as text.
		/// </summary>
		private bool ExportNormalCell( UltraGridRow gridRow, GridExportCache.DocumentHeaderInfo documentHeaderInfo, Word.TableCellVerticalMerge tableCellVerticalMerge, Word.TableBorderStyle tableBorderStyle )
		{
			UltraGridColumn gridColumn = documentHeaderInfo.Column;
			int columnSpan = documentHeaderInfo.SpanX;

			AppearanceData appData = new AppearanceData();
			AppearancePropFlags requiredFlags = ReportRelevantPropFlags;
			gridRow.ResolveCellAppearance( gridColumn, ref appData, requiredFlags );

			// Summary rows get no editor, so they always end up as text.
			EmbeddableEditorBase editor = ( gridRow != null && gridColumn != null && !gridRow.IsSummaryRow ) ? gridRow.GetEditorResolved( gridColumn ) : null;

			UltraGridBand band = gridRow.Band;
			Word.Padding? margins = Utilities.GetCellMargins( band );

			// Contains Primary and Secondary appProps for the cell.
			Word.TableCellVerticalAlignment verticalAlignment;
			Word.ParagraphAlignment paragraphAlignment;
			this.GetAlignments( editor, ref appData, out verticalAlignment, out paragraphAlignment );

			WordTableCellSettings wordTableCellSettings = this.CreateWordTableCellSettings( columnSpan, ref appData, tableCellVerticalMerge, tableBorderStyle, verticalAlignment, paragraphAlignment, margins );

			// Export the text to the cell.
			CellExportingEventArgs cellExportingEventArgs = new CellExportingEventArgs( gridRow, gridColumn, wordTableCellSettings );

			this.OnCellExporting( cellExportingEventArgs );

			// A value set by a handler wins. Otherwise the cell's value is used, or for a summary
			// row the text of its first column summary.
			object exportValue = this.GetCellExportValue( gridRow, gridColumn, cellExportingEventArgs );

			bool exportComplete = false;

			//determine whether to export a check box as an image rather than text
			if ( this.CheckBoxExportStyle == CheckBoxExportStyle.Image )
			{
				// Tried only in Image style. In any other style a check editor's cell is written
				// as its text.
				exportComplete = this.ExportCheckEditorToCell( gridRow, gridColumn, editor, exportValue, wordTableCellSettings );

				if ( exportComplete )
				{
					return true;
				}
			}

			exportComplete = this.ExportImageRendererToCell( gridRow, gridColumn, editor, exportValue, wordTableCellSettings );
			if ( exportComplete )
			{
				return true;
			}

			exportComplete = this.ExportFormattedTextToCell( gridRow, gridColumn, editor, exportValue, wordTableCellSettings );
			if ( exportComplete )
			{
				return true;
			}

			exportComplete = this.ExportControlContainerEditorToCell( gridRow, documentHeaderInfo, editor, exportValue, wordTableCellSettings );
			if ( exportComplete )
			{
				return true;
			}

			string cellValue = exportValue != null ? exportValue.ToString() : string.Empty;

			// Export the editor's cell text when there is an editor.
			if ( editor != null )
			{
				// With an editor the column's cell text is used, so the output follows the
				// column's formatting rather than the raw value's ToString.
				cellValue = gridColumn.GetCellText( gridRow, exportValue );
			}
			else
			{
				cellValue = exportValue.ToString();
			}

			this.ExportTableCell( cellValue, wordTableCellSettings );
			return true;
		}

		private void ExportNormalRow( UltraGridRow gridRow )
		{
			RowExportingEventArgs rowExportingEventArgs = new RowExportingEventArgs( gridRow );
			this.OnRowExporting( rowExportingEventArgs );
			if ( rowExportingEventArgs.Cancel )
			{
				return;
			}

			// Summary rows are laid out by the summary placeholder map, normal rows by the value
			// map.
			GridExportCache.PlaceholderType placeholderType = gridRow.IsSummaryRow ?
				GridExportCache.PlaceholderType.SummaryValues :
				GridExportCache.PlaceholderType.Values;

			UltraGridBand band = gridRow.Band;

			UIElementBorderStyle uiElementBorderStyleCell = gridRow.BorderStyleCellResolved;
			Word.TableBorderStyle tableBorderStyleCell = Utilities.GetTableBorderStyle( uiElementBorderStyleCell );

			GridExportCache.DocumentBandInfo documentBandInfo = this.GridExportCache.GetDocumentBandInfo( band, placeholderType );

			int[] rowDims = this.GridExportCache.GetRowDimsForRow( gridRow );

			for ( int i = 0, count = rowDims.Length - 1; i < count; i++ )
			{
				int height = rowDims[i + 1] - rowDims[i];
				float heightInPoints = Utilities.PixelsToPoints( height, false );

				//Start the table row.
				this.StartTableRow( false, heightInPoints, band );

				List<GridExportCache.DocumentHeaderInfo> items = documentBandInfo.GetItemsInLogicalRow( i );
				foreach ( GridExportCache.DocumentHeaderInfo item in items )
				{
					GridExportCache.DocumentHeaderInfoType documentHeaderInfoType = item.DocumentHeaderInfoType;
					Word.TableCellVerticalMerge? tableCellVerticalMerge = this.CalculateTableCellVerticalMerge( item, i, ref documentHeaderInfoType );
					if ( null == tableCellVerticalMerge )
					{
						continue;
					}

					switch ( documentHeaderInfoType )
					{
						case GridExportCache.DocumentHeaderInfoType.Summary:
							{
								break;
							}
						case GridExportCache.DocumentHeaderInfoType.Cell:
							{
								// Start the table cell.
								this.ExportNormalCell( gridRow, item, (Word.TableCellVerticalMerge)tableCellVerticalMerge, tableBorderStyleCell );
								break;
							}
						case GridExportCache.DocumentHeaderInfoType.Header:
							{
								this.ExportHeaderCell( item, HeaderTypes.ColumnHeader, (Word.TableCellVerticalMerge)tableCellVerticalMerge, tableBorderStyleCell );
								break;
							}
						case GridExportCache.DocumentHeaderInfoType.Blank:
							{
								this.ExportBlankTableCell( item.SpanX, (Word.TableCellVerticalMerge)tableCellVerticalMerge );
								break;
							}
						default:
							{
								break;
							}
					}
				}

				// End the table row.
				this.EndTableRow();
			}
		}

		/// <summary>
		/// Writes one blank, one-column cell per depth level so the row's content starts right of
		/// the indentation. A level at or beyond the previous row's depth starts a new vertical
		/// merge, and a shallower level continues the merge from the row above. Example: previous
		/// depth 1 and current depth 3 give level 0 Continue and levels 1 and 2 Start.
		/// </summary>
		private void ExportPreCellArea( UltraGridBand band, AppearanceData? appData )
		{
			for ( int i = 0; i < this.currentDepth; i++ )
			{
				Word.TableCellVerticalMerge tableCellVerticalMerge;
				if ( i >= this.lastPreCellAreaDepth )
				{
					tableCellVerticalMerge = Word.TableCellVerticalMerge.Start;
				}
				else
				{
					tableCellVerticalMerge = Word.TableCellVerticalMerge.Continue;
				}

				this.ExportBlankTableCell( 1, tableCellVerticalMerge, appData );
			}

			// Rows of a nested table run at depth 0 and set this back to 0, so the next outer row
			// starts fresh merges instead of continuing the ones above the nested table.
			this.lastPreCellAreaDepth = this.currentDepth;
		}

		private void ExportRow( UltraGridRow row )
		{
			if ( row.IsSummaryRow )
			{
				this.ExportSummaryRow( (UltraGridSummaryRow)row, null );
			}
			else if ( row.IsGroupByRow )
			{
				this.ExportGroupByRow( (UltraGridGroupByRow)row );
			}
			else
			{
				this.ExportNormalRow( row );
			}
		}

		/// <summary>
		/// Writes the summaries at one column position. None gives a blank cell in the footer
		/// appearance, and one summary fills the cell. More than one go into a nested one-column
		/// table with one row each.
		/// </summary>
		private void ExportSummaryCellHelper( UltraGridSummaryRow summaryRow, GridExportCache.DocumentHeaderInfo documentHeaderInfo, UltraGrid grid, Word.TableCellVerticalMerge tableCellVerticalMerge, Word.TableBorderStyle tableBorderStyle, UltraGridGroupByRow groupByRow )
		{
			UltraGridColumn gridColumn = documentHeaderInfo.Column;

			// Check to see whether or not there are summaries.
			List<SummaryValue> summaryCollection = this.GetSummaryValuesForColumn( summaryRow, gridColumn );

			int columnSpan = documentHeaderInfo.SpanX;
			int countOfSummaryValues = summaryCollection.Count;

			if ( 0 == countOfSummaryValues )
			{
				// There aren't any summaries.
				AppearanceData appData = this.GetResolvedSummaryCellAppearance( summaryRow, null, groupByRow );
				this.ExportBlankTableCell( columnSpan, tableCellVerticalMerge, appData, tableBorderStyle, null );
				return;
			}
			else if ( 1 == countOfSummaryValues )
			{
				// There is only one Summary displayed. Let the summary take up the entire cell.
				this.ExportSummaryCell( summaryRow, summaryCollection[0], 0, columnSpan, tableCellVerticalMerge, tableBorderStyle, groupByRow );
				return;
			}

			// There is more than one Summary displayed in this cell. Put a table within the cell.
			else if ( countOfSummaryValues > 1 )
			{
				UltraGridBand band = summaryRow.Band;

				// Outer Table Properties. This table contains one cell with one table inside.
				this.StartTableCell( columnSpan, tableCellVerticalMerge, null, Word.TableBorderStyle.None, Word.TableBorderSides.None, Word.Padding.Empty );
				Word.TableProperties outerTableProperties = this.CreateTableProperties( Word.TableBorderStyle.None, Word.TableBorderSides.None );
				// The holding cell is opened without borders or padding, and the nested table uses
				// fixed layout at 100 percent, so it fills the cell edge to edge.
				outerTableProperties.Layout = Word.TableLayout.Fixed;
				outerTableProperties.PreferredWidthAsPercentage = 100.0f;

				// Inner Table Properties. This is a cell containing a virtual "table" in each cell.
				this.wordDocumentWriter.StartTable( 1, outerTableProperties );

				// We have to set the currentDepth temporarily to zero
				// as the virtual table is inside one table cell.
				int tempDepth = this.currentDepth;
				// At depth 0, StartTableRow adds no indentation cells inside the nested table.
				this.currentDepth = 0;
				try
				{
					// Iterate through list of summaries.
					AppearanceData rowAppearance = this.GetResolvedSummaryCellAppearance( summaryRow, null, groupByRow );
					for ( int i = 0; i < countOfSummaryValues; i++ )
					{
						SummaryValue summaryValue = summaryCollection[i];
						// Integer division happens before the cast: a row height of 50 shared by 3
						// summaries gives 16.
						this.StartTableRow( false, (float)( summaryRow.Height / countOfSummaryValues ), band, rowAppearance );

						this.ExportSummaryCell( summaryRow, summaryValue, i, columnSpan, Word.TableCellVerticalMerge.None, tableBorderStyle, groupByRow, true );
						this.EndTableRow();

					}
				}
				finally
				{
					this.currentDepth = tempDepth;
				}

				// End the inner table, and then the outer one.
				this.wordDocumentWriter.EndTable();
				// The nested table closes inside its holding cell, and the cell closes after it.
				this.EndTableCell();
			}
		}

		private void ExportSummaryCell( UltraGridSummaryRow summaryRow, SummaryValue summaryValue, int level, int columnSpan, Word.TableCellVerticalMerge tableCellVerticalMerge, Word.TableBorderStyle tableBorderStyle, UltraGridGroupByRow groupByRow )
		{
			this.ExportSummaryCell( summaryRow, summaryValue, level, columnSpan, tableCellVerticalMerge, tableBorderStyle, groupByRow, false );
		}

		private void ExportSummaryCell( UltraGridSummaryRow summaryRow, SummaryValue summaryValue, int level, int columnSpan, Word.TableCellVerticalMerge tableCellVerticalMerge, Word.TableBorderStyle tableBorderStyle, UltraGridGroupByRow groupByRow, bool forceBorderSides )
		{
			AppearanceData appData = new AppearanceData();
			AppearancePropFlags requiredFlags = ReportRelevantPropFlags;
			// The flags are passed by reference. The summary value clears the ones it resolved,
			// and the group-by row fills only what is still missing.
			summaryValue.ResolveAppearance( summaryRow, ref appData, ref requiredFlags );

			if ( null != groupByRow && requiredFlags != 0 )
				groupByRow.ResolveAppearance( ref appData, requiredFlags );

			WordTableCellSettings wordTableCellSettings = this.CreateWordTableCellSettings( columnSpan, ref appData, tableCellVerticalMerge, tableBorderStyle );
			if ( forceBorderSides )
			{
				// Nested tables are created without borders, so their cells carry all four borders
				// themselves.
				wordTableCellSettings.TableCellProperties.BorderProperties.Sides = Word.TableBorderSides.All;
			}

			SummaryCellExportingEventArgs summaryCellExportingEventArgs = new SummaryCellExportingEventArgs( summaryValue, level, wordTableCellSettings );
			this.OnSummaryCellExporting( summaryCellExportingEventArgs );

			string cellValue = ( summaryCellExportingEventArgs.ExportValue != null ) ? summaryCellExportingEventArgs.ExportValue.ToString() : string.Empty;

			this.ExportTableCell( cellValue, wordTableCellSettings );
		}

		/// <summary>
		/// Writes up to three areas, each only when its height is above zero: a caption row, the
		/// fixed footer rows laid out like the band's cells, and the free-form footer as a nested
		/// three-column table.
		/// </summary>
		private void ExportSummaryRow( UltraGridSummaryRow summaryRow, UltraGridGroupByRow groupByRow )
		{
			SummaryRowExportingEventArgs summaryRowExportingEventArgs = new SummaryRowExportingEventArgs( summaryRow );
			this.OnSummaryRowExporting( summaryRowExportingEventArgs );
			if ( summaryRowExportingEventArgs.Cancel )
			{
				return;
			}

			UltraGridBand band = summaryRow.Band;
			UltraGrid grid = band.Layout.Grid as UltraGrid;

			UIElementBorderStyle uiElementBorderStyleSummaryValue = band.BorderStyleSummaryValueResolved;
			Word.TableBorderStyle tableBorderStyleSummaryValue = Utilities.GetTableBorderStyle( uiElementBorderStyleSummaryValue );

			UIElementBorderStyle uiElementBorderStyleCaption = band.BorderStyleSummaryFooterCaptionResolved;
			Word.TableBorderStyle tableBorderStyleCaption = Utilities.GetTableBorderStyle( uiElementBorderStyleCaption );

			UIElementBorderStyle uiElementBorderStyleHeader = band.BorderStyleHeaderResolved;
			Word.TableBorderStyle tableBorderStyleHeader = Utilities.GetTableBorderStyle( uiElementBorderStyleHeader );

			RowsCollection rows = summaryRow.ParentCollection;
			GridExportCache.DocumentBandInfo documentBandInfo = this.GridExportCache.GetDocumentBandInfo( summaryRow );

			// Calculate with the values in the structure were created with geometry calculations.
			SummaryValuesCollection summaryValuesCollection = rows.SummaryValues;
			int captionAreaHeight = summaryValuesCollection.GetCaptionAreaHeight( summaryRow );
			bool? hasCaptionAreaRows = ( captionAreaHeight > 0 ) ? true : false;
			int fixedAreaFooterHeight = summaryValuesCollection.GetFixedFooterAreaHeight( summaryRow );
			bool? hasFixedAreaFooterRows = ( fixedAreaFooterHeight > 0 ) ? true : false;
			int freeFormFooterHeight = summaryValuesCollection.GetFreeFormFooterAreaHeight( summaryRow );
			bool? hasFreeformFooterRows = ( freeFormFooterHeight > 0 ) ? true : false;

			AppearanceData? rowAppearance = null;
			// Paired with the decrement at the end of this method. Both are keyed on groupByRow
			// alone.
			if ( null != groupByRow )
			{
				// Indent the row by a level.
				this.currentDepth++;
				rowAppearance = this.GetResolvedSummaryCellAppearance( summaryRow, null, groupByRow );
			}

			if ( (bool)hasCaptionAreaRows )
			{
				// Start the table row.
				float rowHeightPoints = Utilities.PixelsToPoints( captionAreaHeight, false );
				this.StartTableRow( false, rowHeightPoints, band, rowAppearance );

				// Resolve the Summary Footer Caption Appearance to be used when exporting the summary row.
				AppearanceData appData = new AppearanceData();
				AppearancePropFlags requiredFlags = ReportRelevantPropFlags;
				summaryValuesCollection.ResolveSummaryFooterCaptionAppearance( ref appData, ref requiredFlags );
				string resolvedSummaryFooterCaption = summaryValuesCollection.SummaryFooterCaptionResolved;
				// Spans the grid's columns without the group-by indentation columns.
				int totalLogicalColumnCount = this.GetGridLogicalColumnCount();
				WordTableCellSettings wordTableCellSettings = this.CreateWordTableCellSettings( totalLogicalColumnCount, ref appData, Word.TableCellVerticalMerge.None, tableBorderStyleCaption );
				this.ExportTableCell( resolvedSummaryFooterCaption, wordTableCellSettings );
				this.EndTableRow();
			}

			// Check to see if UltraGridSummaryRow.FixedFooterArea is false before exporting
			// the Columns and Groups footer area.
			if ( (bool)hasFixedAreaFooterRows )
			{
				// Uses the summary row's own row dimensions, one Word row per logical row.
				int[] rowDims = this.GridExportCache.GetRowDimsForRow( summaryRow );
				for ( int i = 0, count = rowDims.Length - 1; i < count; i++ )
				{
					int height = rowDims[i + 1] - rowDims[i];
					float heightInPoints = Utilities.PixelsToPoints( height, false );

					//Start the table row.
					this.StartTableRow( false, heightInPoints, band, rowAppearance );

					List<GridExportCache.DocumentHeaderInfo> items = documentBandInfo.GetItemsInLogicalRow( i );
					foreach ( GridExportCache.DocumentHeaderInfo item in items )
					{
						GridExportCache.DocumentHeaderInfoType documentHeaderInfoType = item.DocumentHeaderInfoType;
						Word.TableCellVerticalMerge? tableCellVerticalMerge = this.CalculateTableCellVerticalMerge( item, i, ref documentHeaderInfoType );

						if ( null == tableCellVerticalMerge )
						{
							continue;
						}

						int columnSpan = item.SpanX;

						switch ( documentHeaderInfoType )
						{
							case GridExportCache.DocumentHeaderInfoType.Cell:
							default:
								{
									break;
								}
							case GridExportCache.DocumentHeaderInfoType.Header:
								{
									this.ExportHeaderCell( item, HeaderTypes.ColumnHeader, (Word.TableCellVerticalMerge)tableCellVerticalMerge, tableBorderStyleHeader );
									break;
								}
							case GridExportCache.DocumentHeaderInfoType.Blank:
								{
									// Blank footer cells take the summary footer appearance, or
									// the group-by row's appearance when there is one.
									AppearanceData appData = this.GetResolvedSummaryCellAppearance( summaryRow, null, groupByRow );
									this.ExportBlankTableCell( columnSpan, (Word.TableCellVerticalMerge)tableCellVerticalMerge, appData );
									break;
								}
							case GridExportCache.DocumentHeaderInfoType.Summary:
								{
									this.ExportSummaryCellHelper( summaryRow, item, grid, (Word.TableCellVerticalMerge)tableCellVerticalMerge, tableBorderStyleSummaryValue, groupByRow );
									break;
								}
						}
					}

					// End the table row.
					this.EndTableRow();
				}
			}
			// Export the freeform footers.
			if ( (bool)hasFreeformFooterRows )
			{
				// Each UltraGridSummaryRow has a 3-column outer structure.
				int count = this.GetLogicalColumnCount( band, true );
				// Example: 5 logical columns at depth 1 give a span of 4, which fills the row
				// together with one indentation cell.
				int columnSpan = count - this.currentDepth;

				// Exporting SummaryCells, including embedding another table.
				// Outer Table.
				this.StartTableRow( false, null, band, rowAppearance );
				this.StartTableCell( columnSpan, Word.TableCellVerticalMerge.None, null, tableBorderStyleSummaryValue, null, Word.Padding.Empty );

				Word.TableProperties outerTableProperties = this.CreateTableProperties( Word.TableBorderStyle.None, Word.TableBorderSides.None );
				outerTableProperties.PreferredWidthAsPercentage = 100.0f;
				outerTableProperties.Layout = Word.TableLayout.Fixed;
				// One column each for the Left, Center and Right summary positions.
				this.wordDocumentWriter.StartTable( 3, outerTableProperties );

				// We have to set the currentDepth temporarily to zero as
				// the virtual table is inside one table cell.
				int tempDepth = this.currentDepth;
				this.currentDepth = 0;
				try
				{
					int i = 0;
					SummaryValue leftSummaryValue = summaryValuesCollection.GetSummaryValueFromPosition( SummaryPosition.Left, null, i, summaryRow );
					SummaryValue centerSummaryValue = summaryValuesCollection.GetSummaryValueFromPosition( SummaryPosition.Center, null, i, summaryRow );
					SummaryValue rightSummaryValue = summaryValuesCollection.GetSummaryValueFromPosition( SummaryPosition.Right, null, i, summaryRow );
					// Line i continues while any of the three positions still has a summary. A
					// position that runs out first gets a blank cell, so every line keeps three
					// cells.
					while ( ( null != leftSummaryValue ) || ( null != centerSummaryValue ) || ( null != rightSummaryValue ) )
					{
						int height = summaryValuesCollection.GetFreeFormSummaryLineHeight( i, summaryRow );
						float heightInPoints = (float)height;

						this.StartTableRow( false, heightInPoints, band );

						// Export the three structures - left, center, and right.
						this.ExportFreeFormSummaryCell( leftSummaryValue, summaryRow, i, tableBorderStyleSummaryValue, groupByRow );
						this.ExportFreeFormSummaryCell( centerSummaryValue, summaryRow, i, tableBorderStyleSummaryValue, groupByRow );
						this.ExportFreeFormSummaryCell( rightSummaryValue, summaryRow, i, tableBorderStyleSummaryValue, groupByRow );

						// End the row.
						this.EndTableRow();
						i++;
						leftSummaryValue = summaryValuesCollection.GetSummaryValueFromPosition( SummaryPosition.Left, null, i, summaryRow );
						centerSummaryValue = summaryValuesCollection.GetSummaryValueFromPosition( SummaryPosition.Center, null, i, summaryRow );
						rightSummaryValue = summaryValuesCollection.GetSummaryValueFromPosition( SummaryPosition.Right, null, i, summaryRow );
					}
				}
				finally
				{
					this.currentDepth = tempDepth;
				}

				// End the outer table.
				this.wordDocumentWriter.EndTable();

				// The nested table, its holding cell and then the outer row close in that order.
				this.EndTableCell();
				this.EndTableRow();
			}

			if ( null != groupByRow )
			{
				// Get the depth back after rendering Summaries.
				this.currentDepth--;
			}
		}

		/// <summary>
		/// Free-form cells span one column of the three-column nested table. An empty position
		/// still writes a cell so the row stays complete.
		/// </summary>
		private void ExportFreeFormSummaryCell( SummaryValue summaryValue, UltraGridSummaryRow summaryRow, int level, Word.TableBorderStyle tableBorderStyle, UltraGridGroupByRow groupByRow )
		{
			if ( summaryValue != null )
			{
				this.ExportSummaryCell( summaryRow, summaryValue, level, 1, Word.TableCellVerticalMerge.None, tableBorderStyle, groupByRow, true );
			}
			else
			{
				AppearanceData appData = this.GetResolvedSummaryCellAppearance( summaryRow, null, groupByRow );
				this.ExportBlankTableCell( 1, Word.TableCellVerticalMerge.None, appData );
			}
		}

		/// <summary>
		/// Writes the text and, when the appearance carries an image, adds an anchored picture
		/// behind the text in the same paragraph. The picture's anchor follows where the text sits
		/// relative to the image, with a padding of 2 on the side that faces the text.
		/// </summary>
		private void ExportTableCell( string text, WordTableCellSettings wordTableCellSettings )
		{
			this.StartTableCell( wordTableCellSettings.TableCellProperties );

			bool exportTextBool = ( null != text && text.Length > 0 ) ? true : false;

			AppearanceData appData = wordTableCellSettings.AppData;

			Image image = this.GraphicsCache.GetImage( ref appData );

			bool exportImageBool = ( null != image ) ? true : false;
            
            this.wordDocumentWriter.StartParagraph( wordTableCellSettings.ParagraphProperties );

			// Default image alignments fall back to Left and Middle, the same defaults
			// GetTextPlacement uses.
			HAlign ImageHAlign = (appData.ImageHAlign != HAlign.Default ) ? appData.ImageHAlign : HAlign.Left;
			VAlign ImageVAlign = (appData.ImageVAlign != VAlign.Default ) ? appData.ImageVAlign : VAlign.Middle;

			TextPlacement textPlacement = this.GetTextPlacement( ref appData );

			if ( exportImageBool )
			{
				Word.AnchorHorizontalAlignment horizontalAlignment = Word.AnchorHorizontalAlignment.Left;
				Word.AnchorVerticalAlignment verticalAlignment = Word.AnchorVerticalAlignment.Center;
				Word.Padding? padding = null;

				switch ( textPlacement )
				{
					case TextPlacement.Right:
						{
							horizontalAlignment = Word.AnchorHorizontalAlignment.Left;
							padding = new Word.Padding( 0.0f, 0.0f, 2.0f, 0.0f );
							break;
						}
					case TextPlacement.Left:
						{
							horizontalAlignment = Word.AnchorHorizontalAlignment.Right;
							padding = new Word.Padding( 2.0f, 0.0f, 0.0f, 0.0f );
							break;
						}
					case TextPlacement.Below:
						{
							verticalAlignment = Word.AnchorVerticalAlignment.Top;
							padding = new Word.Padding( 0.0f, 0.0f, 0.0f, 2.0f );
							break;
						}
					case TextPlacement.Above:
						{
							verticalAlignment = Word.AnchorVerticalAlignment.Bottom;
							padding = new Word.Padding( 0.0f, 2.0f, 0.0f, 0.0f );
							break;
						}
				}

				// Side placements take the image's vertical alignment; placements above and below
				// take its horizontal alignment. Any other value keeps the anchor chosen in the
				// switch above.
				switch ( textPlacement )
				{
					case TextPlacement.Left:
					case TextPlacement.Right:
						{
							switch ( ImageVAlign )
							{
								case VAlign.Top:
									{
										verticalAlignment = Word.AnchorVerticalAlignment.Top;
										break;
									}
								case VAlign.Bottom:
									{
										verticalAlignment = Word.AnchorVerticalAlignment.Bottom;
										break;
									}
								default:
									{
										verticalAlignment = Word.AnchorVerticalAlignment.Center;
										break;
									}
							}
							break;
						}
					case TextPlacement.Above:
					case TextPlacement.Below:
						{
							switch ( ImageHAlign )
							{
								case HAlign.Left:
									{
										horizontalAlignment = Word.AnchorHorizontalAlignment.Left;
										break;
									}
								case HAlign.Right:
									{
										horizontalAlignment = Word.AnchorHorizontalAlignment.Right;
										break;
									}
								case HAlign.Center:
									{
										horizontalAlignment = Word.AnchorHorizontalAlignment.Center;
										break;
									}
							}
							break;
						}
				}

				Word.AnchoredPicture anchoredPicture = this.wordDocumentWriter.CreateAnchoredPicture( image );
                if (padding != null)
                    anchoredPicture.TextPadding = (Infragistics.Documents.Word.Padding)padding;
				// Text in background keeps the picture from pushing the text aside.
				anchoredPicture.TextWrapping = Word.AnchorTextWrapping.TextInBackground;
                anchoredPicture.HorizontalAlignment = horizontalAlignment;
                anchoredPicture.VerticalAlignment = verticalAlignment;
				this.wordDocumentWriter.AddAnchoredPicture( anchoredPicture );
			}

            //create run
            if (exportTextBool)
            {
                // Empty or null text writes no run, but the cell still gets its paragraph.
                this.wordDocumentWriter.AddTextRun( text, wordTableCellSettings.Font );
            }


			this.wordDocumentWriter.EndParagraph();
			this.EndTableCell();
		}

		private void ExportTableCell( System.Drawing.Image image, WordTableCellSettings wordTableCellSettings )
		{
			this.StartTableCell( wordTableCellSettings.TableCellProperties );

			this.wordDocumentWriter.StartParagraph( wordTableCellSettings.ParagraphProperties );

			if ( null != image )
			{
				Infragistics.Documents.Word.InlinePicture inlinePicture = this.wordDocumentWriter.CreateInlinePicture( image );
				this.wordDocumentWriter.AddInlinePicture( inlinePicture );
			}

			this.wordDocumentWriter.EndParagraph();
			this.EndTableCell();
		}

		/// <summary>
		/// Picks the alignment source to match the exporter that will write the cell, so the
		/// alignment fits what ends up in it.
		/// </summary>
		private void GetAlignments( Infragistics.Win.EmbeddableEditorBase editor,
			ref AppearanceData appData,
			out Word.TableCellVerticalAlignment verticalAlignment,
			out Word.ParagraphAlignment paragraphAlignment )
		{
			HAlign hAlign;
			VAlign vAlign;

			if ( editor is Infragistics.Win.CheckEditor && this.CheckBoxExportStyle == CheckBoxExportStyle.Image )
			{
				Infragistics.Win.CheckEditor checkEditor = (Infragistics.Win.CheckEditor)editor;
				hAlign = Utilities.GetHAlign( checkEditor.CheckAlign );
				vAlign = Utilities.GetVAlign( checkEditor.CheckAlign );
			}
			else if ( editor is Infragistics.Win.EmbeddableImageRenderer )
			{
				hAlign = appData.ImageHAlign;
				vAlign = appData.ImageVAlign;
			}
			else if ( editor is Infragistics.Win.ControlContainerEditor && ( (Infragistics.Win.ControlContainerEditor)editor ).RenderingControl != null )
			{
				// This is the same case in which ExportControlContainerEditorToCell writes an
				// image, so that image is centred.
				hAlign = Infragistics.Win.HAlign.Center;
				vAlign = Infragistics.Win.VAlign.Middle;
			}
			else
			{
				hAlign = appData.TextHAlign;
				vAlign = appData.TextVAlign;
			}

			paragraphAlignment = Utilities.GetParagraphAlignment( hAlign );
			verticalAlignment = Utilities.GetTableCellVerticalAlignment( vAlign );
		}

		private int GetBandIndentInPixels( UltraGridBand band )
		{
			return band.GetExtent( BandOrigin.PreRowArea ) - band.GetExtent( BandOrigin.RowSelector );
		}

		private float GetBandIndentInPoints( UltraGridBand band )
		{
			int bandIndent = this.GetBandIndentInPixels( band );
			float bandIndentInPoints = Utilities.PixelsToPoints( bandIndent, true );

			return bandIndentInPoints;
		}

		private object GetCellExportValue( UltraGridRow gridRow, UltraGridColumn gridColumn, CellExportingEventArgs args )
		{
			object exportValue;
			// Use the value of the cell unless the event set an export value.
			if ( null == args || false == args.IsExportValueSet )
			{
				if ( false == gridRow.IsSummaryRow )
				{
					exportValue = gridRow.GetCellValue( gridColumn );
				}
				else
				{
					SummaryValue summaryValue = gridRow.ParentCollection.SummaryValues.GetSummaryValueFromPosition( SummaryPosition.UseSummaryPositionColumn, gridColumn, 0 );
					if ( summaryValue != null )
					{
						exportValue = summaryValue.SummaryText;
					}
					else
					{
						exportValue = null;
					}
				}
			}
			else
			{
				exportValue = args.ExportValue;
			}

			return exportValue;
		}

		private CheckState GetCheckState( UltraGridRow gridRow, UltraGridColumn gridColumn, object exportValue )
		{
			Infragistics.Win.CheckEditor checkEditor = gridRow.GetEditorResolved( gridColumn ) as Infragistics.Win.CheckEditor;
			if ( null == checkEditor )
			{
				// A cell without a check editor gives Indeterminate.
				return CheckState.Indeterminate;
			}

			EmbeddableEditorOwnerBase owner;
			object context;
			Infragistics.Win.UltraWinGrid.GridExportCache.GetOwnerInfo( gridRow, gridColumn, out owner, out context );

			return checkEditor.GetOwnerCheckState( exportValue, owner, context );
		}

		/// <summary>
		/// ColDims holds boundaries, so there is one column fewer. Example: 4 boundaries give 3
		/// columns, and adding 2 group-by columns gives 5.
		/// </summary>
		private int GetLogicalColumnCount( UltraGridBand band, bool includeGroupByIndentationColumns )
		{
			GridExportCache.DocumentBandInfo documentBandInfo = this.GridExportCache.GetDocumentBandInfo( band, Infragistics.Win.UltraWinGrid.GridExportCache.PlaceholderType.ColumnHeaders );

			int count = documentBandInfo.ColDims.Length - 1;
			if ( includeGroupByIndentationColumns )
			{
				count += documentBandInfo.GroupByColumnCount;
			}

			return count;
		}

		private int GetMaxHierarchyLevel( UltraGridLayout layout )
		{
			int maxLevel = 0;
			foreach ( UltraGridBand band in layout.Bands )
			{
				maxLevel = maxLevel + 1 + band.Columns.Count;
			}
			return maxLevel;
		}

		/// <summary>
		/// Collects summaries at positions 0, 1, 2 and so on, stopping at the first null, so a gap
		/// ends the list. Returns an empty list when there are none.
		/// </summary>
		private List<SummaryValue> GetSummaryValuesForColumn( UltraGridSummaryRow summaryRow, UltraGridColumn gridColumn )
		{
			List<SummaryValue> summaryCollection = new List<SummaryValue>();

			SummaryValue summaryValue;
			SummaryValuesCollection summaryValuesCollection = summaryRow.ParentCollection.SummaryValues;

			int i = 0;
			do
			{
				summaryValue = summaryValuesCollection.GetSummaryValueFromPosition( SummaryPosition.UseSummaryPositionColumn, gridColumn, i, summaryRow );
				if ( summaryValue != null )
				{
					summaryCollection.Add( summaryValue );
				}
				i++;
			} while ( summaryValue != null );

			return summaryCollection;
		}

		private AppearanceData GetResolvedLayoutAppearance( UltraGridLayout exportLayout )
		{
			AppearanceData appearanceData = new AppearanceData();
			AppearancePropFlags appearancePropFlags = ReportRelevantPropFlags;
			exportLayout.ResolveLayoutAppearance( ref appearanceData, ref appearancePropFlags, false );
			return appearanceData;
		}

		/// <summary>
		/// Resolves in priority order: the summary value first, then the group-by row, or the
		/// footer appearance when there is no group-by row. Later sources fill only the flags still
		/// requested.
		/// </summary>
		private AppearanceData GetResolvedSummaryCellAppearance( UltraGridSummaryRow summaryRow, SummaryValue summaryValue, UltraGridGroupByRow groupByRow )
		{
			AppearanceData appearanceData = new AppearanceData();
			AppearancePropFlags appearancePropFlags = ReportRelevantPropFlags;

			if ( null != summaryValue )
			{
				summaryValue.ResolveAppearance( summaryRow, ref appearanceData, ref appearancePropFlags );

				// A transparent back color is resolved again.
				if ( appearanceData.BackColor.A == 0 )
				{
					// Clearing the color and requesting it again lets the group-by row or the
					// footer appearance supply it.
					appearanceData.BackColor = Color.Empty;
					appearancePropFlags |= AppearancePropFlags.BackColor;
				}
			}

			if ( appearancePropFlags != 0 )
			{
				if ( null != groupByRow )
					groupByRow.ResolveAppearance( ref appearanceData, appearancePropFlags );
				else
				{
					SummaryValuesCollection parent;

					if ( null != summaryValue )
						parent = summaryValue.ParentCollection;
					else
					{
						RowsCollection rows = summaryRow.ParentCollection;
						parent = rows.SummaryValues;
					}

					parent.ResolveSummaryFooterAppearance( summaryRow, ref appearanceData, ref appearancePropFlags );
				}
			}

			return appearanceData;
		}

		/// <summary>
		/// Works out where the text sits relative to the image, with missing alignments defaulting
		/// to Left and Middle. If either is centred horizontally, the text goes Above when its
		/// vertical value compares lower than the image's, and Below otherwise. If both share a
		/// side, the text goes to the other side, so text and image both Right give Left. Otherwise
		/// the order of the enum values decides. These comparisons depend on the declared order of
		/// HAlign and VAlign.
		/// </summary>
		private TextPlacement GetTextPlacement( ref AppearanceData appData )
		{
			HAlign imageHAlign = ( appData.ImageHAlign != HAlign.Default ) ? appData.ImageHAlign : HAlign.Left;
			VAlign imageVAlign = ( appData.ImageVAlign != VAlign.Default ) ? appData.ImageVAlign : VAlign.Middle;
			HAlign textHAlign = ( appData.TextHAlign != HAlign.Default ) ? appData.TextHAlign : HAlign.Left;
			VAlign textVAlign = ( appData.TextVAlign != VAlign.Default ) ? appData.TextVAlign : VAlign.Middle;

			if ( imageHAlign == HAlign.Center || textHAlign == HAlign.Center )
			{
				// Bottom or Above.
				if ( textVAlign < imageVAlign )
				{
					return TextPlacement.Above;
				}
				// Top or Below.
				else
				{
					return TextPlacement.Below;
				}
			}
			else
			{
				if ( textHAlign == imageHAlign )
				{
					if ( textHAlign == HAlign.Right )
					{
						return TextPlacement.Left;
					}
					else
					{
						return TextPlacement.Right;
					}
				}
				else
				{
					if ( textHAlign < imageHAlign )
					{
						return TextPlacement.Left;
					}
					else
					{
						return TextPlacement.Right;
					}
				}
			}
		}

		/// <summary>
		/// Resets the cell and row border styles on the export layout's override.
		/// </summary>
		internal void InitializeExportLayoutInternal( UltraGridLayout exportLayout )
		{
			exportLayout.Override.ResetBorderStyleCell();
			exportLayout.Override.ResetBorderStyleRow();
		}

		/// <summary>
		/// The table's columns come from band 0 only. When band 0 has no columns nothing else is
		/// written. With no rows at all, band 0's headers are still written so the table has
		/// content.
		/// </summary>
		private void InitializeWordDocument( UltraGridExporterHelper ultraGridExporterHelper, UltraGridLayout exportLayout )
		{
			// Create the initial table with as many columns as are displayed in the grid. Also create
			// the appropriate number of columns for the group by rows. The creation of the table 
			// will take place in the CreateReportTable() method. Thereafter, we will move on to exporting the first header row.
			bool canContinue = this.CreateReportTable( ultraGridExporterHelper, exportLayout.Bands[0] );

			if ( false == canContinue )
			{
				return;
			}

			this.ExportFixedHeadersOnTop( ultraGridExporterHelper, exportLayout );

			if ( exportLayout.Rows.Count == 0 )
			{
				this.ExportHeaderRow( ultraGridExporterHelper, exportLayout.Bands[0] );
			}
		}

		/// <summary>
		/// Runs only for synchronous exports. Column auto-sizing measures the visible rows and
		/// leaves chaptered and multi-line columns at their current width.
		/// </summary>
		private void PrepareLayoutBeforeExportStarted( UltraGridLayout exportLayout )
		{
			this.InitializeExportLayoutInternal( exportLayout );

			// Before we start exporting, autosize the columns since rows don't auto-fit.
			if ( this.AutoSizeColumns )
			{
				foreach ( UltraGridBand band in exportLayout.Bands )
				{
					if ( band.Hidden )
					{
						continue;
					}

					foreach ( UltraGridColumn column in band.Columns )
					{
						if ( !column.IsChaptered && column.CellMultiLineResolved != DefaultableBoolean.True )
						{
							column.PerformAutoResize( PerformAutoSizeType.VisibleRows );
						}
					}
				}
			}
		}

		/// <summary>
		/// Puts the export layout into a flat shape: vertical bands, no auto-fit, no filter UI, no
		/// expansion indicators, no row selectors and a single band level.
		/// </summary>
		private void PrepareLayoutAfterExportStarted( UltraGridLayout exportLayout )
		{
			// Prepare the layout.
			if ( exportLayout.ViewStyleBand == ViewStyleBand.Horizontal )
			{
				exportLayout.ViewStyleBand = ViewStyleBand.Vertical;
			}
			exportLayout.AutoFitStyle = AutoFitStyle.None;
			exportLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
			exportLayout.Override.ExpansionIndicator = ShowExpansionIndicator.Never;
			exportLayout.Override.RowSelectors = DefaultableBoolean.False;

			// Together with hiding the child bands below, this limits the export to band 0's rows.
			exportLayout.MaxBandDepth = 1;

			// Check for top-level band with child bands.
			if ( exportLayout.Bands[0].HasChildBands( true ) )
			{
				// Hide child bands.
				for ( int i = 1; i < exportLayout.Bands.Count; i++ )
				{
					exportLayout.Bands[i].Hidden = true;
				}
			}

			foreach ( UltraGridBand band in exportLayout.Bands )
			{
				// Only band 0 gets these per-band settings, since it is the only band exported.
				if ( 0 != band.Index )
					continue;

				band.CardView = false;
				band.Override.AllowRowFiltering = DefaultableBoolean.False;
				band.Override.ExpansionIndicator = ShowExpansionIndicator.Never;

				// In the export process, we're always exporting the first UltraGridBand.
				// Thus, retrieve layout modification properties from
				// the first band.
				bool useRowLayout = band.UseRowLayout;

				foreach ( UltraGridColumn column in band.Columns )
				{
					column.Header.ExclusiveColScrollRegion = null;

					// Using RowLayout properties rather than grid view properties.
					if ( useRowLayout )
					{
						// Clear the Label and Cell padding.
						//
						//       Label padding is ignored in the RowLayout rendering 
						//       area - the full rectangle of the Label will be used 
						//       to render the hAlign and vAlign specified in the 
						//       appearance ...so the padding will have no effect.  
						//       The space between labels is determined by the 
						//       defined SplitterBarThickness.)
						//
						column.RowLayoutColumnInfo.LabelInsets.Reset();

						//
						//       "Cell padding" is stored on a per row per column basis, 
						//       so columns in different rows can't use the same value.
						//
						column.RowLayoutColumnInfo.CellInsets.Reset();
					}
				}

				if ( this.AutoSizeRows )
				{
					band.Override.RowSizing = RowSizing.AutoFree;
				}
				band.Override.RowSelectors = DefaultableBoolean.False;
			}

			// Regenerates the layout's elements, so the report cache built next reads the modified
			// layout.
			exportLayout.UIElement.VerifyChildElements( true );
		}

		/// <summary>
		/// Needs the writer's Unit, so it can only be used while an export runs. Converts pixels to
		/// points, then points to the writer's unit.
		/// </summary>
		private float PixelsToWordUnits( int sizeInPixels, bool horizontal )
		{
			// Convert from pixels to points.
			float points = Utilities.PixelsToPoints( sizeInPixels, horizontal );

			// Convert from points to Word units.
			float wordUnits = Word.WordDocumentWriter.ConvertUnits( points, Word.UnitOfMeasurement.Points, this.wordDocumentWriter.Unit );
			return wordUnits;
		}

		/// <summary>
		/// The same two-step conversion, applied to each dimension.
		/// </summary>
		private SizeF PixelsToWordUnits( Size sizeInPixels )
		{
			// Convert from pixels to points.
			SizeF points = Utilities.PixelsToPoints( (SizeF)sizeInPixels );
            points.Width = Word.WordDocumentWriter.ConvertUnits(points.Width, Word.UnitOfMeasurement.Points, this.wordDocumentWriter.Unit);
            points.Height = Word.WordDocumentWriter.ConvertUnits(points.Height, Word.UnitOfMeasurement.Points, this.wordDocumentWriter.Unit);
			return points;
		}

		/// <summary>
		/// Resolves the band's appearance as it applies to headers, for cells that have no header
		/// object of their own.
		/// </summary>
		private static AppearanceData ResolveHeaderAppearance( UltraGridBand band )
		{
			AppearanceData appData = new AppearanceData();
			AppearancePropFlags requestedProps = ReportRelevantPropFlags;

			ResolveAppearanceContext context = new Infragistics.Win.UltraWinGrid.ResolveAppearanceContext( typeof( Infragistics.Win.UltraWinGrid.HeaderBase ), requestedProps );

			band.ResolveAppearance( ref appData, ref context );
			return appData;
		}

		/// <summary>
		/// Headers repeat per island only when all of these hold: the island is not group-by rows
		/// and the band shows headers on top. They must not be fixed on top, since those were
		/// written once at the start, and labels must not sit with the cell data. For
		/// once-per-island placement, the island must also have no header yet.
		/// </summary>
		private bool ShouldIslandShowColumnHeaders( RowsCollection rows )
		{
			if ( rows.IsGroupByRows )
				return false;

			UltraGridBand band = rows.Band;

			// The island is not using colheaders on top.
			if ( !this.GridExportCache.HasVisibleGroupsOrColumnHeadersOnTop( band ) )
				return false;

			HeaderPlacement headerPlacement = band.HeaderPlacementResolved;

			// The island is set to use fixed headers.
			if ( HeaderPlacement.FixedOnTop == headerPlacement )
				return false;

			// The island is set to render RowLayouts, but its LabelStyle is WithCellData.
			if ( band.UseRowLayout
				&& RowLayoutLabelStyle.WithCellData == band.RowLayoutLabelStyle )
				return false;

			// The headers are shown once per island and the island already has them.
			if ( HeaderPlacement.OncePerRowIsland == headerPlacement
				&& this.GridExportCache.DoesIslandHaveHeader( rows ) )
				return false;

			return true;
		}

		private void StartTableCell( int columnSpan, Word.TableCellVerticalMerge tableCellVerticalMerge,
			AppearanceData? appData, Word.TableBorderStyle? tableBorderStyle,
			Word.TableBorderSides? tableBorderSides, Word.Padding? margins )
		{
			Word.TableCellProperties tableCellProperties = this.CreateTableCellProperties( columnSpan, tableCellVerticalMerge,
				appData, tableBorderStyle, tableBorderSides, margins );
			this.wordDocumentWriter.StartTableCell( tableCellProperties );
		}

		private void StartTableCell( Word.TableCellProperties tableCellProperties )
		{
			this.wordDocumentWriter.StartTableCell( tableCellProperties );
		}

		private void StartTableRow( bool isHeaderRow, float? rowHeight, UltraGridBand band )
		{
			this.StartTableRow( isHeaderRow, rowHeight, band, null );
		}

		/// <summary>
		/// Every Word row starts here, so every row begins with the indentation cells of the
		/// current depth.
		/// </summary>
		private void StartTableRow( bool isHeaderRow, float? rowHeight, UltraGridBand band, AppearanceData? preCellAreaAppData )
		{
			Word.TableRowProperties tableRowProperties = this.wordDocumentWriter.CreateTableRowProperties();

            const Word.RowHeightRule HeightRuleForAutoSize = Word.RowHeightRule.AtLeast;

			// NOTE Only set the table row height if we're not auto-sizing rows.
			// Otherwise, we could cut off row contents in several cases, especially
			// for summary rows.
			if ( HeightRuleForAutoSize != Word.RowHeightRule.AtLeast )
				tableRowProperties.Height = rowHeight;

			// Header rows are marked as such for Word, which repeats them at the top of each page.
			if ( isHeaderRow )
				tableRowProperties.IsHeaderRow = isHeaderRow;

			// Keeps each table row from splitting across a page break.
			tableRowProperties.AllowPageBreak = false;

			this.wordDocumentWriter.StartTableRow( tableRowProperties );

			this.ExportPreCellArea( band, preCellAreaAppData );
		}

		/// <summary>
		/// Sums the widths and, when the total exceeds MaxPageWidthInches, scales every width by
		/// the same factor so the proportions stay. Example: a 30-inch total gives 22/30, about
		/// 0.733, so a 3-inch column becomes 2.2 inches. A total at or under the limit is left
		/// alone.
		/// </summary>
		private void VerifyColumnWidthSizes( List<float> columnWidthsInWordUnits )
		{
			// Determine total width of the columns, if they were placed one-by-one.
			float actualWidthInWordUnits = 0;
			for ( int i = 0, count = columnWidthsInWordUnits.Count; i < count; i++ )
			{
				actualWidthInWordUnits += columnWidthsInWordUnits[i];
			}

            // Convert the measurement to inches.
            Word.UnitOfMeasurement unitOfMeasurement = this.wordDocumentWriter.Unit;
            float actualWidthInInches = Word.WordDocumentWriter.ConvertUnits( actualWidthInWordUnits, unitOfMeasurement, Word.UnitOfMeasurement.Inches );

			// Word documents are limited to 22 inches across. MaxPageWidthInches 
			// represents this number, but we only encounter errors if the width
			// exceeds ~24 inches. Buffer the maximum width to be safe.
			if ( actualWidthInInches > MaxPageWidthInches )
			{
				// Determine how much we need to scale the columns by.
                float scaleFactor = MaxPageWidthInches/actualWidthInInches;

				// Width is too wide. Scale the width down.
                for (int i = 0, count = columnWidthsInWordUnits.Count; i < count; i++)
                {
                    columnWidthsInWordUnits[i] *= scaleFactor;
                }
			}
		}

		/// <summary>
		/// Starts a document when the exporter created the writer, or when the caller's writer has
		/// none open. A document the caller already opened is written into as it stands.
		/// </summary>
		private void VerifyDocumentOpen( UltraGridExporterHelper ultraGridExporterHelper )
		{
			if ( ultraGridExporterHelper.WordDocumentWriterWasCreatedByExporter || ( this.wordDocumentWriter.WriterState & Word.WriterState.DocumentOpen ) != Word.WriterState.DocumentOpen )
			{
				this.wordDocumentWriter.StartDocument();
			}
		}

		#endregion Private Methods

		#region Public Methods

		/// <summary>
		/// Exports the data in the specified UltraWinGrid to a Word file with the given file name.
		/// </summary>
		/// <param name="grid">The UltraGrid to export.</param>
		/// <param name="fileName">File name.</param>
		/// <seealso cref="ExportAsync( UltraGrid, string )"/>
		public void Export( UltraGrid grid, string fileName )
		{
			// The writer is created here and owned by the exporter, which closes it at the end.
			this.Export( grid, Word.WordDocumentWriter.Create( fileName ), true );
		}

		/// <summary>
		/// Exports the data in the specified UltraWinGrid to a Word file using the specified stream.
		/// </summary>
		/// <param name="grid">The UltraGrid to export.</param>
		/// <param name="stream">Stream</param>
		/// <seealso cref="ExportAsync( UltraGrid, Stream )"/>
		public void Export( UltraGrid grid, Stream stream )
		{
			this.Export( grid, Word.WordDocumentWriter.Create( stream ), true );
		}

		/// <summary>
		/// Exports the data in the specified UltraWinGrid to the specified Word Document.
		/// </summary>
		/// <param name="grid">The UltraGrid to export.</param>
		/// <param name="wordDocumentWriter">Word Document.</param>
		/// <seealso cref="ExportAsync( UltraGrid, Word.WordDocumentWriter )"/>
		public void Export( UltraGrid grid, Word.WordDocumentWriter wordDocumentWriter )
		{
			// The caller's writer is left open at the end; ending and closing it stay with the
			// caller.
			this.Export( grid, wordDocumentWriter, false );
		}

		private void Export( UltraGrid grid, Word.WordDocumentWriter wordDocumentWriter, bool wordDocumentWriterWasCreatedByExporter )
		{
			this.ExportHelper( grid, wordDocumentWriter, wordDocumentWriterWasCreatedByExporter, false );
		}

		/// <summary>
		/// Exports the data in the specified UltraWinGrid to a Word file with the given file name.
		/// </summary>
		/// <param name="grid">The UltraGrid to export.</param>
		/// <param name="fileName">File name.</param>
		/// <seealso cref="Export( UltraGrid, string )"/>
		public void ExportAsync( UltraGrid grid, string fileName )
		{
			// Same ownership as Export; the grid runs the work asynchronously.
			this.ExportHelper( grid, Word.WordDocumentWriter.Create( fileName ), true, true );
		}

		/// <summary>
		/// Exports the data in the specified UltraWinGrid to a Word file using the specified stream.
		/// </summary>
		/// <param name="grid">The UltraGrid to export.</param>
		/// <param name="stream">Stream</param>
		/// <seealso cref="Export( UltraGrid, Stream )"/>
		public void ExportAsync( UltraGrid grid, Stream stream )
		{
			this.ExportHelper( grid, Word.WordDocumentWriter.Create( stream ), true, true );
		}

		/// <summary>
		/// Exports the data in the specified UltraWinGrid to the specified Word Document.
		/// </summary>
		/// <param name="grid">The UltraGrid to export.</param>
		/// <param name="wordDocumentWriter">Word Document.</param>
		/// <seealso cref="Export( UltraGrid, Word.WordDocumentWriter )"/>
		public void ExportAsync( UltraGrid grid, Word.WordDocumentWriter wordDocumentWriter )
		{
			this.ExportHelper( grid, wordDocumentWriter, false, true );
		}

		#endregion Public Methods

		// The number of columns in the word table for pre-cell area.
		private int GetPreCellAreaLogicalColumnCount( )
		{
			return this.groupByColumnCount;
		}

		/// <summary>
		/// The number of columns in the word table.
		/// </summary>
		/// <returns></returns>
		private int GetTotalLogicalColumnCount( )
		{
			return this.totalLogicalColumnCount;
		}

		/// <summary>
		/// The number of columns in the word table excluding pre-cell area columns.
		/// </summary>
		/// <returns></returns>
		private int GetGridLogicalColumnCount( )
		{
			// Example: 5 columns in all with 2 group-by columns give 3.
			return this.totalLogicalColumnCount - this.groupByColumnCount;
		}

		private void OnSubObjectPropChanged( PropChangeInfo propChange)
		{
			// Forwards only changes that come from this component's own settings object, reported
			// as a change of WordTableSettings.
			if (null != this.wordTableSettings && propChange.Source == this.wordTableSettings)
			{
				this.NotifyPropChange(PropertyIds.WordTableSettings, propChange);
			}
		}

		#endregion Methods

		#region Events

		/// <summary>
		/// Occurs before the export operation begins.
		/// </summary>
		[LocalizedDescription("LDR_UltraGridWordWriter_E_ExportStarted")]
		public event EventHandler<ExportStartedEventArgs> ExportStarted;

		/// <summary>
		/// Occurs before an Infragistics.Win.UltraWinGrid.UltraGridRow is exported.
		/// </summary>
		[LocalizedDescription("LDR_UltraGridWordWriter_E_InitializeRow")]
		public event EventHandler<WordWriterInitializeRowEventArgs> InitializeRow;

		/// <summary>
		/// Occurs when the export operation is finishing.
		/// </summary>
		[LocalizedDescription("LDR_UltraGridWordWriter_E_ExportEnding")]
		public event EventHandler<ExportEndingEventArgs> ExportEnding;

		/// <summary>
		/// Occurs when the export operation has ended.
		/// </summary>
		[LocalizedDescription("LDR_UltraGridWordWriter_E_ExportEnded")]
		public event EventHandler<ExportEndedEventArgs> ExportEnded;

		/// <summary>
		/// Occurs when the column headers in a band are about to be exported.
		/// </summary>
		/// <remarks>
		/// <para class="body"> This event occurs before the exporter outputs the column headers
		/// in an island, and allows you to selectively export all or none of the column headers in the 
		/// island.</para>
		/// </remarks>
		[LocalizedDescription("LDR_UltraGridWordWriter_E_HeaderRowExporting")]
		public event EventHandler<HeaderRowExportingEventArgs> HeaderRowExporting;

		/// <summary>
		/// Occurs before a row is exported.
		/// </summary>
		/// <remarks>
		/// <para class="body"> This event occurs before the exporter exports a row,
		/// and allows you to set the range of columns in the row you want exported.</para>
		/// </remarks>
		[LocalizedDescription("LDR_UltraGridWordWriter_E_RowExporting")]
		public event EventHandler<RowExportingEventArgs> RowExporting;

		/// <summary>
		/// Occurs before a summary row is exported.
		/// </summary>
		/// <remarks>
		/// <para class="body">Occurs before the exporter exports a summary row, and 
		/// allows you to set the range of cells in the row that you want exported.</para>
		/// </remarks>
		[LocalizedDescription("LDR_UltraGridWordWriter_E_SummaryRowExporting")]
		public event EventHandler<SummaryRowExportingEventArgs> SummaryRowExporting;

		/// <summary>
		/// Occurs before a cell is exported.
		/// </summary>
		/// <remarks>
		/// <para class="body">This event occurs before the exporter exports a value cell in a 
		/// non-summary row, and allows you to substitute a different value to be exported to 
		/// that cell.</para>
		/// </remarks>
		[LocalizedDescription("LDR_UltraGridWordWriter_E_CellExporting")]
		public event EventHandler<CellExportingEventArgs> CellExporting;

		/// <summary>
		/// Occurs before a column header is exported.
		/// </summary>
		[LocalizedDescription("LDR_UltraGridWordWriter_E_HeaderCellExporting")]
		public event EventHandler<HeaderCellExportingEventArgs> HeaderCellExporting;

		/// <summary>
		/// Occurs before a summary cell is exported.
		/// </summary>
		/// <remarks>
		/// <para class="body"> This event occurs before the exporter exports a cell in a summary row,
		/// and allows you to substitute a different value to be exported to that cell.</para>
		/// </remarks>
		[LocalizedDescription("LDR_UltraGridWordWriter_E_SummaryCellExporting")]
		public event EventHandler<SummaryCellExportingEventArgs> SummaryCellExporting;


        /// <summary>
        /// Invokes the class event ExportStarted
        /// </summary>
        /// <param name="e">ExportStartedEventArgs instance to pass to listeners.</param>
        protected virtual void OnExportStarted(ExportStartedEventArgs e)
        {
            if (ExportStarted != null)
            {
                ExportStarted(this, e);
            }
        }

        /// <summary>
        /// Invokes the class event InitializeRow
        /// </summary>
        /// <param name="e">WordWriterInitializeRowEventArgs instance to pass to listeners.</param>
        protected virtual void OnInitializeRow(WordWriterInitializeRowEventArgs e)
        {
            if (InitializeRow != null)
            {
                InitializeRow(this, e);
            }
        }

        /// <summary>
        /// Invokes the class event ExportEnding
        /// </summary>
        /// <param name="e">ExportEndingEventArgs instance to pass to listeners.</param>
        protected virtual void OnExportEnding(ExportEndingEventArgs e)
        {
            if (ExportEnding != null)
            {
                ExportEnding(this, e);
            }
        }

        /// <summary>
        /// Invokes the class event ExportEnded
        /// </summary>
        /// <param name="e">ExportEndedEventArgs instance to pass to listeners.</param>
        protected virtual void OnExportEnded(ExportEndedEventArgs e)
        {
            if (ExportEnded != null)
            {
                ExportEnded(this, e);
            }
        }

        /// <summary>
        /// Invokes the class HeaderRowExporting
        /// </summary>
        /// <param name="e">HeaderRowExportingEventArgs instance to pass to listeners.</param>
        protected virtual void OnHeaderRowExporting(HeaderRowExportingEventArgs e)
        {
            if (HeaderRowExporting != null)
            {
                HeaderRowExporting(this, e);
            }
        }

        /// <summary>
        /// Invokes the class RowExporting
        /// </summary>
        /// <param name="e">RowExportingEventArgs instance to pass to listeners.</param>
        protected virtual void OnRowExporting(RowExportingEventArgs e)
        {
            if (RowExporting != null)
            {
                RowExporting(this, e);
            }
        }

        /// <summary>
        /// Invokes the class event SummaryRowExporting
        /// </summary>
        /// <param name="e">SummaryRowExportingEventArgs instance to pass to listeners.</param>
        protected virtual void OnSummaryRowExporting(SummaryRowExportingEventArgs e)
        {
            if (SummaryRowExporting != null)
            {
                SummaryRowExporting(this, e);
            }
        }

        /// <summary>
        /// Invokes the class event CellExporting
        /// </summary>
        /// <param name="e">CellExportingEventArgs instance to pass to listeners.</param>
        protected virtual void OnCellExporting(CellExportingEventArgs e)
        {
            if (CellExporting != null)
            {
                CellExporting(this, e);
            }
        }

        /// <summary>
        /// Invokes the class event HeaderCellExporting
        /// </summary>
        /// <param name="e">HeaderCellExportingEventArgs instance to pass to listeners.</param>
        protected virtual void OnHeaderCellExporting(HeaderCellExportingEventArgs e)
        {
            if (HeaderCellExporting != null)
            {
                HeaderCellExporting(this, e);
            }
        }

        /// <summary>
        /// Invokes the class event SummaryCellExporting
        /// </summary>
        /// <param name="e">SummaryCellExportingEventArgs instance to pass to listeners.</param>
        protected virtual void OnSummaryCellExporting(SummaryCellExportingEventArgs e)
        {
            if (SummaryCellExporting != null)
            {
                SummaryCellExporting(this, e);
            }
        }

		#endregion Events


		#region IUltraLicensedComponent Members

		/// <summary>
		/// Returns the license
		/// </summary>
		/// <value>Returns the license</value>
		UltraLicense IUltraLicensedComponent.License
		{
			get { return this.license; }
		}

		#endregion

		#region About

		/// <summary>
		/// Returns 'About'. Not implemented.
		/// </summary>
		[LocalizedDescription("LD_MenuItemInfo_P_About")]
		[LocalizedCategory("LC_Design")]
		[ParenthesizePropertyName(true)]
		[MergableProperty(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Editor(typeof(AboutDialogEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DesignOnly(true)]
		public new object About
		{
			get { return null; }
		}
		#endregion	//	About
    }
}
