namespace Infragistics.Documents.Word
{
	using System;
	using System.Collections;
	using System.Collections.Generic;

	/// <summary>
	/// Base class for typed, generic collections of objects.
	/// </summary>
	/// <typeparam name="T">The type of item this collection <see cref="CollectionBase&lt;T&gt;"/> will contain.</typeparam>
	public class CollectionBase<T> : IEnumerable<T>
	{
		#region Constants

		/// <summary>
		/// Below this threshold, IndexOf does a linear search through the contents (using List&lt;T&gt;.IndexOf).
		/// At this count or above, IndexOf uses a table to avoid the linear search.
		/// </summary>
		/// <seealso cref="IndexOf"/>
		private const int indexOfThreshold = 64;

		#endregion Constants

		#region Variables

		/// <summary>
		/// Hashtable to obtain index of item (provides O(1) referencing).
		/// </summary>
		private Dictionary<T, int> indexTable;

		/// <summary>
		/// The document.
		/// </summary>
		private Document document;

		/// <summary>
		/// The contained items, stored in a list.
		/// </summary>
		private List<T> list;

		#endregion Variables

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="CollectionBase&lt;T&gt;"/> class.
		/// </summary>
		/// <param name="document">The document this collection is associated with.</param>
		internal CollectionBase( Document document )
		{
			// Save the document.
			this.document = document;
		}

		#endregion Constructor

		#region Properties

		#region Public Properties

		#region Count

		/// <summary>
		/// Gets the number of elements actually contained in the collection.
		/// </summary>
		public int Count
		{
			get
			{
				// The list is created lazily on the first insert, so an empty collection may have
				// no list at all; every reader must treat null as zero items.
				return ( this.list == null ) ? 0 : this.list.Count;
			}
		}

		#endregion Count

		#region Document

		/// <summary>
		/// Gets the document with which this collection is associated.
		/// </summary>
		public Document Document
		{
			get
			{
				return this.document;
			}
		}

		#endregion Document

		#region Item

		/// <summary>
		/// Returns the item of type <typeparamref name="T"/> at the specified index within the collection.
		/// </summary>
		/// <param name="index">The index of the item to be returned.</param>
		/// <returns>The item at the specified index within the collection.</returns>
		public T this[ int index ]
		{
			get
			{
				// With no list yet, any index is out of range; this keeps the exception type the
				// same as for an index past the end of a populated list.
				if ( this.list == null )
				{
					throw new ArgumentOutOfRangeException( "index" );
				}

				return this.list[ index ];
			}
		}

		#endregion Item

		#region UnitOfMeasurement

		/// <summary>
		/// Gets the unit of measurement associated with this collection.
		/// </summary>
		/// <value>The unit of measurement.</value>
		internal UnitOfMeasurement Unit
		{
			get
			{
				// Falls back to PointsDotOne only when there is no document; a collection built
				// from a document always reports that document's unit.
				return this.UnitOfMeasurementProvider == null ? UnitOfMeasurement.PointsDotOne : this.UnitOfMeasurementProvider.Unit;
			}
		}

		#endregion UnitOfMeasurement

		#endregion Public Properties

		#region Internal Properties

		#region UnitOfMeasurementProvider

		/// <summary>
		/// Gets the unit of measurement provider associated with this collection.
		/// </summary>
		/// <value>The unit of measurement provider.</value>
		internal IUnitOfMeasurementProvider UnitOfMeasurementProvider
		{
			get
			{
				// The document itself acts as the unit provider, so a collection has no provider
				// of its own.
				return this.document == null ? null : this.document;
			}
		}

		#endregion UnitOfMeasurementProvider

		#endregion Internal Properties

		#endregion Properties

		#region Methods

		#region Public Methods

		#region Clear

		/// <summary>
		/// Removes all items from the current collection.
		/// </summary>
		public void Clear()
		{
			// Clear the collection.
			this.ClearHelper();
		}

		#endregion Clear

		#region ClearHelper

		/// <summary>
		/// Internal helped method to clear the collection.
		/// </summary>
		internal void ClearHelper()
		{
			// Make sure the list has been initialized.
			if ( this.list == null )
			{
				return;
			}

			// Remove all items in the collection.
			for ( int i = this.list.Count - 1; i >= 0; i-- )
			{
				// Removing from the end backwards keeps the remaining indexes valid, and each
				// removal goes through RemoveHelper so every item gets its OnItemRemoved
				// notification rather than being dropped in one list clear.
				this.RemoveHelper( i );
			}
		}

