using System;
using System.Collections.Generic;
using System.Text;

using Infragistics.Shared;
using Infragistics.Documents.IO;

namespace Infragistics.Documents.Word
{
	/// <summary>
	/// A collection of sections in a document.
	/// </summary>
	public class SectionsCollection : IEnumerable<Section>
	{
		#region Member Variables

		/// <summary>
		/// Stays null until the first Add, so an empty collection allocates no dictionary; every
		/// reader must treat null as empty.
		/// </summary>
		private Dictionary<ContentBlock, Section> table = null;
		private Document document;

		#endregion //Member Variables

		#region Constructor

		internal SectionsCollection(Document document)
		{
			this.document = document;
		}

		#endregion //Constructor

		#region Properties

		#region Public

		#region Document

		/// <summary>
		/// Returns the document associated with this collection.
		/// </summary>
		internal Document Document
		{
			get { return this.document; }
		}
		#endregion //Document 

		#region UnitOfMeasurementProvider

		/// <summary>
		/// The document itself is the provider, so table content reads its unit through this chain;
		/// null only when the collection has no document.
		/// </summary>
		internal IUnitOfMeasurementProvider UnitOfMeasurementProvider
		{
			get
			{
				if (this.document == null)
					return null;

				return this.document;
			}
		}
		#endregion //UnitOfMeasurementProvider

		#region Count

		/// <summary>
		/// Returns the number of items in the collection.
		/// </summary>
		public int Count
		{
			get
			{
				if (this.table == null)
					return 0;

				return this.table.Count;
			}	
		}
		#endregion //Count

		#region Indexer (Paragraph)

		/// <summary>
		/// Returns the section for the specified <see cref="Paragraph"/>.
		/// </summary>
		/// <param name="paragraph">The paragraph</param>
		/// <returns>The <see cref="Section"/>.</returns> 
		public Section this[Paragraph paragraph]
		{
			get { return this.GetItemHelper(paragraph, true, "paragraph"); }
		}

		#endregion //Indexer (Paragraph)

		#region Indexer (Table)

		/// <summary>
		/// Returns the section for the specified <see cref="Table"/>.
		/// </summary>
		/// <param name="table">The table</param>
		/// <returns>The <see cref="Section"/>.</returns> 
		public Section this[Table table]
		{
			get { return this.GetItemHelper(table, true, "table"); }
		}

		#endregion //Indexer (Table)

		#endregion //Public 

		#endregion //Properties 

		#region Methods

		#region Private

		/// <summary>
		/// With throwExceptions set, a null block raises ArgumentNullException under the caller's
		/// parameter name and an unknown block raises an Exception; without it, both cases return
		/// null.
		/// </summary>
		private Section GetItemHelper(ContentBlock contentBlock, bool throwExceptions, string paramName)
		{
			if (contentBlock == null && throwExceptions)
				throw new ArgumentNullException(paramName);

			Section section = null;

			// The result of TryGetSection is ignored because section is set to null whenever no
			// entry is found.
			this.TryGetSection(contentBlock, out section);

			if (section == null && throwExceptions)
				throw new Exception(SR.GetString("Exception_SectionsCollection_ItemDoesNotExist", contentBlock.GetType().Name));

			return section;
		}

		#endregion //Private

		#region Add

		/// <summary>
		/// Adds the specified <see cref="Table"/> to the collection, which marks the end of a section.
		/// </summary>
		/// <param name="table">The table to add</param>
		/// <returns>A new 'Section'.</returns>
		/// <exception cref="ArgumentNullException">table is null</exception>
		/// <exception cref="Exception">The table already exists in the collection</exception>
		public Section Add(Table table)
		{
			return this.AddHelper(table);
		}

		/// <summary>
		/// Adds the specified <see cref="Paragraph"/> to the collection, which marks the end of a section.
		/// </summary>
		/// <param name="paragraph">The paragraph to add</param>
		/// <returns>A new 'Section'.</returns>
		/// <exception cref="ArgumentNullException">paragraph is null</exception>
		/// <exception cref="Exception">The paragraph already exists in the collection</exception>
		public Section Add(Paragraph paragraph)
		{
			return this.AddHelper(paragraph);
		}

		/// <summary>
		/// Checks run in order: null, duplicate, then whether the owner allows a section. The
		/// dictionary is created only after they pass, so a rejected block leaves it null.
		/// </summary>
		private Section AddHelper(ContentBlock block)
		{
			if (block == null)
				throw new ArgumentNullException("block");

			this.ValidateAddItem(block);

			if (this.table == null)
				this.table = new Dictionary<ContentBlock, Section>();

			// The section keeps a reference back to this collection and to the block that ends it.
			Section section = new Section(this, block);

			this.table.Add(block, section);

			return section;
		}
		#endregion //Add

		#region Contains

		/// <summary>
		/// Indicates whether a section exists for the specified <see cref="Paragraph"/>.
		/// </summary>
		/// <param name="paragraph">The paragraph you are checking</param>
		/// <returns><b>true</b> if the paragraph has an associated section, otherwise <b>false</b></returns>
		/// <exception cref="ArgumentNullException">paragraph is null</exception>		
		public bool Contains(Paragraph paragraph)
		{
			return this.ContainsHelper(paragraph, "paragraph");
		}

