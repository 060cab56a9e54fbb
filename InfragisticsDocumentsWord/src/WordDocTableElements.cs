using System;
using Infragistics.Documents.IO;
using Infragistics.Documents.Word.Util;
using Infragistics.Shared;

namespace Infragistics.Documents.Word
{
	#region TableContent Class

	/// <summary>
	/// The base class for table cells, rows and columns
	/// </summary>
	public class TableContent
	{
		#region Member Variables


		private Document document;
		private TableContentsCollection collection;

		#endregion //Member Variables

		#region Constructors

		/// <summary>
		/// Standalone element: the document is stored directly until the element is added to a
		/// collection.
		/// </summary>
		internal TableContent(Document document)
		{
			this.document = document;
		}

		/// <summary>
		/// InitCollection must run before InitDocument, because the document is read from the
		/// collection that InitCollection stores.
		/// </summary>
		internal TableContent(TableContentsCollection collection)
		{
			if (collection == null)
				throw new ArgumentNullException("collection");

			this.InitCollection(collection);
			this.InitDocument(this.collection.Document);
		}
		#endregion //Constructors

		#region Internal Properties

		#region Collection
		internal TableContentsCollection _Collection
		{
			get { return this.collection; }
		}
		#endregion //Collection

		#endregion //Internal Properties


		#region Public Properties

		/// <summary>
		/// Returns the document that this element belongs to.
		/// </summary>
		public Document Document
		{
			// While the element is in a collection, the collection's document wins over the stored
			// field.
			get
			{
				if (this.collection == null)
					return this.document;

				return this.collection.Document;
			}
		}

		#region Index
		/// <summary>
		/// Returns the index of this element within its containing collection.
		/// </summary>
		public int Index
		{
			get
			{
				if (this.collection == null)
					return -1;

				return this.collection.IndexOf(this);
			}
		}
		#endregion //Index

		#region Unit Of Measurement

		internal UnitOfMeasurement Unit
		{
			// Returns the default UnitOfMeasurement (0) when there is no provider, so widths are
			// then converted as if in that unit.
			get
			{
				IUnitOfMeasurementProvider unitOfMeasurementProvider = this.UnitOfMeasurementProvider;

				if (unitOfMeasurementProvider == null)
					return 0;

				return unitOfMeasurementProvider.Unit;
			}
		}
		#endregion //Unit Of Measurement

		#region UnitOfMeasurementProvider

		internal IUnitOfMeasurementProvider UnitOfMeasurementProvider
		{
			get
			{
				if (this.collection == null)
				{
					if (this.document == null)
						return null;

					return this.document;
				}

				return this.collection.UnitOfMeasurementProvider;
			}
		}
		#endregion //UnitOfMeasurementProvider

		#endregion //Public Properties

		#region Methods

		#region Internal Methods

		#region InitDocument

		internal void InitDocument(Document value)
		{
			this.document = value;
		}
		#endregion //InitDocument

		#region InitCollection

		/// <summary>
		/// Removing an element from its collection also clears its document, so after removal
		/// Document returns null, not the document it was built with.
		/// </summary>
		internal virtual void InitCollection(TableContentsCollection collection)
		{
			this.collection = collection;

			// clear the document
			if (this.collection == null)
				this.InitDocument(null);
		}
		#endregion //InitCollection

		#endregion //Internal Methods

		#endregion //Methods
	}
	#endregion //TableContent Class

	#region TableCell Class

	/// <summary>
	/// A cell in a table
	/// </summary>
	public class TableCell : TableContent, IContentBlocksCollectionOwner
	{
		#region Member Variables

		/// <summary>
		/// Text and content blocks are alternatives: SetText clears the blocks, and HasContent
		/// reports the blocks whenever there are any.
		/// </summary>
		private TableCellProperties properties;
		private ContentBlocksCollection contentBlocks;
		private string text;

		#endregion //Member Variables

		#region Constructors

		/// <summary>
		/// Initializes a TableCell class.
		/// </summary>
		/// <param name="document">The document that this element belongs to.</param>
		public TableCell(Document document) : base(document) { }

		internal TableCell(TableCellsCollection collection)
			: base(collection) { }
		#endregion //Constructors

		#region Properties

		#region CellsCollection
		/// <summary>
		/// Returns the parent cells collection.
		/// </summary>
		public TableCellsCollection CellsCollection
		{
			get { return this._Collection as TableCellsCollection; }
		}
		#endregion //CellsCollection