		#endregion ClearHelper

		#region Remove(int)

		/// <summary>
		/// Removes the item of the given index from the current collection.
		/// </summary>
		/// <param name="index">The index of the item to remove.</param>
		public void RemoveAt( int index )
		{
			// Checked here so a bad index fails before anything is touched; RemoveHelper checks
			// again because internal callers may reach it directly.
			this.VerifyIndexForRemoval( index );
			this.RemoveHelper( index );
		}

		#endregion Remove(int)

		#region Remove(T)

		/// <summary>
		/// Removes the first occurrence of a specific object from the current collection.
		/// </summary>
		/// <param name="item">The object to remove from the current collection. Can't be null.</param>
		/// <exception cref="ArgumentOutOfRangeException">
		/// If you attempt to remove an item that is not in the collection.
		/// </exception>
		public void Remove( T item )
		{
			// Uses the list's own search rather than IndexOf, so no index table is built for a
			// single removal; an item not found gives -1, which the check below rejects.
			int index = (this.list != null) ? this.list.IndexOf( item ) : -1;
			this.VerifyIndexForRemoval( index );
			this.RemoveHelper( index );
		}

		#endregion Remove(T)

		#region RemoveHelper

		/// <summary>
		/// Removes an item from this collection.
		/// </summary>
		internal void RemoveHelper( int index )
		{
			// Also guards internal callers that skip RemoveAt or Remove.
			this.VerifyIndexForRemoval( index );

			// Get the specified item.
			T item = this.list[ index ];

			// Remove item.
			this.list.RemoveAt( index );

			// Alert contents that have changed.
			this.OnContentsChanged();

			// Notify derived class that the item was removed.
			this.OnItemRemoved( item );
		}

		#endregion RemoveHelper

		#region VerifyIndexForRemoval

		/// <summary>
		/// Verifies the index is valid for removal.
		/// </summary>
		/// <param name="index">The index to verify.</param>
		/// <exception cref="ArgumentOutOfRangeException">
		/// If the index is invalid for removal.
		/// </exception>
		private void VerifyIndexForRemoval( int index )
		{
			// A null list means the collection is empty, so no index is valid.
			if ( this.list == null || ( index < 0 ) || ( index >= this.list.Count ) )
			{
				throw new ArgumentOutOfRangeException( "index" );
			}
		}

		#endregion VerifyIndexForRemoval

		#region Add

		/// <summary>
		/// Adds the specified item to the end of the collection.
		/// </summary>
		/// <param name="item">The item to add.</param>
		public void Add( T item )
		{
			// Delegate to helped method to insert the item.
			this.InsertHelper( -1, item );
		}

		#endregion Add

		#region ValidateAddItem

		/// <summary>
		/// Validates the add item.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <exception cref="ArgumentException">
		/// If the item is not valid to add to this collection.
		/// </exception>
		internal virtual void ValidateAddItem( T item )
		{
		}

		#endregion ValidateAddItem

		#region Insert

		/// <summary>
		/// Inserts the specified item at the specified index 
		/// </summary>
		/// <param name="index">When greater than or equal to zero, the index at which to insert the specified item, otherwise the item is inserted at the end of the collection. </param>
		/// <param name="item">The Item to insert.</param>
		public void Insert( int index, T item )
		{
			// Delegate to helper method to insert the item.
			this.InsertHelper( index, item );
		}

		#endregion Insert

		#region InsertHelper

		/// <summary>
		/// Internal helper method to insert a content block at a given index.
		/// </summary>
		internal void InsertHelper( int index, T item )
		{
			// Null is rejected before validation so derived ValidateAddItem overrides may assume a
			// real item.
			if ( item == null )
			{
				throw new ArgumentNullException();
			}

			// Validate item to insert.
			this.ValidateAddItem( item );

			// Verify space.
			if ( this.list == null )
			{
				// The list is created only here, on the first insert.
				this.list = new List<T>();
			}

			// Verify index.
			if ( index < 0 || index >= this.list.Count)
			{
				// Any negative index or one at or past the end appends, so Insert(-1, x) and
				// Insert(Count, x) both add at the end, and an oversized index never throws.
				index = this.list.Count;
			}

			// Insert item.
			this.list.Insert( index, item );

			// Alert contents that have changed.
			this.OnContentsChanged();

			// Notify derived class that the item has been added.
			this.OnItemAdded( item );
		}

		#endregion InsertHelper

		#region OnItemAdded

