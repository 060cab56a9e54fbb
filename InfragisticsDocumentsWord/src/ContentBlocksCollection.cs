namespace Infragistics.Documents.Word
{
	using System;
	using System.Collections.Generic;
	using System.Text;
	using Infragistics.Shared;

	/// <summary>
	/// Represents the collection of <see cref="ContentBlock"/> objects in a <see cref="Document"/> or a <see cref="Cell"/>.
	/// </summary>
	/// <seealso cref="Paragraph"/>
	/// <seealso cref="Table"/>
	public class ContentBlocksCollection : CollectionBase<ContentBlock>
	{
		#region Enum OwnerType

		internal enum OwnerType
		{
			Document,
			Cell,
			HeaderFooter,
		}

		#endregion Enum OwnerType

		#region Nested Delegates

		internal delegate void ItemRemovingDelegate( ContentBlock item );

		#endregion Nested Delegates

		#region Member Variables

		private IContentBlocksCollectionOwner owner;

		#endregion Member Variables 

		#region Constructor

		internal ContentBlocksCollection( Document document, IContentBlocksCollectionOwner owner )
			: base( document )
		{
			// Both the document and the owner are required, unlike the base class, which accepts a
			// null document.
			if ( document == null )
				throw new ArgumentNullException( "document" );

			if ( owner == null )
				throw new ArgumentNullException( "owner" );

			this.owner = owner;
		}

		#endregion Constructor

		#region Properties

		#region Internal Properties

		#region Owner

		internal IContentBlocksCollectionOwner Owner
		{
			get
			{
				return this.owner;
			}
		}

		#endregion Owner

		#endregion Internal Properties

		#endregion Properties

		#region Methods

		#region Public Methods

		#region AddParagraph

		/// <summary>
		/// Adds a new <see cref="Paragraph"/> to the end of the current <see cref="ContentBlocksCollection"/>.
		/// </summary>
		/// <returns>A <see cref="Paragraph"/> that was created and added to the collection.</returns>
		public Paragraph AddParagraph()
		{
			// The paragraph is built with this collection; adding it then passes validation
			// because its collection is already this one.
			Paragraph newPara = new Paragraph( this );
			this.Add( newPara );

			return newPara;
		}

		#endregion AddParagraph

		#region Insert

		/// <summary>
		/// Inserts a new <see cref="Paragraph"/> at the index specified in the current document.
		/// </summary>
		/// <remarks>
		/// <p class="body">The Index collection member should be used to determine the location of the paragraph within
		/// the document.</p>
		/// </remarks>
		/// <returns>A <see cref="Paragraph"/> which was created and added to the <see cref="ContentBlocksCollection"/>.</returns>
		public Paragraph InsertParagraph( int index )
		{
			Paragraph newPara = new Paragraph( this );
			this.Insert( index, newPara );

			return newPara;
		}

		#endregion Insert

		#region AddTable

		/// <summary>
		/// Adds a new <see cref="Table"/> at the end of the document.
		/// </summary>
		/// <remarks>
		/// The <see cref="Table.Index"/> member should be used to determine the location of the parent table within
		/// the document.
		/// </remarks>
		/// <returns>A <see cref="Table"/> that was created and added to the <see cref="ContentBlocksCollection"/>.</returns>
		public Table AddTable()
		{
			// Same pattern as paragraphs: created with this collection so validation accepts it.
			Table table = new Table( this );
			this.Add( table );

			return table;
		}

		#endregion AddTable

		#region InsertTable

		/// <summary>
		/// Inserts a new <see cref="Table"/> at the index specified in the current document.
		/// </summary>
		/// <remarks>
		/// <p class="body">The Index member should be used to determine the location of the paragraph within
		/// the document.</p>
		/// </remarks>
		/// <returns>A <see cref="Table"/> that was created and added to the <see cref="ContentBlocksCollection"/>.</returns>
		public Table InsertTable( int index )
		{
			Table table = new Table( this );
			this.Insert( index, table );

			return table;
		}

		#endregion InsertTable

		#region GetParagraphs

		/// <summary>
		/// Gets an enumerator for all the paragraphs in the collection.
		/// </summary>
		public IEnumerable<Paragraph> GetParagraphs()
		{
			// Count is read once; the collection must not change while the caller is enumerating.
			for ( int i = 0, count = this.Count; i < count; i++ )
			{
				ContentBlock cb = this[ i ];
				Paragraph p = cb as Paragraph;

				if ( null != p )
					yield return p;
			}
		}

		#endregion GetParagraphs

		#region GetTables

		/// <summary>
		/// Gets an enumerator for all the tables in the collection.
		/// </summary>
		public IEnumerable<Table> GetTables()
		{
			for ( int i = 0, count = this.Count; i < count; i++ )
			{
				ContentBlock cb = this[ i ];
				Table p = cb as Table;

				if ( null != p )
					yield return p;
			}
		}

		#endregion GetTables

		#endregion Public Methods

		#region Internal Methods

		#region ValidateAddItem

		/// <summary>
		/// A block may be added only if it belongs to no collection or already to this one, so a
		/// block is never in two collections at once.
		/// </summary>
		internal override void ValidateAddItem( ContentBlock item )
		{
			// If the item is already in another collection, it can't be added.
			if ( item._Collection != null && ( item._Collection != this ) )
			{
				throw new Exception( SR.GetString( "Exception_ContentBlocksCollection_ItemBelongsToDifferentCollection", item.GetType().Name ) );

			}
        }

		#endregion ValidateAddItem

		#region OnItemAdded

		internal override void OnItemAdded( ContentBlock item )
		{
			base.OnItemAdded( item );

			// Links the block to this collection only after it is in the list, so its Index and
			// Document resolve through here.
			item.InitCollection( this );
		}

		#endregion OnItemAdded

		#region OnItemRemoved

		internal override void OnItemRemoved( ContentBlock item )
		{
			// Notify any interested parties that a content block has been removed from this collection.
			ContentBlocksCollection.ItemRemovingDelegate itemRemovingDelegate =
				this.owner.ItemRemovingDelegate;

			// The owner is told before the block is unlinked, so a handler still sees the block's
			// collection and document.
			if ( itemRemovingDelegate != null )
				itemRemovingDelegate( item );

			base.OnItemRemoved( item );

			// There is no other collection for this content block.
			item.InitCollection( null );
		}

		#endregion OnItemRemoved

		#endregion Internal Methods

		#endregion Methods
	}
} // Infragistics.Documents.Word