		#region ContentBlocks
		/// <summary>
		/// Gets the collection of blocks in the table cell.
		/// </summary>
		public ContentBlocksCollection ContentBlocks
		{
			get
			{
				if (this.contentBlocks == null)
					this.contentBlocks = new ContentBlocksCollection(this.Document, this);

				return this.contentBlocks;
			}
		}

		#region HasContent
		/// <summary>
		/// Indicates whether this cell has content (text or content blocks)
		/// </summary>
		/// <param name="contentBlocks">Set to the content block collection if cells contain content blocks</param>
		/// <param name="text">Set to the text if the cell contains text</param>
		/// <returns><b>true</b> if the cell has content, otherwise <b>false</b></returns>
		internal bool HasContent(out ContentBlocksCollection contentBlocks, out string text)
		{
			contentBlocks = null;
			text = null;

			if (this.contentBlocks != null && this.contentBlocks.Count > 0)
				contentBlocks = this.contentBlocks;
			else
				text = this.text;
			
			return contentBlocks != null || !string.IsNullOrEmpty(text);
		}
		#endregion //HasContent

		#endregion //ContentBlocks

		#region Properties
		/// <summary>
		/// Returns the properties of the table cell.
		/// </summary>
		public TableCellProperties Properties
		{
			get
			{
				if (this.properties == null)
					this.properties = new TableCellProperties(this.UnitOfMeasurementProvider);

				return this.properties;
			}
		}

		#region HasProperties
		internal bool HasProperties
		{
			get { return this.properties != null && this.properties.ShouldSerialize(); }
		}
		#endregion //HasProperties

		#endregion //Properties

		#region Row

		/// <summary>
		/// Returns the parent <see cref="TableRow"/>.
		/// </summary>
		public TableRow Row
		{
			get 
			{ 
				TableCellsCollection cellsCollection = this._Collection as TableCellsCollection;

				if (cellsCollection == null)
					return null;

				return cellsCollection.Row;
			}
		}
		#endregion //Row

		#region Table

		/// <summary>
		/// Returns the parent <see cref="Table"/>.
		/// </summary>
		public Table Table
		{
			get
			{
				TableRow row = this.Row;

				if (row == null)
					return null;

				return row.Table;
			}
		}
		#endregion //Table

		#endregion //Properties

		#region Methods

		#region SetText

		/// <summary>
		/// Sets the text of the table cell.
		/// </summary>
		/// <param name="value">The text to set.</param>
		public void SetText(string value)
		{
			// Setting text, even null, removes all content blocks so the text becomes the cell's
			// content.
			if (this.contentBlocks != null && this.contentBlocks.Count > 0)
				this.contentBlocks.Clear();

			this.text = value;
		}
		#endregion //SetText

		#endregion //Methods

		#region IContentBlocksCollectionOwner Members

		ContentBlocksCollection.OwnerType IContentBlocksCollectionOwner.OwnerType
		{
			get { return ContentBlocksCollection.OwnerType.Cell; }
		}

		/// <summary>
		/// Cells never allow a block inside them to mark the end of a section.
		/// </summary>
		bool IContentBlocksCollectionOwner.SupportsSection(ContentBlock contentBlock)
		{ 
			return false;
		}

		ContentBlocksCollection.ItemRemovingDelegate IContentBlocksCollectionOwner.ItemRemovingDelegate
		{
			get { return null; }
		}

		/// <summary>
		/// A cell's parent block collection is the one that holds its table; it is null when the
		/// cell is not attached to a table.
		/// </summary>
		ContentBlocksCollection IContentBlocksCollectionOwner.Parent
		{
			get
			{
				Table table = this.Table;

				if (table == null)
					return null;

				return table._Collection;
			}
		}

		bool IContentBlocksCollectionOwner.IsHeaderOrFooter
		{
			get { return false; }
		}

		#endregion
	}
	#endregion //TableCell Class

	#region TableContentsCollection Class

	/// <summary>
	/// A collection of table content elements.
	/// </summary>
	public class TableContentsCollection : CollectionBase<TableContent>
	{
		#region Constructor
		internal TableContentsCollection(Document document) : base(document) { }
		#endregion //Constructor

		#region Base Class Overrides