		/// <summary>
		/// Indicates whether a section exists for the specified <see cref="Table"/>.
		/// </summary>
		/// <param name="table">The table you are checking</param>
		/// <returns><b>true</b> if the table has an associated section, otherwise <b>false</b></returns>
		/// <exception cref="ArgumentNullException">table is null</exception>
		public bool Contains(Table table)
		{
			return this.ContainsHelper(table, "table");
		}

		/// <summary>
		/// Indicates whether a section exists for the specified <see cref="ContentBlock"/> (i.e. a paragraph or table).
		/// </summary>
		/// <param name="contentBlock">The content block you are checking</param>
		/// <returns><b>true</b> if the content block has an associated section, otherwise <b>false</b></returns>
		/// <exception cref="ArgumentNullException">contentBlock is null</exception>
		public bool Contains(ContentBlock contentBlock)
		{
			return this.ContainsHelper(contentBlock, "contentBlock");
		}
		private bool ContainsHelper(ContentBlock contentBlock, string paramName)
		{
			if (contentBlock == null)
				throw new ArgumentNullException(paramName);

			Section section = null;

			return this.TryGetSection(contentBlock, out section);
		}
		#endregion //Contains

		#region TryGetSection

		/// <summary>
		/// Returns false with section null when nothing has been added yet. A null contentBlock
		/// reaching the dictionary lookup throws ArgumentNullException from the dictionary.
		/// </summary>
		internal bool TryGetSection(ContentBlock contentBlock, out Section section)
		{
			section = null;

			if (this.table == null)
				return false;

			return this.table.TryGetValue(contentBlock, out section);
		}
		#endregion //TryGetSection

		#region Remove

		/// <summary>
		/// Removes the section for the specified <see cref="Paragraph"/>.
		/// </summary>
		/// <param name="paragraph">The <see cref="Paragraph"/> with an associated section</param>
		/// <exception cref="ArgumentNullException">paragraph is null</exception>
		/// <exception cref="Exception">The paragraph doesn't exist in the collection</exception>
		public void Remove(Paragraph paragraph)
		{
			this.RemoveHelper(paragraph, true);
		}

		/// <summary>
		/// Removes the section for the specified <see cref="Table"/>.
		/// </summary>
		/// <param name="table">The <see cref="Table"/> with an associated section</param>
		/// <exception cref="ArgumentNullException">table is null</exception>
		/// <exception cref="Exception">The table doesn't exist in the collection</exception>
		public void Remove(Table table)
		{
			this.RemoveHelper(table, true);
		}
		/// <summary>
		/// With verify false, a null or unknown block is ignored silently, so internal callers can
		/// remove a block without checking first.
		/// </summary>
		internal void RemoveHelper(ContentBlock block, bool verify)
		{
			if (block == null)
			{
				if (verify) throw new ArgumentNullException("block");
				return;
			}

			// A null parameter name is fine here because block has already been checked for null
			// above.
			if (!this.ContainsHelper(block, null))
			{
				if (verify)
					throw new Exception(SR.GetString("Exception_SectionsCollection_ItemDoesNotExist", block.GetType().Name));

				return;
			}

			// table cannot be null here: ContainsHelper returns false when it is null, so that
			// case returns above.
			this.table.Remove(block);
		}
		#endregion //Remove

		#region ValidateAddItem

		/// <summary>
		/// Throws if the block already has a section. A block that is not in any collection has no
		/// owner, so only the duplicate check applies to it.
		/// </summary>
		private void ValidateAddItem(ContentBlock item)
		{
			if (this.table != null && this.table.ContainsKey(item))
				throw new Exception(SR.GetString("Exception_SectionsCollection_ItemExists", item.GetType().Name));

			// we need to supported the same types that support containing section/ paragraph 
			// properties, so we'll check w/ the owner in this case i.e. table cell, footer
			//
			IContentBlocksCollectionOwner cOwner =
				item._Collection != null ? item._Collection.Owner : null;

			// TableCell.SupportsSection always returns false, so a block inside a table cell can
			// never end a section.
			if (cOwner != null &&
				!cOwner.SupportsSection(item))
				throw new Exception(SR.GetString("Exception_SectionsCollection_CannotAddItem", item.GetType().Name));
		}
		#endregion //ValidateAddItem

		/// <summary>
		/// Clears and resets the collection.
		/// </summary>
		public void Clear()
		{
			// The dictionary is kept and emptied rather than set back to null.
			if (this.table != null)
				this.table.Clear();
		}

		#region ToString
		/// <summary>
		/// Returns a string representation of this collection.
		/// </summary>
		/// <returns>A string representation of the collection.</returns>
		public override string ToString()
		{
			int count = this.table == null ? 0 : this.table.Count;
			return string.Format("Count = {0}", count);
		}
		#endregion //ToString

		#endregion //Methods

		#region IEnumerator<Section> Members

		/// <summary>
		/// The order of sections is the dictionary's enumeration order, not necessarily document
		/// order.
		/// </summary>
		IEnumerator<Section> IEnumerable<Section>.GetEnumerator()
		{
			if (this.table != null && this.table.Count > 0)
				foreach (Section section in this.table.Values)
					yield return section;
		}

		#endregion

		#region IEnumerator Members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return ((IEnumerable<Section>)this).GetEnumerator();
		}

		#endregion
	}
}
