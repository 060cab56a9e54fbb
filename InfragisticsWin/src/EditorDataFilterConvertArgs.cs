using System;

namespace Infragistics.Win
{
	/// <summary>
	/// The arguments for the data source values conversion.
	/// </summary>
	/// <remarks>
	/// <p class="body">An instance of this class is passed into various event handlers for an embeddable data source bound element class used within a grid cell.</p>
	/// </remarks>
	public class EditorDataFilterConvertArgs
	{
		/// <summary>
		/// Only the owner must be non-null; the editor, the value, the destination type and the
		/// owner context may each be null, and they are stored as given.
		/// </summary>
		internal EditorDataFilterConvertArgs( ConversionDirection direction, object valueMbr, Type destinationType, EmbeddableEditorBase editor, EmbeddableEditorOwnerBase owner, object ownerContext )
		{
			this.direction = direction;

			this.handled = false;
			this.valueMbr = valueMbr;
			this.destinationType = destinationType;

			// Values start as valid and the default conversion runs unless a handler sets Handled
			// to true or IsValid to false.
			this.isValid = true;

			this.editor = editor;

			// Context dereferences the owner on every read, so a null owner is rejected here
			// rather than failing later inside a handler.
			if ( owner == null )
				throw new Exception( "Internal error: owner arg should never be null." );

			this.owner = owner;

			this.ownerContext = ownerContext;
		}

		/// <summary>
		/// Returns a value that indicates the direction of the conversion.
		/// </summary>
		public ConversionDirection Direction { get { return this.direction; } }

		ConversionDirection direction;

		/// <summary>
		/// If set to true, the default conversion behavior is overridden.
		/// </summary>
		public bool Handled { get { return this.handled; } set { this.handled = value; } }

		bool handled;

		/// <summary>
		/// A data source field value.
		/// </summary>
		public object Value { get { return this.valueMbr; } }

		object valueMbr;
		
		/// <summary>
		/// Conversion destination type.
		/// </summary>
		public Type DestinationType { get { return this.destinationType; } }

		Type destinationType;

		/// <summary>
		/// Determines whether an edited value can be converted or not.
		/// </summary>
		public bool IsValid { get { return this.isValid; } set { this.isValid = value; } }

		bool isValid;

		/// <summary>
		/// Returns the owning editor.
		/// </summary>
		public EmbeddableEditorBase Editor { get { return this.editor; } }
		
		EmbeddableEditorBase editor;

		/// <summary>
		/// Returns an owner provided object related to the source data item.
		/// </summary>
		public object Context { get { return this.owner.GetExternalContext( this.ownerContext ); } }

		EmbeddableEditorOwnerBase owner;

		/// <summary>
		/// This object is never exposed directly; Context passes it to the owner's
		/// GetExternalContext on each read, so the result is not cached.
		/// </summary>
		object ownerContext;
	}
}