		/// <summary>
		/// The base handling runs first, then the item points back to this collection, which sets
		/// its Index and Document.
		/// </summary>
		internal override void OnItemAdded(TableContent item)
		{
			base.OnItemAdded(item);

			item.InitCollection(this);
		}

		internal override void OnItemRemoved(TableContent item)
		{
			base.OnItemRemoved(item);

			// Detaching sets the item's collection to null, which also clears its document.
			item.InitCollection(null);
		}

		#endregion //Base Class Overrides
	}
	#endregion //TableContentsCollection Class

	#region TableCellsCollection Class

	/// <summary>
	/// A collection of <see cref="TableCell"/> elements.
	/// </summary>
	public class TableCellsCollection : TableContentsCollection
	{
		#region Member Variables

		private TableRow row;

		#endregion //Member Variables

		#region Constructor
		/// <summary>
		/// row must not be null; its Document is read before the field is set.
		/// </summary>
		internal TableCellsCollection(TableRow row) : base(row.Document)
		{
			this.row = row;
		}
		#endregion //Constructor

		#region Base Class Overrides

		#region Indexer (int)
		/// <summary>
		/// Returns the element at the specified index.
		/// </summary>
		public new TableCell this[int index]
		{
			get { return base[index] as TableCell; }
		}
		#endregion //Indexer (int)

		#region ValidateItem
		/// <summary>
		/// Refuses items that are not cells, and cells that already belong to another collection. A
		/// cell already in this collection passes to the base check.
		/// </summary>
		internal override void ValidateAddItem(TableContent item)
		{
			TableCell cell = item as TableCell;

			if (cell == null)
				throw new Exception(SR.GetString("Exception_TableContentsCollection_BadType", typeof(TableCell).Name));

			TableCellsCollection cellsCollection = cell.CellsCollection;

			if (cellsCollection != null && cellsCollection != this)
				throw new Exception(SR.GetString("Exception_TableContentsCollection_ItemBelongsToDifferentCollection", typeof(TableCell).Name));

			base.ValidateAddItem(item);
		}
		#endregion //ValidateItem

		#endregion //Base Class Overrides

		#region Properties

		#region Public Properties

		/// <summary>
		/// Returns the parent <see cref="TableRow"/>
		/// </summary>
		public TableRow Row
		{
			get { return this.row; }
		}

		#region Table

		/// <summary>
		/// Returns the parent <see cref="Table"/>.
		/// </summary>
		public Table Table
		{
			get
			{
				if (this.row == null)
					return null;

				return this.row.Table;
			}
		}
		#endregion //Table 

		#endregion //Public Properties

		#endregion //Properties

		#region Methods

		#region Public Methods

		#region Add

		/// <summary>
		/// Adds a new cell to the collection.
		/// </summary>
		/// <returns>The new cell.</returns>
		public TableCell Add()
		{
			// The cell is created already bound to this collection, so the ownership check above
			// sees this collection and passes.
			TableCell cell = new TableCell(this);

			this.Add(cell);

			return cell;
		}

		#endregion //Add

		#region Insert

		/// <summary>
		/// Inserts a new cell at the specified index.
		/// </summary>
		/// <param name="index">The index where you want to insert the new cell.</param>
		/// <returns>The new cell.</returns>
		public TableCell Insert(int index)
		{
			TableCell cell = new TableCell(this);

			this.Insert(index, cell);

			return cell;
		}
		#endregion //Insert

		#endregion //Public Methods

		#endregion //Methods
	}
	#endregion //TableCellsCollection Class

	#region TableColumn Class

	/// <summary>
	/// A column in a <see cref="Table"/>.
	/// </summary>
	public class TableColumn : TableContent
	{
		#region Member Variables

		/// <summary>
		/// Stored in twips regardless of the current unit; null means the width is left to the
		/// viewing application.
		/// </summary>
		private float? preferredWidth = null;
		#endregion //Member Variables

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="TableColumn"/> class.
		/// </summary>
		public TableColumn(Document document) : base(document){ }

		internal TableColumn(TableColumnsCollection collection)
			: base(collection) { }
		#endregion //Constructors

		#region Properties

		#region Parent Collection
		/// <summary>
		/// Returns the collection which contains this column.
		/// </summary>
		public TableColumnsCollection ColumnsCollection
		{
			get { return this._Collection as TableColumnsCollection; }
		}
		#endregion //Parent Collection

		#region Table

