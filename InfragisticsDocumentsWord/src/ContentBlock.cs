namespace Infragistics.Documents.Word
{
	using System;

	/// <summary>
	/// Represents a base class for a document block such as paragraph or table.
	/// </summary>
	public abstract class ContentBlock
	{
		#region Member Variables

		private Document document;
		private ContentBlocksCollection collection;

		#endregion Member Variables

		#region Constructor

		/// <summary>
		/// A block created for a collection takes its document from that collection rather than
		/// storing one.
		/// </summary>
		internal ContentBlock( ContentBlocksCollection collection )
		{
			this.InitCollection( collection );
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ContentBlock"/> with a specified document.
		/// </summary>
		/// <param name="document">The <see cref="Document"/> to be associated with the new ContentBlock.</param>
		public ContentBlock( Document document )
		{
			this.document = document;
		}

		#endregion Constructor

		#region Properties

		#region Internal Properties

		#region _Collection

		internal ContentBlocksCollection _Collection
		{
			get { return this.collection; }
		}

		#endregion _Collection

		#region HasContent

		internal abstract bool HasContent
		{
			get;
		}

		#endregion HasContent

		#region UnitOfMeasurementProvider

		internal IUnitOfMeasurementProvider UnitOfMeasurementProvider
		{
			get
			{
				// Detached blocks fall back to the document given at construction, which may be
				// null.
				if ( this.collection == null )
				{
					return this.document == null ? null : this.document;
				}
				else
				{
					return this.collection.UnitOfMeasurementProvider;
				}
			}
		}

		#endregion UnitOfMeasurementProvider

		#endregion Internal Properties

		#region Public Properties

		#region Document

		/// <summary>
		/// Gets the <see cref="Document"/> in which the ContentBlock is located.
		/// </summary>
		public Document Document
		{
			get
			{
				// While in a collection, the collection's document takes precedence over any
				// stored one.
				if ( this.collection == null )
					return this.document;
				else
					return this.collection.Document;
			}
		}

		#endregion Document

		#region Index

		/// <summary>
		/// The index  position of the ContentBlock.
		/// </summary>
		public int Index
		{
			get
			{
				// -1 marks a detached block; otherwise the position is looked up, which is linear
				// below 64 blocks.
				if ( this.collection == null )
					return -1;
				else
					return this.collection.IndexOf( this );
			}
		}

		#endregion Index

		#endregion Public Properties

		#endregion Properties

		#region Methods

		#region Internal Methods

		#region InitCollection

		internal void InitCollection( ContentBlocksCollection collection )
		{
			this.collection = collection;

			// Detaching also clears the stored document, so a removed block reports no document
			// until one is set again.
			if ( this.collection == null )
				this.InitDocument( null );
		}

		#endregion InitCollection

		#region InitDocument

		internal void InitDocument( Document document )
		{
			this.document = document;
		}

		#endregion InitDocument

		#endregion Internal Methods

		#endregion Methods
	}
} // Infragistics.Documents.Word
