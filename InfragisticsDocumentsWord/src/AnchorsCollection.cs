namespace Infragistics.Documents.Word
{
	using System;
	using System.Drawing;

	/// <summary>
	/// Represents a collection of <see cref="Anchor"/> objects.
	/// </summary>
	/// <seealso cref="Anchor"/>
	public class AnchorsCollection : CollectionBase<Anchor>
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="AnchorsCollection"/> class.
		/// </summary>
		/// <param name="paragraph">The <see cref="Paragraph"/> being used.</param>
		internal AnchorsCollection( Paragraph paragraph )
			: base( paragraph.Document )
		{
		}
		#endregion Constructor

		#region Methods
		#region AddAnchoredPicture

		/// <summary>
		/// Adds a new <see cref="AnchoredPicture"/> to the current Paragraph with the <see cref="Image"/> specified.
		/// </summary>
		/// <param name="image">The <see cref="Image"/> to use.</param>
		/// <returns>The added <see cref="AnchoredPicture"/>.</returns>
		public AnchoredPicture AddAnchoredPicture( System.Drawing.Image image )
		{
			// Checked before constructing the picture, so a null image never creates an object.
			if ( image == null )
				throw new ArgumentNullException( "image" );

			// The picture takes the collection's unit provider, which is the owning paragraph's
			// document.
			AnchoredPicture anchoredPicture = new AnchoredPicture( this.UnitOfMeasurementProvider, image );
			this.Add( anchoredPicture );

			return anchoredPicture;
		}

		/// <summary>
		/// Adds a new <see cref="AnchoredPicture"/> to the current Paragraph.
		/// </summary>
		/// <param name="anchoredPicture">The <see cref="AnchoredPicture"/> to add.</param>
		public void AddAnchoredPicture( AnchoredPicture anchoredPicture )
		{
			// The exception names "image" although the argument is the picture itself.
			if ( anchoredPicture == null )
				throw new ArgumentNullException( "image" );

			this.Add( anchoredPicture );
		}
		#endregion AddAnchoredPicture

		#region InsertAnchoredPicture
		/// <summary>
		/// Inserts a new <see cref="AnchoredPicture"/> to the current Paragraph at the index specified.
		/// </summary>
		/// <param name="index">The destination index.</param>
		/// <param name="image">The <see cref="Image"/> to use.</param>
		/// <returns>The inserted <see cref="AnchoredPicture"/>.</returns>
		public AnchoredPicture InsertAnchoredPicture( int index, System.Drawing.Image image )
		{
			if ( image == null )
				throw new ArgumentNullException( "image" );

			// Passing a negative or oversized index appends, following the base Insert rule.
			AnchoredPicture anchoredPicture = new AnchoredPicture( this.UnitOfMeasurementProvider, image );
			this.Insert( index, anchoredPicture );

			return anchoredPicture;
		}

		/// <summary>
		/// Inserts a new <see cref="AnchoredPicture"/> to the current Paragraph at the index specified.
		/// </summary>
		/// <param name="anchoredPicture">The <see cref="AnchoredPicture"/> to insert.</param>
		/// <param name="index">The destination index.</param>
		public void InsertAnchoredPicture( int index, AnchoredPicture anchoredPicture )
		{
			// An index out of range appends rather than throwing, per the base Insert rule.
			if ( anchoredPicture == null )
				throw new ArgumentNullException( "anchoredPicture" );

			this.Insert( index, anchoredPicture );
		}
		#endregion InsertAnchoredPicture

		#region AddAnchoredShape

		/// <summary>
		/// Adds an <see cref="AnchoredShape"/> to the end of this Paragraph.
		/// </summary>
		/// <param name="shapeType">The type of shape that is being added.</param>
		/// <returns>The newly added <see cref="AnchoredShape"/>.</returns>
		/// <seealso cref="AnchorsCollection.InsertAnchoredShape(int,ShapeType)"/>
		/// <seealso cref="Infragistics.Documents.Word.ShapeType"/>
		public AnchoredShape AddAnchoredShape( ShapeType shapeType )
		{
			// No null check is needed because ShapeType is a value type.
			AnchoredShape anchoredShape = new AnchoredShape( shapeType, this.UnitOfMeasurementProvider );
			this.Add( anchoredShape );

			return anchoredShape;
		}

		/// <summary>
		/// Adds an <see cref="AnchoredShape"/> to the end of this Paragraph.
		/// </summary>
		/// <param name="shape">The <see cref="VmlShape"/> that is being added.</param>
		/// <returns>The newly added <see cref="AnchoredShape"/>.</returns>
		/// <seealso cref="AnchorsCollection.InsertAnchoredShape(int,VmlShape)"/>
		/// <seealso cref="Infragistics.Documents.Word.ShapeType"/>
		public AnchoredShape AddAnchoredShape( VmlShape shape )
		{
			if ( shape == null )
			{
				throw new ArgumentNullException( "shape" );
			}

			// The shape is wrapped in a new AnchoredShape that uses this collection's unit
			// provider.
			AnchoredShape anchoredShape = new AnchoredShape( shape, this.UnitOfMeasurementProvider );
			this.Add( anchoredShape );

			return anchoredShape;
		}

		/// <summary>
		/// Adds an <see cref="AnchoredShape"/> to the end of this Paragraph.
		/// </summary>
		/// <param name="anchoredShape">The <see cref="AnchoredShape"/> that is being added.</param>
		/// <returns>The newly added <see cref="AnchoredShape"/>.</returns>
		/// <seealso cref="AnchorsCollection.InsertAnchoredShape(int,VmlShape)"/>
		/// <seealso cref="Infragistics.Documents.Word.ShapeType"/>
		public AnchoredShape AddAnchoredShape( AnchoredShape anchoredShape )
		{
			if ( anchoredShape == null )
			{
				throw new ArgumentNullException( "anchoredShape" );
			}

			// The same instance is returned so calls can be chained; it is not copied.
			this.Add( anchoredShape );

			return anchoredShape;
		}
		#endregion AddAnchoredShape

		#region InsertAnchoredShape

		/// <summary>
		/// Inserts an <see cref="AnchoredShape"/> into this Paragraph.
		/// </summary>
		/// <param name="index">The index that the shape is inserted at.</param>
		/// <param name="shapeType">The type of shape that is being added.</param>
		/// <returns>The newly added <see cref="AnchoredShape"/>.</returns>
		/// <seealso cref="AnchorsCollection.AddAnchoredShape(ShapeType)"/>
		/// <seealso cref="Infragistics.Documents.Word.ShapeType"/>
		public AnchoredShape InsertAnchoredShape( int index, ShapeType shapeType )
		{
			AnchoredShape anchoredShape = new AnchoredShape( shapeType, this.UnitOfMeasurementProvider );
			// Routes through the AnchoredShape overload so all inserts share one null check.
			this.InsertAnchoredShape( index, anchoredShape );

			return anchoredShape;
		}

		/// <summary>
		/// Inserts an <see cref="AnchoredShape"/> into this Paragraph.
		/// </summary>
		/// <param name="index">The index that the shape is inserted at.</param>
		/// <param name="shape">The <see cref="VmlShape"/> that is being added.</param>
		/// <returns>The newly added <see cref="AnchoredShape"/>.</returns>
		/// <seealso cref="AnchorsCollection.AddAnchoredShape(ShapeType)"/>
		/// <seealso cref="Infragistics.Documents.Word.ShapeType"/>
		public AnchoredShape InsertAnchoredShape( int index, VmlShape shape )
		{
			if ( shape == null )
			{
				throw new ArgumentNullException( "shape" );
			}

			AnchoredShape anchoredShape = new AnchoredShape( shape, this.UnitOfMeasurementProvider );
			// Routed through the AnchoredShape overload so the insert path is shared.
			this.InsertAnchoredShape( index, anchoredShape );

			return anchoredShape;
		}

		/// <summary>
		/// Inserts an <see cref="AnchoredShape"/> into this Paragraph.
		/// </summary>
		/// <param name="index">The index that the shape is inserted at.</param>
		/// <param name="anchoredShape">The <see cref="AnchoredShape"/> that is being added.</param>
		/// <seealso cref="AnchorsCollection.AddAnchoredShape(ShapeType)"/>
		/// <seealso cref="Infragistics.Documents.Word.ShapeType"/>
		public void InsertAnchoredShape( int index, AnchoredShape anchoredShape )
		{
			if ( anchoredShape == null )
			{
				throw new ArgumentNullException( "anchoredShape" );
			}

			// A negative or oversized index appends at the end.
			this.Insert( index, anchoredShape );
		}
		#endregion //InsertAnchoredShape

		#endregion
	}
} // Infragistics.Documents.Word