		/// <summary>
		/// Returns the parent <see cref="Table"/>.
		/// </summary>
		public Table Table
		{
			get
			{
				TableColumnsCollection columns = this.ColumnsCollection;

				if (columns == null)
					return null;

				return columns.Table;
			}
		}
		#endregion //Table

		#region PreferredWidth

		/// <summary>
		/// Gets or sets the preferred width of the column.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Note: If the value is set to null or zero, the width of the column is determined by the application that 
		/// is displaying the document.</p></remarks>
		/// <exception cref="ArgumentOutOfRangeException">If the value is not greater than or equal to 0.0</exception>
		public float? PreferredWidth
		{
			get 
			{
				if (this.preferredWidth.HasValue == false)
					return this.preferredWidth;

				// Converted into the unit in effect when read, so changing the document's unit
				// changes the value returned without changing the stored width.
				return WordUtilities.ConvertFromTwips(this.Unit, (float)this.preferredWidth);
			}
			set 
			{
				// Zero is stored as null, so after setting 0 the getter returns null, not 0.
				if (value.HasValue == false || value.Value == 0)
				{
					this.preferredWidth = null;
					return;
				}

				// Any value below float.Epsilon is rejected. Because zero is handled above, this
				// rejects only negative values here.
				if (value < float.Epsilon && value.HasValue)
					throw new ArgumentOutOfRangeException("value");

				// Converted with the unit in effect now; for example, setting 1 while the unit is
				// inches stores 1440 twips.
				this.preferredWidth = WordUtilities.ConvertToTwips(this.Unit, ((float)value));			
			}
		}
		#endregion //PreferredWidth

		#endregion //Properties
	}
	#endregion //TableColumn Class

	#region TableColumnsCollection Class
	/// <summary>
	/// A collection of <see cref="TableColumn"/> elements.
	/// </summary>
	public class TableColumnsCollection : TableContentsCollection
	{
		#region Member Variables

		private Table table;

		#endregion //Member Variables

		#region Constructor
		/// <summary>
		/// table must not be null; its Document is read in the base call.
		/// </summary>
		internal TableColumnsCollection(Table table) : base(table.Document)
		{
			this.table = table;
		}
		#endregion //Constructor

		#region Base Class Overrides

		#region Indexer (int)
		/// <summary>
		/// Returns the element at the specified index.
		/// </summary>
		public new TableColumn this[int index]
		{
			get { return base[index] as TableColumn; }
		}
		#endregion //Indexer (int)

		#region ValidateItem
		/// <summary>
		/// Same rules as for cells: the item must be a column and must not belong to another
		/// collection.
		/// </summary>
		internal override void ValidateAddItem(TableContent item)
		{
			TableColumn col = item as TableColumn;

			if (col == null)
				throw new Exception(SR.GetString("Exception_TableContentsCollection_BadType", typeof(TableColumn).Name));

			TableColumnsCollection colsCollection = col.ColumnsCollection;

			if (colsCollection != null && colsCollection != this)
				throw new Exception(SR.GetString("Exception_TableContentsCollection_ItemBelongsToDifferentCollection", typeof(TableColumn).Name));

			base.ValidateAddItem(item);
		}
		#endregion //ValidateItem

		#endregion //Base Class Overrides

		#region Properties

		#region Internal Properties

		#region Table

		internal Table Table
		{
			get { return this.table; }
		}
		#endregion //Table

		#endregion //Internal Properties

		#endregion //Properties

		#region Methods

		#region Public Methods

		#region Add

		/// <summary>
		/// Adds a new column to the collection.
		/// </summary>
		/// <returns>The new column.</returns>
		public TableColumn Add()
		{
			TableColumn col = new TableColumn(this);

			this.Add(col);

			return col;
		}

		#endregion //Add

		#region Insert

		/// <summary>
		/// Inserts a new column at the specified index.
		/// </summary>
		/// <param name="index">The index where you want to insert the new column.</param>
		/// <returns>The new column.</returns>
		public TableColumn Insert(int index)
		{
			TableColumn col = new TableColumn(this);

			this.Insert(index, col);

			return col;
		}
		#endregion //Insert

		#endregion //Public Methods

		#endregion //Methods
	}
	#endregion //TableColumnsCollection Class 

	#region TableRow

	/// <summary>
	/// A row in a <see cref="Table"/> element.
	/// </summary>
	public class TableRow : TableContent
	{
		#region Member Variables