		/// <summary>
		/// Called when an item is added to the collection.
		/// </summary>
		/// <param name="item">Item added.</param>
		internal virtual void OnItemAdded( T item )
		{
		}

		#endregion OnItemAdded

		#region OnItemRemoved

		/// <summary>
		/// Called when an item is removed from the collection.
		/// </summary>
		/// <param name="item">Item removed.</param>
		internal virtual void OnItemRemoved( T item )
		{
		}

		#endregion OnItemRemoved

		#region OnContentsChanged

		/// <summary>
		/// Called when the contents of this collection change.
		/// </summary>
		internal virtual void OnContentsChanged()
        {
			// There should be no item indexes left to cache since the contents changed.
            this.indexTable = null;
		}

		#endregion OnContentsChanged

		#region IndexOf

		/// <summary>
		/// Returns the Index of the item 
		/// </summary>
		/// <param name="item">The item to locate.</param>
		/// <returns>The index of the specified item in the collection, otherwise -1</returns>
		public int IndexOf( T item )
		{
			// Null is rejected even when the collection is empty, because the dictionary lookup
			// below cannot take a null key.
			if ( item == null )
			{
				throw new ArgumentNullException( "item" );
			}

			if ( this.list == null || this.list.Count == 0 )
			{
				return -1;
			}

			int idx = -1;
			// Below 64 items a linear search is cheaper than building the table; at 64 or more the
			// table is built once and reused until the contents change.
			bool useRangesThreshold = this.list.Count >= indexOfThreshold;

			if ( useRangesThreshold )
			{
				// Builds the table only if the last change cleared it; repeated lookups without
				// edits reuse it.
				this.RebuildIndexTable();
				// A missing key sets idx to the default 0, so it must be put back to -1 here.
				if ( !this.indexTable.TryGetValue( item, out idx ) )
				{
					idx = -1;
				}
			}
			else
			{
				// Linear search returns the first match, in the same order the table path would.
				idx = this.list.IndexOf( item );
			}

			return idx;
		}

		#endregion IndexOf

		#region Contains

		/// <summary>
		/// Determines whether an element is in the <see cref="CollectionBase&lt;T&gt;"/>.
		/// </summary>
		/// <param name="item">The item to locate in the <see cref="CollectionBase&lt;T&gt;"/>.</param>
		/// <returns>
		/// True if item is found in the <see cref="CollectionBase&lt;T&gt;"/>; otherwise, false.
		/// </returns>
        public bool Contains( T item )
        {
			int idx = this.IndexOf( item );

			// If the index is valid, return true.
			return idx >= 0;
        }

		#endregion Contains

		#region RebuildIndexTable

		/// <summary>
		/// Rebuilds the index table.
		/// </summary>
		private void RebuildIndexTable()
		{
			if ( this.indexTable == null )
			{
				// Counted again here because RebuildIndexTable can be reached only while the list
				// holds at least 64 items, but guards against a null list anyway.
				int count = this.list == null ? 0 : this.list.Count;

				this.indexTable = new Dictionary<T, int>( count );

				for ( int i = 0; i < count; i++ )
				{
					// Only the first occurrence of an item is recorded, so lookups on large
					// collections return the same index as the linear search.
					if ( !this.indexTable.ContainsKey( this.list[ i ] ) )
					{
						this.indexTable.Add( this.list[ i ], i );
					}
				}
			}
		}

		#endregion RebuildIndexTable	

		#region ToString

		/// <summary>
		/// Returns a string representation of the current collection.
		/// </summary>
		/// <returns>A string representation of the current collection.</returns>
		public override string ToString()
		{
			int count = this.list == null ? 0 : this.list.Count;
			return String.Format( "Count = {0}", count );
		}

		#endregion ToString

		#endregion Public Methods

		#region Interface Implementations

		#region IEnumerable

		System.Collections.Generic.IEnumerator<T> IEnumerable<T>.GetEnumerator()
		{
			// An empty collection with no list yields nothing instead of throwing.
			if ( this.list != null )
			foreach ( T item in this.list  )
			{
				yield return item;
			}
		}

		#endregion IEnumerable

		#region IEnumerable

		System.Collections.IEnumerator IEnumerable.GetEnumerator()
		{
			// The non-generic enumerator reuses the generic one so both walk the same items.
			return ( (IEnumerable<T>)this ).GetEnumerator();
		}

		#endregion IEnumerable

		#endregion Interface Implementations

		#endregion Methods
	}
} // Infragistics.Documents.Word
