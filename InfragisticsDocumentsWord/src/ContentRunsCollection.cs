namespace Infragistics.Documents.Word
{
	using System.Drawing;
	using System.Collections.Generic;
	using Infragistics.Shared;

	/// <summary>
	/// Represents a collection of <see cref="ParagraphContent"/> objects.
	/// </summary>
	/// <seealso cref="ParagraphContent"/>
	public class ContentRunsCollection : CollectionBase<ParagraphContent>
	{
		#region Fields
		Paragraph paragraph;
		#endregion Fields
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="ContentRunsCollection"/> class.
		/// </summary>
		/// <param name="paragraph">The <see cref="Paragraph"/> being used.</param>
		internal ContentRunsCollection( Paragraph paragraph )
			: base( paragraph.Document )
		{
			this.paragraph = paragraph;
		}
		#endregion Constructor
		#region Methods
		#region AddNewLine

		/// <summary>
		/// Adds a <see cref="TextRun"/> containing a new line, where its <see cref="TextRun.NewLineType"/> property is set to the document's <see cref="NewLineType"/>.
		/// </summary>
		/// <seealso cref="ContentRunsCollection.AddTextRun(string)"/>
		/// <seealso cref="Document.NewLineType"/>
		/// <seealso cref="Infragistics.Documents.Word.TextRun.NewLineType"/>
		public void AddNewLine()
		{
			Document doc = this.Document;
			// Without a document the line break defaults to carriage return and line feed.
			NewLineType newLineType = doc != null ? doc.NewLineType : NewLineType.CarriageReturnAndLineFeed;

			this.AddNewLine( newLineType );
		}

		/// <summary>
		/// Adds a <see cref="TextRun"/> containing a new line to the end of the <see cref="Paragraph"/>. The <see cref="TextRun.NewLineType"/> property is set to the specified <see cref="NewLineType"/>
		/// </summary>
		/// <param name="newLineType">The new line type of the text run.</param>
		/// <seealso cref="ContentRunsCollection.AddTextRun(string)"/>
		/// <seealso cref="Infragistics.Documents.Word.TextRun.NewLineType"/>
		public void AddNewLine( NewLineType newLineType )
		{
			// The text is the environment's newline, but the NewLineType set below decides the
			// break written for the run.
			TextRun textRun = new TextRun( System.Environment.NewLine, null );

			// Set the new line type to be whatever we want it to be.
			textRun.NewLineType = newLineType;

			this.AddTextRun( textRun );
		}
		#endregion AddNewLine

		#region AddTextRun

		#region AddTextRun(String)

		/// <summary>
		/// Adds a specific character string to the end of the <see cref="Paragraph"/> and creates the <see cref="TextRun"/> automatically. 
		/// The TextRun will have default formatting.
		/// </summary>
		/// <seealso cref="ContentRunsCollection.AddNewLine()"/>
		public TextRun AddTextRun( string text )
		{
			return this.AddTextRun( text, null );
		}

		/// <summary>
		/// Adds a specific character string to the end of the <see cref="Paragraph"/> and creates the <see cref="TextRun"/> automatically. 
		/// </summary>
		/// <param name="text">The text to use in the TextRun.</param>
		/// <param name="font">The font to use with the Text Run.</param>
		/// <seealso cref="ContentRunsCollection.AddNewLine()"/>
		public TextRun AddTextRun( string text, Font font )
		{
			return this.AddTextRun( text, font, null );
		}

        /// <summary>
        /// Adds a specific character string to the end of the <see cref="Paragraph"/> 
        /// and creates the <see cref="TextRun"/> automatically with the specified font and spelling and grammar checking option.
        /// </summary>
        /// <param name="text">The text to use in the TextRun.</param>
        /// <param name="font">The font to use with the Text Run.</param>
        /// <param name="checkSpellingAndGrammar">The checking spelling and grammar option to use for the TextRun, if any.</param>
        /// <seealso cref="ContentRunsCollection.AddNewLine()"/>
        public TextRun AddTextRun( string text, Font font, bool? checkSpellingAndGrammar )
        {
            // The spelling option is nullable; null leaves the choice unset on the run.
            TextRun textRun = new TextRun( this.UnitOfMeasurementProvider, text, font );
            textRun.CheckSpellingAndGrammar = checkSpellingAndGrammar;            

            this.Add( textRun );

            return textRun;
        }
		#endregion AddTextRun(String)

		#region AddTextRun(TextRun)
		/// <summary>
		/// Adds a <see cref="TextRun"/> to the end of the <see cref="Paragraph"/>
		/// </summary>
		public void AddTextRun( TextRun textRun )
		{
			if ( textRun == null )
			{
				throw new System.ArgumentNullException( "textRun" );
			}

			this.Add( textRun );
		}
		#endregion AddTextRun(TextRun)

		#endregion AddTextRun

		#region AddHyperlink

		#region AddHyperlink(String)

		/// <summary>
		/// Adds a <see cref="TextHyperlink"/> to the end of the <see cref="Paragraph"/>.
		/// </summary>
		/// <param name="address">The URL of the link</param>
		/// <param name="text">The display text for the link.</param>
		public TextHyperlink AddHyperlink( string address, string text )
		{
			return this.AddHyperlink( address, text, null, null );
		}

		/// <summary>
		/// Adds a <see cref="TextHyperlink"/> to the end of the <see cref="Paragraph"/>.
		/// </summary>
		/// <param name="address">The URL of the link</param>
		/// <param name="text">The display text for the link.</param>
		/// <param name="toolTipText">The ToolTip for the link.</param>
		public TextHyperlink AddHyperlink( string address, string text, string toolTipText )
		{
			return this.AddHyperlink( address, text, null, toolTipText );
		}

		/// <summary> 
		/// Adds a <see cref="TextHyperlink"/> to the end of the <see cref="Paragraph"/>.
		/// </summary>
		/// <param name="address">The URL of the link</param>
		/// <param name="text">The display text for the link.</param>
		/// <param name="font">The Font to use for the display text.</param>
		public TextHyperlink AddHyperlink( string address, string text, Font font )
		{
			return this.AddHyperlink( address, text, font, null );
		}

		/// <summary>
		/// Adds a <see cref="TextHyperlink"/> to the end of the <see cref="Paragraph"/>.
		/// </summary>
		/// <param name="address">The URL of the link</param>
		/// <param name="text">The display text for the link.</param>
		/// <param name="font">The Font to use for the display text.</param>
		/// <param name="toolTipText">The ToolTip for the link.</param>
		public TextHyperlink AddHyperlink( string address, string text, Font font, string toolTipText )
		{
			// This run is built without a unit provider; the hyperlink receives one from this
			// collection.
			TextRun textRun = new TextRun( text, font );
			List<TextRun> textRuns = new List<TextRun>();
			textRuns.Add( textRun );
			return this.AddHyperlink( address, textRuns, toolTipText );
		}
		#endregion AddHyperlink(String)

		#region AddHyperlink( String, IList<TextRun>, String )

		/// <summary>
		/// Adds a <see cref="TextHyperlink"/> to the end of the <see cref="Paragraph"/>.
		/// </summary>
		/// <param name="address">The URL of the link</param>
		/// <param name="textRuns">The text runs that make up the display text of the link.</param>
		/// <param name="toolTipText">The ToolTip for the link.</param>
		public TextHyperlink AddHyperlink( string address, IList<TextRun> textRuns, string toolTipText )
		{
			// Checks and may rewrite the address before the hyperlink is created, so the stored
			// link uses the checked value.
			Hyperlink.VerifyAddress( ref address, false );

			// Display text is left null here because the text comes from the supplied runs.
			TextHyperlink textHyperlink = new TextHyperlink( this.UnitOfMeasurementProvider, address, null );
			textHyperlink.TextRuns = textRuns;
			textHyperlink.ToolTipText = toolTipText;
			this.AddHyperlink( textHyperlink );

			return textHyperlink;
		}
		#endregion AddHyperlink( String, IList<TextRun>, String )

		#region AddHyperlink(TextHyperlink)

		/// <summary>
		/// Adds a preconstructed <see cref="TextHyperlink"/> object to the collection.
		/// </summary>
		/// <param name="hyperlink">The TextHyperlink object to add to the collection.</param>
		/// <seealso cref="Infragistics.Documents.Word.ContentRunsCollection.AddHyperlink(string,string)"/>
		public void AddHyperlink( TextHyperlink hyperlink )
		{
			this.Add( hyperlink );
		}
		#endregion AddHyperlink(TextHyperlink)

		#endregion AddHyperlink

		#region AddInlinePicture

		#region AddInlinePicture(Image)

		/// <summary>
		/// Creates a new <see cref="InlinePicture"/> using the <see cref="Image"/> specified as its source and adds it as the last item in the collection.
		/// </summary>
		/// <param name="image">The <see cref="Image"/> to use.</param>
		/// <returns>The <see cref="InlinePicture"/> added.</returns>
		public InlinePicture AddInlinePicture( Image image )
		{
			return this.AddInlinePicture( image, null );
		}

		/// <summary>
		/// Creates a new <see cref="InlinePicture"/> using the <see cref="Image"/> specified as its source and adds it as the last item in the collection.
		/// </summary>
		/// <param name="image">The <see cref="Image"/> to use.</param>
		/// <param name="size">The size of the picture, if any.</param>
		/// <returns>The <see cref="InlinePicture"/> added.</returns>
		public InlinePicture AddInlinePicture( Image image, SizeF? size )
		{
			InlinePicture inlinePicture = new InlinePicture( this.UnitOfMeasurementProvider, image );
			// A null size is passed through as is.
			inlinePicture.Size = size;
			this.AddInlinePicture( inlinePicture );

			return inlinePicture;
		}
		#endregion AddInlinePicture(Bitmap)

		#region AddInlinePicture(InlinePicture)
		/// <summary>
		/// Adds an <see cref="InlinePicture"/> to the end of this Paragraph.
		/// </summary>
		public void AddInlinePicture( InlinePicture inlinePicture )
		{
			this.Add( inlinePicture );
		}
		#endregion AddInlinePicture(InlinePicture)

		#endregion AddInlinePicture

		#region AddInlineShape
		/// <summary>
		/// Adds an <see cref="InlineShape"/> to the end of this Paragraph.
		/// </summary>
		/// <param name="shapeType">The type of shape that is being added.</param>
		/// <returns>The newly added <see cref="InlineShape"/>.</returns>
		/// <seealso cref="ContentRunsCollection.InsertInlineShape(int,ShapeType)"/>
		/// <seealso cref="Infragistics.Documents.Word.ShapeType"/>
		public InlineShape AddInlineShape( ShapeType shapeType )
		{
			return this.AddInlineShape( shapeType, null );
		}

		/// <summary>
		/// Adds an <see cref="InlineShape"/> to the end of this Paragraph.
		/// </summary>
		/// <param name="shapeType">The type of shape that is being added.</param>
		/// <param name="size">The size of the shape, if any.</param>
		/// <returns>The newly added <see cref="InlineShape"/>.</returns>
		/// <seealso cref="ContentRunsCollection.InsertInlineShape(int,ShapeType)"/>
		/// <seealso cref="Infragistics.Documents.Word.ShapeType"/>
		public InlineShape AddInlineShape( ShapeType shapeType, SizeF? size )
		{
			InlineShape inlineShape = new InlineShape( this.UnitOfMeasurementProvider, shapeType );
			// A null size is passed through as is.
			inlineShape.Size = size;
			this.AddInlineShape( inlineShape );

			return inlineShape;
		}

		/// <summary>
		/// Adds an <see cref="InlineShape"/> to the end of this Paragraph.
		/// </summary>
		/// <param name="inlineShape">The <see cref="InlineShape"/> that is being added.</param>
		/// <seealso cref="ContentRunsCollection.InsertInlineShape(int,InlineShape)"/>
		public void AddInlineShape( InlineShape inlineShape )
		{
			this.Add( inlineShape );
		}

		/// <summary>
		/// Adds an <see cref="InlineShape"/> to the end of this Paragraph.
		/// </summary>
		/// <param name="shape">The <see cref="VmlShape"/> that is being added.</param>
		/// <returns>The newly added <see cref="InlineShape"/>.</returns>
		/// <seealso cref="Infragistics.Documents.Word.ShapeType"/>
		public InlineShape AddInlineShape( VmlShape shape )
		{
			InlineShape inlineShape = new InlineShape( this.UnitOfMeasurementProvider, shape );

			this.AddInlineShape( inlineShape );

			return inlineShape;
		}
		#endregion AddInlineShape

		#region AddPageNumberField
		/// <summary>
		/// Adds a new page number field to the end of the ContentRunsCollection.
		/// </summary>
		/// <param name="format">The format of the page number.</param>
		public PageNumberField AddPageNumberField( PageNumberFieldFormat format )
		{
			// Checked first so a page number field is never created for a paragraph outside a
			// header or footer.
			this.VerifyPageNumberField();

			PageNumberField newPageNumberField = new PageNumberField( this.UnitOfMeasurementProvider, format );

			this.Add( newPageNumberField );

			return newPageNumberField;
		}
		#endregion AddPageNumberField

		#region InsertTextRun

		#region InsertTextRun(index, String)
		/// <summary>
		/// Inserts a text run at the specified index of the collection.
		/// </summary>
		/// <param name="index">The position to insert the text run into.</param>
		/// <param name="text">The text of the text run.</param>
		/// <returns>The inserted <see cref="TextRun"/>.</returns>
		public TextRun InsertTextRun( int index, string text )
		{
			TextRun textRun = new TextRun( this.UnitOfMeasurementProvider, text, null );

			this.InsertTextRun( index, textRun );

			return textRun;
		}
		#endregion InsertTextRun(index, String)

		#region InsertTextRun(index, TextRun)
        
        /// <summary>
        /// Inserts the specified text run.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="textRun">The text run that will be inserted.</param>
		public void InsertTextRun( int index, TextRun textRun )
		{
			this.Insert( index, textRun );
		}

		#endregion InsertTextRun(index, TextRun)
		#endregion InsertTextRun

		#region InsertHyperlink

		#region InsertHyperlink( int, String )
		/// <summary>
		/// Inserts a new Hyperlink into the collection at the specified index.
		/// </summary>
		/// <param name="index">The position to insert the link into.</param>
		/// <param name="address">The url address.</param>
		public TextHyperlink InsertHyperlink( int index, string address )
		{
			return this.InsertHyperlink( index, address, null );
		}
		#endregion

		#region InsertHyperlink( int, String, String )
		/// <summary>
		/// Inserts a new Hyperlink into the collection at the specified index.
		/// </summary>
		/// <param name="index">The position to insert the link into.</param>
		/// <param name="address">The url address.</param>
		/// <param name="text">The display text.</param>
		public TextHyperlink InsertHyperlink( int index, string address, string text )
		{
			// Checked before the link object is built, so an address that fails verification
			// creates nothing.
			Hyperlink.VerifyAddress( ref address, false );

			TextHyperlink textHyperlink = new TextHyperlink( this.UnitOfMeasurementProvider, address, text );

			this.InsertHyperlink( index, textHyperlink );

			return textHyperlink;
		}
		#endregion InsertHyperlink( int, String, String )

		#region InsertHyperlink(int,TextHyperlink)
		/// <summary>
		/// Inserts a Hyperlink into the collection at the specified index.
		/// </summary>
		/// <param name="index">The position to insert the link into.</param>
		/// <param name="hyperlink">The TextHyperlink to insert.</param>
		public void InsertHyperlink( int index, TextHyperlink hyperlink )
		{
			this.Insert( index, hyperlink );
		}
		#endregion InsertHyperlink(int,TextHyperlink)

		#endregion InsertHyperlink

		#region InsertInlinePicture

		#region InsertInlinePicture(index, Image)
		/// <summary>
		/// Creates an InlinePicture object, adds it as an item in the collection and returns a reference to that object.
		/// </summary>
		/// <param name="index">The position to insert the picture into.</param>
		/// <param name="image">The <see cref="Image"/> to use.</param>
		/// <returns>The inserted <see cref="InlinePicture"/>.</returns>
		public InlinePicture InsertInlinePicture( int index, System.Drawing.Image image )
		{
			InlinePicture newInlinePicture = new InlinePicture( this.UnitOfMeasurementProvider, image );

			this.InsertInlinePicture( index, newInlinePicture );

			return newInlinePicture;
		}
		#endregion InsertInlinePicture(index, Image)

		#region InsertInlinePicture(index, InlinePicture)
		/// <summary>
		/// Inserts an InlinePicture into the collection.
		/// </summary>
		/// <param name="index">The position to insert the picture into.</param>
		/// <param name="inlinePicture">The <see cref="InlinePicture"/> to insert.</param>
		public void InsertInlinePicture( int index, InlinePicture inlinePicture )
		{
			this.Insert( index, inlinePicture );
		}
		#endregion InsertInlinePicture(index, InlinePicture)

		#endregion InsertInlinePicture

		#region InsertInlineShape

		#region InsertInlineShape(index, ShapeType)
		/// <summary>
		/// Creates an InlineShape object, adds it to the Paragraph and returns a reference to the object.
		/// </summary>
		/// <param name="index">The position to insert the shape into.</param>
		/// <param name="shapeType">The type of shape that is being inserted.</param>
		/// <returns>The inserted <see cref="InlineShape"/>.</returns>
		public InlineShape InsertInlineShape( int index, ShapeType shapeType )
		{
			InlineShape newInlineShape = new InlineShape( this.UnitOfMeasurementProvider, shapeType );

			this.InsertInlineShape( index, newInlineShape );

			return newInlineShape;
		}
		#endregion InsertInlineShape(index, ShapeType)

		#region InsertInlineShape(index, InlineShape)
		/// <summary>
		/// Inserts an InlineShape object into the Paragraph.
		/// </summary>
		/// <param name="index">The position to insert the shape into.</param>
		/// <param name="inlineShape">The <see cref="InlineShape"/> to insert.</param>
		public void InsertInlineShape( int index, InlineShape inlineShape )
		{
			this.Insert( index, inlineShape );
		}
		#endregion InsertInlineShape(index, InlineShape)

		#endregion InsertInlineShape

		#region InsertPageNumberField

		#region InsertPageNumberField(index, format)
		/// <summary>
		/// Creates a new field and inserts it in the collection at the specified index.
		/// </summary>
		/// <param name="index">The position to insert the field into.</param>
		/// <param name="format">The format of the page number.</param>
		/// <returns>The inserted <see cref="PageNumberField"/>.</returns>
		public PageNumberField InsertPageNumberField( int index, PageNumberFieldFormat format )
		{
			PageNumberField newPageNumberField = new PageNumberField( this.UnitOfMeasurementProvider, format );

			this.InsertPageNumberField( index, newPageNumberField );

			return newPageNumberField;
		}
		#endregion InsertPageNumberField(index, format)

		#region InsertPageNumberField(index, PageNumberField)
		/// <summary>
		/// Inserts the precreated field object into the collection at the specified index.
		/// </summary>
		/// <param name="index">The position to insert the field into.</param>
		/// <param name="pageNumberField">The <see cref="PageNumberField"/> to insert.</param>
		public void InsertPageNumberField( int index, PageNumberField pageNumberField )
		{
			// Also enforced for a prebuilt field, so no insert path can place one outside a header
			// or footer.
			this.VerifyPageNumberField();

			this.Insert( index, pageNumberField );
		}
		#endregion InsertPageNumberField(index, PageNumberField)

		#endregion InsertPageNumberField

		#region OnItemAdded
		/// <summary>
		/// Called when an item has been added to the collection.
		/// </summary>
		/// <param name="item">The item added.</param>
		internal override void OnItemAdded( ParagraphContent item )
		{
			base.OnItemAdded( item );

			// Each item takes this collection's unit provider on add and loses it on removal, so
			// detached content carries none.
			item.InitUnitOfMeasurementProvider( this.UnitOfMeasurementProvider );
		}
		#endregion OnItemAdded

		#region OnItemRemoved
		/// <summary>
		/// Called when an item has been removed from the collection.
		/// </summary>
		/// <param name="item">The item removed.</param>
		internal override void OnItemRemoved( ParagraphContent item )
		{
			base.OnItemRemoved( item );

			item.InitUnitOfMeasurementProvider( null );
		}
		#endregion OnItemRemoved
		#endregion Methods

		#region Private/Internal Methods

		#region VerifyPageNumberField

        private void VerifyPageNumberField()
        {
            // Page number fields are only accepted in paragraphs that sit in a header or footer.
            if (!this.paragraph.IsInHeaderOrFooter)
                throw new System.Exception(SR.GetString("Exception_ContentRunsCollection_PageNumberFieldNotSupported"));
        }

        #endregion VerifyPageNumberField

        #endregion Private/Internal Methods
    }
} // Infragistics.Documents.Word
