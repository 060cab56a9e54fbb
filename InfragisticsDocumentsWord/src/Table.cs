using Infragistics.Documents.IO;
using Infragistics.Documents.Word.Util;

namespace Infragistics.Documents.Word
{
	#region Table

	/// <summary>
	/// A table
	/// </summary>
	public class Table : ContentBlock
	{
		#region Member Variables

		private TableProperties properties;
		private TableColumnsCollection columns;
		private TableRowsCollection rows;
		#endregion //Member Variables

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="Table"/> class.
		/// </summary>
		/// <param name="document">The document that this element belongs to.</param>
		public Table(Document document) : base(document){ }

		internal Table(ContentBlocksCollection collection) : base(collection) { }
		#endregion //Constructors

		#region Base Class Overrides

		#region HasContent
		/// <summary>
		/// A table counts as having content only when it has at least one column and at least one
		/// row; a table with rows but no columns has none.
		/// </summary>
		internal override bool HasContent
		{
			get { return this.HasColumns && this.HasRows; }
		}
		#endregion //HasContent

		#endregion //Base Class Overrides

		#region Properties

		#region Public

		#region Columns
		/// <summary>
		/// Gets the columns in the table.
		/// </summary>
		public TableColumnsCollection Columns
		{
			get
			{
				if (this.columns == null)
					this.columns = new TableColumnsCollection(this);

				return this.columns;
			}
		}

		#endregion //Columns

		#region Rows
		/// <summary>
		/// Gets the rows in the table.
		/// </summary>
		public TableRowsCollection Rows
		{
			get
			{
				if (this.rows == null)
					this.rows = new TableRowsCollection(this);

				return this.rows;
			}
		}
		#endregion //Rows

		#region Properties

		/// <summary>
		/// Gets the properties of the table.
		/// </summary>
		public TableProperties Properties
		{
			get
			{
				// The properties take the table's unit provider when first read, so the unit in
				// effect at that moment is the one they use.
				if (this.properties == null)
					this.properties = new TableProperties(this.UnitOfMeasurementProvider);

				return this.properties;
			}
		}
		#endregion //Properties

		#endregion //Public

		#region Internal

		#region HasColumns

		internal bool HasColumns
		{
			get { return this.columns != null && this.columns.Count > 0; }
		}
		#endregion //HasColumns

		#region HasRows

		internal bool HasRows
		{
			get { return this.rows != null && this.rows.Count > 0; }
		}
		#endregion //HasRows

		#region HasProperties

		internal bool HasProperties
		{
			// Properties that were created but have nothing to serialize do not count.
			get { return this.properties != null && this.properties.ShouldSerialize(); }
		}
		#endregion //HasProperties

		#endregion //Internal

		#endregion //Properties



	}
	#endregion //Table
}