		private TableRowProperties properties;
		private TableCellsCollection cells;
		#endregion //Member Variables

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="TableRow"/> class.
		/// </summary>
		/// <param name="document">The document that this element belongs to.</param>
		public TableRow(Document document) : base(document){ }

		internal TableRow(TableRowsCollection collection)
			: base(collection) { }
		#endregion //Constructors

		#region Properties

		#region Cells
		/// <summary>
		/// Returns a collection of cells in this row.
		/// </summary>
		public TableCellsCollection Cells
		{
			get
			{
				if (this.cells == null)
					this.cells = new TableCellsCollection(this);

				return this.cells;
			}
		}

		#region HasCells
		internal bool HasCells
		{
			get { return this.cells != null && this.cells.Count > 0; }
		}
		#endregion //HasCells

		#endregion //Cells

		#region Rows Collection

		/// <summary>
		/// Returns the collection which contains this row.
		/// </summary>
		public TableRowsCollection RowsCollection
		{
			get { return this._Collection as TableRowsCollection; }
		}
		#endregion //Rows Collection

		#region Properties
		/// <summary>
		/// Returns the table row properties.
		/// </summary>
		public TableRowProperties Properties
		{
			get
			{
				if (this.properties == null)
					this.properties = new TableRowProperties(this.UnitOfMeasurementProvider);

				return this.properties;
			}
		}

		#region HasProperties
		internal bool HasProperties
		{
			get { return this.properties != null && this.properties.ShouldSerialize(); }
		}
		#endregion //HasProperties

		#endregion //Properties

		#region Table

		/// <summary>
		/// Returns the parent <see cref="Table"/>.
		/// </summary>
		public Table Table
		{
			get
			{
				TableRowsCollection rows = this.RowsCollection;

				if (rows == null)
					return null;

				return rows.Table;
			}
		}
		#endregion //Table

		#endregion //Properties
	}
	#endregion //TableRow

	#region TableRowsCollection Class

	/// <summary>
	/// A collection of <see cref="TableRow"/> elements.
	/// </summary>
	public class TableRowsCollection : TableContentsCollection
	{
		#region Member Variables

		private Table table;

		#endregion //Member Variables

		#region Constructor
		/// <summary>
		/// table must not be null; its Document is read in the base call.
		/// </summary>
		internal TableRowsCollection(Table table) : base(table.Document)
		{
			this.table = table;
		}
		#endregion //Constructor

		#region Base Class Overrides

		#region Indexer (int)
		/// <summary>
		/// Returns the element at the specified index.
		/// </summary>
		public new TableRow this[int index]
		{
			get { return base[index] as TableRow; }
		}
		#endregion //Indexer (int)

		#region ValidateItem
		/// <summary>
		/// Same rules as for cells: the item must be a row and must not belong to another
		/// collection.
		/// </summary>
		internal override void ValidateAddItem(TableContent item)
		{
			TableRow row = item as TableRow;

			if (row == null)
				throw new Exception(SR.GetString("Exception_TableContentsCollection_BadType", typeof(TableRow).Name));

			TableRowsCollection rowsCollection = row.RowsCollection;

			if (rowsCollection != null && rowsCollection != this)
				throw new Exception(SR.GetString("Exception_TableContentsCollection_ItemBelongsToDifferentCollection", typeof(TableRow).Name));

			base.ValidateAddItem(item);
		}
		#endregion //ValidateItem

		#endregion //Base Class Overrides

		#region Properties

		#region Internal Properties

		#region Table

		internal Table Table
		{
			get { return this.table; }
		}
		#endregion //Table

		#endregion //Internal Properties

		#endregion //Properties

		#region Methods

		#region Public Methods

		#region Add

		/// <summary>
		/// Adds a new row to the collection.
		/// </summary>
		/// <returns>The new row.</returns>
		public TableRow Add()
		{
			TableRow row = new TableRow(this);

			this.Add(row);

			return row;
		}

		#endregion //Add

		#region Insert

		/// <summary>
		/// Inserts a new row at the specified index.
		/// </summary>
		/// <param name="index">The index where you want to insert the new row.</param>
		/// <returns>The new row.</returns>
		public TableRow Insert(int index)
		{
			TableRow row = new TableRow(this);

			this.Insert(index, row);

			return row;
		}
		#endregion //Insert

		#endregion //Public Methods

		#endregion //Methods
	}
	#endregion //TableRowsCollection Class
}
