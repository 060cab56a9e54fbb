namespace Infragistics.Win.UltraWinFormattedText.WordWriter {

	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using Infragistics.Documents.Word;
	using Infragistics.Win.FormattedLinkLabel;
	using Infragistics.Win;

	/// <summary>
	/// Encapsulates functionality that lets you export the contents of a <see cref="UltraFormattedTextEditor"/> to an Microsoft Word document (.docx formatted document).
	/// </summary>
	[DefaultEvent("ExportStarted")]
	[ToolboxBitmap(typeof(UltraFormattedTextWordWriter), "ToolboxBitmaps.CLR3.UltraFormattedTextWordWriter30.png")]
	[System.ComponentModel.Designer("Infragistics.Shared.UltraComponentDesigner, Infragistics.Win.v12.1.Design, Version=12.1.20121.2135, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb")]
	[System.ComponentModel.LicenseProvider(typeof(Infragistics.Shared.UltraLicenseProvider))]
	[System.ComponentModel.ToolboxItemFilter("System.Windows.Forms" , System.ComponentModel.ToolboxItemFilterType.Allow)]
	[Infragistics.Shared.UltraLicense("UltraFormattedTextWordWriter")]
	[Infragistics.Shared.LocalizedDescription("LD_UltraFormattedTextWordWriter")]
	public class UltraFormattedTextWordWriter : UltraComponentBase, Infragistics.Shared.IUltraLicensedComponent
	{
		#region Private Var

		// Handle anchored pictures 
		private List<NodeBase> anchoredPictures = new List<NodeBase>();
		/// <summary>
		/// This list runs parallel to anchoredPictures. Index i in both lists refers to the same
		/// picture, and both lists are always cleared together in ClearAnchoredPictureList. A null
		/// entry means the picture has no hyperlink.
		/// </summary>
		private List<string> anchoredPictureUrl = new List<string>();

		Infragistics.Shared.UltraLicense license;

		// Keeps track of the current instance of the FormattedTextEditor.
		private UltraFormattedTextEditorBase formattedText = null;
		/// <summary>
		/// These are running horizontal offsets for anchored pictures in the current group. They
		/// grow with each picture's width and are reset to zero by ClearAnchoredPictureList. For
		/// example, left-floated widths of 100 and 50 give offsets of 0 and 100.
		/// </summary>
		private float horizontalOffsetLeft = 0;
		private float horizontalOffsetRight = 0;

		private ResolveAppearanceContext resolvecont;
		private ParagraphProperties paragraphProps;
		private bool shouldEndParagraph;

		#endregion //Private Var

		#region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public UltraFormattedTextWordWriter()
		{
            try
            {
                // A missing license file is ignored and the license stays null.
                this.license = System.ComponentModel.LicenseManager.Validate(typeof(UltraFormattedTextWordWriter), this) as Infragistics.Shared.UltraLicense;
            }
            catch (System.IO.FileNotFoundException)
            { }


		}

		/// <summary>
		/// Constructor
		/// </summary>
		public UltraFormattedTextWordWriter( System.ComponentModel.IContainer container ) : this()
		{
			// Required for Windows.Forms Class Composition Designer support
			if ( container != null )
				container.Add( this );

		}
		#endregion //Constructor

		#region Dispose
		/// <summary>
		/// Perform clean up associated with the control.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}
		#endregion //Dispose

		#region ProcessNode

		/// <summary>
		/// This method processes the nodes in the printlayout and provides the content
		/// hierarchy to the word writer
		/// </summary>
		/// <param name="node">printlayout node</param>
		/// <param name="writer">the .docx document writer</param>
		// The firstCall parameter tells when this is the first time this method is called.
		//
		internal void ProcessNode( NodeBase node, WordDocumentWriter writer, bool firstCall )
		{
			// If this is the first time ProcessNode is called, then check if the currently writer is in the middle of a
			// docx document paragraph. If not, then indicate to our Export method by setting the shouldEndParagraph
			// indicator to true that the paragraph started here has to be ended at the end of Export(string).
			//
			if ( firstCall && (0 == (WriterState.InParagraph & writer.WriterState)) )
				this.shouldEndParagraph = true;

			if( node is NodeParagraph )
			{
				// create a new paragraph and assign the the style/alignment properites
				ParagraphProperties paraProps = ParagraphProperties.Create(writer);

				// If we are in the middle of a paragraph, then we should end that paragraph before starting a new
				// paragraph, otherwise we will end up with unwanted empty blank paragraphs.
				//
				if( WriterState.InParagraph == (WriterState.InParagraph & writer.WriterState) )
				{
					// Handle anchored pictures 
					//close the paragraph that might have been started to write the LineHeight
					if (this.anchoredPictures.Count > 0)
					{
						// Floating pictures cannot share the hyperlink or inline run, so they are
						// deferred. The current paragraph is closed and a new one opened with the
						// last paragraph properties to hold them.
						writer.EndParagraph();

						//When inline and anchored pictures are present,
						//start a new paragraph to write the anchored pictures and revert back to the older paragraph
						writer.StartParagraph(this.paragraphProps);

						for (int i = 0; i < this.anchoredPictures.Count; i++)
						{
							// Pictures are written in the order they were deferred, and that order
							// decides how the offsets accumulate.
							AddAnchoredPicture(writer, this.anchoredPictures[i], anchoredPictureUrl[i]);							
						}
						ClearAnchoredPictureList();
					}
					// This closes either the original paragraph or the one holding the flushed
					// anchored pictures, so the new paragraph below never nests.
					writer.EndParagraph();
				}

				// set the paragraph appropriately based of the line alignment
				switch( node.LineAlignmentResolved )
				{
					case LineAlignment.End:	
						paraProps.Alignment = ParagraphAlignment.Right;
						break;
					case LineAlignment.Center:	
						paraProps.Alignment = ParagraphAlignment.Centered;
						break;
					case LineAlignment.Justify:	
						paraProps.Alignment = ParagraphAlignment.Justified;
						break;
					case LineAlignment.Start:
					case LineAlignment.Baseline:
						paraProps.Alignment = ParagraphAlignment.Left;
						break;
				}
				// Since we may need to reference the paragraph properties later, we need to save an instance variable here
				this.paragraphProps = paraProps;

				// call startParagraph followed by adding each child node
				writer.StartParagraph( this.paragraphProps );
			}
			// The idea here is to make sure we call writer.StartParagraph if on entry we are not in the middle of a
			// paragraph.
			//
			else
			{
				// This runs before the null check, so the final call at the end of the chain can
				// still open a paragraph. The paragraph properties are null here when the first
				// node is not a paragraph node, because Export resets them before processing.
				if( WriterState.InParagraph != (WriterState.InParagraph & writer.WriterState) )
					writer.StartParagraph(this.paragraphProps);

				// This is the end of the sibling chain. The method returns with the writer in a
				// paragraph.
				if (node == null)
				{
					return;
				}
				// Break Line is checked first because it doesn't have a level
                else if (node is NodeBreakLine)
				{
					//this paragraph now contains picures that must be written as anchored
					if (this.anchoredPictures.Count > 0)
					{
						// The new paragraph with the anchored pictures stays open. Later siblings
						// on this line, such as inline images, are written into it.
						writer.EndParagraph();

						//When inline and anchored pictures are present,
						//start a new paragraph to write the anchored pictures and revert back to the older paragraph
						writer.StartParagraph(this.paragraphProps);

						for (int i = 0; i < this.anchoredPictures.Count; i++)
						{
							AddAnchoredPicture(writer, this.anchoredPictures[i], anchoredPictureUrl[i]);							
						}
						ClearAnchoredPictureList();

						//DO NOT EndParagraph here
						//the ProcessNode might be called again for displaying the non anchored images
					}
					else
					{
						// A break line becomes a line break inside the paragraph only when no
						// anchored pictures are pending. Otherwise the paragraph switch above
						// replaces it.
						writer.AddNewLine(NewLineType.NewLine);
					}
				}
				else if( node is NodeHR)
				{					
					// The rule starts on its own line.
					writer.AddNewLine(NewLineType.NewParagraph);

					// add a VmlShape and set the properties to mimic an Html horizontal rule
					VmlShape line = VmlShape.Create(writer, ShapeType.Line);
					// The rule has a fixed length that does not depend on page width. Zero height
					// keeps it a horizontal line.
					line.Size = new SizeF(467f, 0f);
					writer.AddInlineShape(line);

				}
				else if( node is NodeText || node is NodeAnchor)
				{
					writer.NewLineType = NewLineType.NewParagraph;
					
					AppearanceData app = new AppearanceData();

					// This is reset before each resolve because the context is passed by reference
					// and may come back with different flags.
					this.resolvecont.flags = AppearancePropFlags.AllRender;

					// resolve the appearance
					node.ResolveAppearance( ref app, ref resolvecont );

					// assign values from the appearance object to the word font object
					FontData fd = app.FontData;
					Infragistics.Documents.Word.Font font = writer.CreateFont();

					font.Italic =  Utilities.DefaultableBooleanToBool( fd.Italic );
					font.Bold = Utilities.DefaultableBooleanToBool( fd.Bold );

					// Only single underline is written. Any other underline setting is either
					// single or none.
					if ( Utilities.DefaultableBooleanToBool( fd.Underline ) )
						font.Underline = Underline.Single;

					font.Name = fd.Name;
					font.BackColor = app.BackColor;
					font.ForeColor = app.ForeColor;

					// A size of zero means no size was resolved, so the writer's default font size
					// applies.
					if( app.FontData.SizeInPoints != 0 )
						font.Size = app.FontData.SizeInPoints;

					if( node is NodeText)
					{
						string drawText = node.GetText(true);

						// Raise the Exporting/Exported events so the process can be customized.
						//
						TextExportingEventArgs textExp = new TextExportingEventArgs( drawText );
						this.OnTextExporting( textExp );
						// A handler may replace the text. Cancel skips both the text run and the
						// TextExported event.
						drawText = textExp.Text;

						if ( !textExp.Cancel )
						{
							writer.AddTextRun(drawText, font, false);

							TextExportedEventArgs textExported = new TextExportedEventArgs( drawText );
							this.OnTextExported( textExported );
						}
					}
					else
					{
						string href = ((NodeAnchor)node).HRef;

						// since node text clears away the text of the children nodes skip going down
						// to that level in the printlayout hierarchy if it is an anchor
						// if the child node is an image then add the image as an hyperlink
						if(node.FirstChildNode != null && node.FirstChildNode.GetType() == typeof(NodeImage))
						{
							NodeBase childImage = node.FirstChildNode;
							Size imgsizePixels = new Size(childImage.Style.Width.Value,childImage.Style.Height.Value);
							SizeF imgsize = Utilities.PixelsToWordUnits(imgsizePixels, writer);

							//----------------------------
							//Read image file
							Image image = null;
							Image imgFromFile = null;
							if ( ((NodeImage)childImage).ImageEmbedded )
							{
								image = ((NodeImage)childImage).Image;
							} 
							else 
							{
								// Image.FromFile throws if the file is missing or is not a valid
								// image, and the exception propagates out of the export.
								image = Image.FromFile( ((NodeImage)childImage).ImageURI );
								imgFromFile = image;
							}							
							//----------------------------

							if (childImage.Style.FloatType != FloatType.Left && childImage.Style.FloatType != FloatType.None)
							{
								//Anchored images are not supported within hyperlinks. Only inline pictures are allowed
								//So add this to a different list for anchored pictures, and ignore the hyperlink
								anchoredPictures.Add(childImage);
								// The hyperlink is kept for the anchored picture, but no hyperlink
								// run is written around it.
								anchoredPictureUrl.Add(href);
							}
							else
							{
								// Raise the Exporting/Exported events so the process can be customized.
								//
								ImageExportingEventArgs imageExp = new ImageExportingEventArgs( image );
								this.OnImageExporting( imageExp );
								// A handler may replace the image. Only the image loaded from file
								// is disposed below, never a replacement supplied by the handler.
								image = imageExp.Image;

								if ( !imageExp.Cancel )
								{
									InlinePicture picture = InlinePicture.Create(writer, image);
									picture.Size = imgsize;
									picture.Hyperlink.Address = href;
									writer.AddInlinePicture( picture );									

									ImageExportedEventArgs imageExported = new ImageExportedEventArgs( image );
									this.OnImageExported( imageExported );
								}
							}
							// dispose of the image if it was not embedded

							if (imgFromFile != null)
								imgFromFile.Dispose();
						}
							// the child node is not an image so add it as a hyperlink
						else
						{
							// Only the first child's text becomes the hyperlink display text.
							string hyperlinkText = node.FirstChildNode != null ? node.FirstChildNode.GetText(true) : string.Empty;

							// Raise the Exporting/Exported events so the process can be customized.
							//
							HyperlinkExportingEventArgs hyperlinkExp = new HyperlinkExportingEventArgs( href, hyperlinkText, node.TitleResolved );
							this.OnHyperlinkExporting( hyperlinkExp );
							hyperlinkText = hyperlinkExp.HyperlinkDisplayText;
							href = hyperlinkExp.Url;
							// The tooltip from the event args, which starts as the anchor's
							// resolved title, becomes the hyperlink's title.
							string title = hyperlinkExp.Tooltip;

							if ( !hyperlinkExp.Cancel )
							{
								writer.AddHyperlink(href, hyperlinkText, font, title);

								HyperlinkExportedEventArgs hyperlinkExported = new HyperlinkExportedEventArgs( hyperlinkText );
								this.OnHyperlinkExported( hyperlinkExported );
							}
						}

						// step over the child node of the anchor node
						// since the anchor node already takes care of it
						if (node.FirstChildNode != null)
							node = node.GetSuccessor();
					}
				}
				else if( node is NodeImage )
				{
					Size imgsizePixels = new Size(node.Style.Width.Value,node.Style.Height.Value);
					SizeF imgsize = Utilities.PixelsToWordUnits(imgsizePixels, writer);

					// Makes it easier to export browsable images of any type.
					//
					Image image = null;
					Image imgFromFile = null;
					if ( ((NodeImage)node).ImageEmbedded )
					{
						image = ((NodeImage)node).Image;
					} 
					else 
					{
						image = Image.FromFile( ((NodeImage)node).ImageURI );
						imgFromFile = image;
					}

					if (node.Style.FloatType != FloatType.Left && node.Style.FloatType != FloatType.None)
					{
						//This must be saved for adding later as Anchored
						anchoredPictures.Add(node);

						//There is no Href for images that are not included in anchor hyperlinks
						anchoredPictureUrl.Add(null);
					}
					else
					{
						// Raise the Exporting/Exported events so the process can be customized.
						//
						ImageExportingEventArgs imageExp = new ImageExportingEventArgs( image );
						this.OnImageExporting( imageExp );
						image = imageExp.Image;

						if ( !imageExp.Cancel )
						{
							writer.AddInlinePicture( image, imgsize );

							ImageExportedEventArgs imageExported = new ImageExportedEventArgs( image );
							this.OnImageExported( imageExported );
						}
					}
					// dispose of the image if it was not embedded
					if (imgFromFile != null)
						imgFromFile.Dispose();
				} 
			}

			// process the sibling nodes
			NodeBase successornode = node.GetSuccessor();
			// Siblings are walked by recursion, one stack frame per node. The chain ends when
			// GetSuccessor yields null, which the null check further down handles.
			ProcessNode(successornode, writer, false);
		}

		/// <summary>
		/// Adds anchored pictures in the document
		/// </summary>
		/// <param name="writer"></param>
		/// <param name="node"></param>
		/// <param name="imageurl"></param>
		private void AddAnchoredPicture(WordDocumentWriter writer, NodeBase node, string imageurl)
		{
			//----------------------------
			//Read image file
			Image image = null;
			Image imgFromFile = null;
			if (((NodeImage)node).ImageEmbedded)
			{
				image = ((NodeImage)node).Image;
			}
			else
			{
				// The image is read from its file again here, even if it was loaded and disposed
				// when it was deferred.
				image = Image.FromFile(((NodeImage)node).ImageURI);
				imgFromFile = image;
			}
			//----------------------------

			ImageExportingEventArgs imageExp = new ImageExportingEventArgs(image);
			this.OnImageExporting(imageExp);
			image = imageExp.Image;

			// A cancelled picture returns before the offsets change, so it takes up no horizontal
			// space in the group.
			if (imageExp.Cancel)
			{
				if (imgFromFile != null)
					imgFromFile.Dispose();

				return;
			}

			Size imgsizePixels = new Size(node.Style.Width.Value, node.Style.Height.Value);
			SizeF imgsize = Utilities.PixelsToWordUnits(imgsizePixels, writer);

			AnchoredPicture picture = writer.CreateAnchoredPicture(image);
			picture.Size = imgsize;
			picture.Hyperlink.Address = imageurl;

			//Set the vertical offset within the same line
			NodeBase otherPictures = node.GetPredecessor();		//Other anchored pics

			// Every anchored picture gets the same fixed vertical offset. Only the horizontal
			// offset separates pictures in one group.
			picture.VerticalOffset = 0.1f;

			//Set the horizontal offset.
			//If another anchored picture is present to the Left, it increases the horiztonal offset			
			if (node.Style.FloatType == FloatType.Right)
			{
				// For right-floated pictures the width is added before it is assigned, so each
				// picture ends left of the previous one. For example, widths of 100 and 50 give
				// offsets of -100 and -150 from the right margin.
				horizontalOffsetRight += picture.Size.Value.Width;
				picture.HorizontalOffset = -horizontalOffsetRight;
				picture.RelativeHorizontalPosition = AnchorRelativeHorizontalPosition.RightMargin;
			}
			else
			{
				// For left-floated pictures the offset is assigned first and the width added
				// afterwards, so the first picture sits at 0.
				picture.HorizontalOffset = horizontalOffsetLeft;
				horizontalOffsetLeft += picture.Size.Value.Width;
			}
			
			writer.AddAnchoredPicture(picture);

			ImageExportedEventArgs imageExported = new ImageExportedEventArgs(image);
			this.OnImageExported(imageExported);

			// dispose of the image if it was not embedded
			if (imgFromFile != null)
				imgFromFile.Dispose();
		}

		/// <summary>
		/// This method ends the word document, closes the doc writer and
		/// releases the resources associated with it
		/// </summary>
		/// <param name="writer"></param>
		private void EndFormattedTextExport( WordDocumentWriter writer)
		{
			// end the document 
			writer.EndDocument();

			// close the document writer and dispose of its resources
			writer.Close();
			// The writer is disposed before ExportEnded is raised, so handlers of that event
			// cannot write to it.
			writer.Dispose();

			// raise the export ended event
			ExportEndedEventArgs e = new ExportEndedEventArgs();
			this.OnExportEnded( e );
		}

		private void ClearAnchoredPictureList()
		{
			anchoredPictures.Clear();
			anchoredPictureUrl.Clear();
			horizontalOffsetRight = 0;
			horizontalOffsetLeft = 0;
		}

		#endregion //ProcessNode

		#region Export

		#region File Export

		#region 1 - From UltraWinFormattedText
		/// <summary>
		/// Exports the value of a <see cref="UltraFormattedTextEditor"/> to an 
		/// Word file.	
		/// </summary>
		/// <param name="formattedText">An <see cref="UltraFormattedTextEditorBase"/> value which specifies the instance of an <see cref="UltraFormattedTextEditor"/> whos value will be written to the Word file.</param>
		/// <param name="fileName">A relative or absolute directory specifying the name of the Word file.</param>
		public void Export( UltraFormattedTextEditorBase formattedText, string fileName )
		{
			if (formattedText == null)
				throw new ArgumentNullException( "formattedText" );

			if( fileName == null )
				throw new ArgumentNullException( "fileName" );

			// Create writer based on file specified
			WordDocumentWriter writer = WordDocumentWriter.Create( fileName );

			// Awake the writer
			writer.StartDocument();

			// This overload owns the writer it created. EndFormattedTextExport ends, closes and
			// disposes it after ExportEnding has already been raised.
			this.Export( formattedText, writer );

			this.EndFormattedTextExport( writer );
		}
		#endregion //1

		#region 2 - From UltraWinFormattedText
		/// <summary>
		/// Exports the value of a <see cref="UltraFormattedTextEditor"/> to an Word file.
		/// </summary>
		/// <param name="formattedText">An <see cref="UltraFormattedTextEditorBase"/> value which specifies the instance of an <see cref="UltraFormattedTextEditor"/> who's value will be written to the Word file.</param>
		/// <param name="stream">Stream that writes a Word file. Value must not be null</param>
		public void Export( UltraFormattedTextEditorBase formattedText, System.IO.Stream stream )
		{
			if (formattedText == null)
				throw new ArgumentNullException( "formattedText" );

			if( stream == null)
				throw new ArgumentNullException("stream");

			// Create writer based on Stream provided by user
			WordDocumentWriter writer = WordDocumentWriter.Create( stream );

			// Awake the writer.
			writer.StartDocument();

			this.Export( formattedText, writer );

			this.EndFormattedTextExport( writer );
		}
		#endregion //2

		#region 3 - From UltraWinFormattedText
		/// <summary>
		/// Exports the value of a <see cref="UltraFormattedTextEditor"/> to an 
		/// Word file.	
		/// </summary>
		/// <param name="formattedText">An <see cref="UltraFormattedTextEditorBase"/> value which specifies the instance of an <see cref="UltraFormattedTextEditor"/> who's value will be written to the Word file</param>
		/// <param name="writer">A <see cref="WordDocumentWriter"/> that writes the word file</param>
		public void Export( UltraFormattedTextEditorBase formattedText, WordDocumentWriter writer )
		{
			if (formattedText == null)
				throw new ArgumentNullException( "formattedText" );

			if ( writer == null )
				throw new ArgumentNullException( "writer" );

			// Keep track of the current UltraFormattedTextEditorBase.
			this.formattedText = formattedText;
			// The resolve context is taken from the editor's FormattedTextUIElement so fonts and
			// colors resolve as on screen. When that element is absent, a default owner is used.
			UIElement ele = ((IUltraControlElement)this.formattedText).MainUIElement;

			// Check the main element's descendants for FormattedTextUIElement
			FormattedTextUIElement controlElement = ele.GetDescendant( typeof( FormattedTextUIElement ) ) 
				as FormattedTextUIElement;

			if ( null != controlElement )
				resolvecont = new ResolveAppearanceContext( controlElement );
			else
				resolvecont = new ResolveAppearanceContext(new FormattedLinkLabelOwner( ) );

			// This overload and the string one leave the writer open. Only the overloads that
			// create the writer end, close and dispose it.
			Export( this.formattedText.Value.ToString(), writer );
		}
		#endregion //3

		#region 4 - From UltraWinFormattedText
		/// <summary>
		/// Exports the value of a <see cref="UltraFormattedTextEditor"/> to an 
		/// Word file.	
		/// </summary>
		/// <param name="formattedText">A string value which specifies the value of an <see cref="UltraFormattedTextEditor"/> which will be written to the Word file</param>
		/// <param name="fileName">A relative or absolute directory specifying the name of the Word file.</param>
		public void Export( string formattedText, string fileName )
		{
			if (formattedText == null)
				throw new ArgumentNullException( "formattedText" );

			if( fileName == null )
				throw new ArgumentNullException( "fileName" );

			// Create writer based on file path specified
			WordDocumentWriter writer = WordDocumentWriter.Create( fileName );

			// Awake the writer
			writer.StartDocument();

			this.Export( formattedText, writer );

			this.EndFormattedTextExport( writer );
		}
		#endregion //4

		#region 5 - From UltraWinFormattedText
		/// <summary>
		/// Exports the value of a <see cref="UltraFormattedTextEditor"/> to an Word file.
		/// </summary>
		/// <param name="formattedText">A string value which specifies the value of an <see cref="UltraFormattedTextEditor"/> which will be written to the Word file</param>
		/// <param name="stream">Stream which writes as Word file</param>
		public void Export( string formattedText, System.IO.Stream stream )
		{
			if (formattedText == null)
				throw new ArgumentNullException( "formattedText" );

			if( stream == null)
				throw new ArgumentNullException("stream");

			// Create writer based on Stream provided by user
			WordDocumentWriter writer = WordDocumentWriter.Create( stream );

			// Awake the writer.
			writer.StartDocument();

			this.Export( formattedText, writer );

			this.EndFormattedTextExport( writer );
		}
		#endregion //5

		#region 6 - From UltraWinFormattedText
		/// <summary>
		/// Exports the value of a <see cref="UltraFormattedTextEditor"/> to an 
		/// Word file.	
		/// </summary>
		/// <param name="formattedText">A string value which specifies the value of an <see cref="UltraFormattedTextEditor"/> 
		/// which will be written to the Word file</param>
		/// <param name="writer">A <see cref="WordDocumentWriter"/> that writes the word file</param>
		public void Export( string formattedText, WordDocumentWriter writer )
		{
			ParsedFormattedTextValue parsedText = null;

			// The context is replaced only when it has no owner. A context left by an earlier
			// editor export is reused for plain string exports.
			if ( this.resolvecont.Owner == null )
				resolvecont = new ResolveAppearanceContext( new FormattedLinkLabelOwner( ) );

			if (formattedText == null)
				throw new ArgumentNullException( "formattedText" );

			if ( writer == null )
				throw new ArgumentNullException( "writer" );

			// Raise the event for start of the method
			// resolved and set the appropriate output
			ExportStartedEventArgs exportStarted = new ExportStartedEventArgs( formattedText );
			this.OnExportStarted( exportStarted );
			// A handler may replace the whole formatted text before it is parsed.
			formattedText = exportStarted.FormattedText;

			// Parse the formatted text into a node tree.
			//
			try 
			{ 
				// Any parse exception is swallowed. A null result sends the raw string to the
				// writer as one unformatted run.
				parsedText = new ParsedFormattedTextValue( formattedText ); 
			}
			catch 
			{ 
				
			}
			
			// If the formatted text is not valid, then we are not going to attempt to break down the string.
			//
			if ( null == parsedText )
			{
				// WE may not be in paragraph mode in which case we will have
				// empty word document. So start a new paragraph before we add
				// the full text run. One perculiarity of the following code is that
				// if you are in the middle of a paragraph we simply want to write the text
				// to that existing paragraph rather than start a new paragraph. Therefore,
				// there's a check to see if we are already in a paragraph.
				// The state in which this may occur is where the parsedtext is null because
				// the supplied string formatted text is plain text. 
				//
				if ( 0 == ( WriterState.InParagraph & writer.WriterState ) )
				{
					writer.StartParagraph( );
					this.shouldEndParagraph = true;
				}
				
				writer.AddTextRun( formattedText );
			}
			else
			{
				// Get the root node of the tree. 
				//
				NodeBase rootnode = parsedText.RootNode;

				// if root node has children then call ProcessNode to begin adding
				// the children nodes to the .docx document format
				if(rootnode.FirstChildNode != null)
				{
					// Reset the cached paragraphProps before writing the content, since they may no longer be valid.
					//
					this.paragraphProps = null;

					this.ProcessNode( rootnode.FirstChildNode, writer, true );
				}
				else
				{
					// raise the export ending event
					ExportEndingEventArgs previous = new ExportEndingEventArgs();
					// With an empty tree, ExportEnding is raised and the method returns before the
					// final paragraph is closed.
					this.OnExportEnding( previous );

					return;
				}

				//The last paragraph(s) might contain anchored pictures
				//So remaining anchored pictures, if any, are added to a new paragraph here
				if (this.anchoredPictures.Count > 0)
				{
					// Anchored pictures still pending after the last node are flushed into their
					// own paragraph. That paragraph is closed below only if shouldEndParagraph is
					// set.
					writer.EndParagraph();

					//When inline and anchored pictures are present,
					//start a new paragraph to write the anchored pictures and revert back to the older paragraph
					writer.StartParagraph(this.paragraphProps);

					for (int i = 0; i < this.anchoredPictures.Count; i++)
					{
						AddAnchoredPicture(writer, this.anchoredPictures[i], anchoredPictureUrl[i]);
					}
					ClearAnchoredPictureList();
				}
			}

			// at the end of the document ensure the final paragraph has been properly closed
			if ( shouldEndParagraph )
				writer.EndParagraph();

			// raise the export ending event
			ExportEndingEventArgs previousv = new ExportEndingEventArgs();
			this.OnExportEnding( previousv );
		}
		#endregion //6

		#endregion //File Export

		#region Events

		#region ExportStarted
		
		/// <summary>
		/// Event that occurs when the exporting process has started
		/// </summary>
		[Infragistics.Shared.LocalizedDescription( "LDR_UltraFormattedTextWordWriter_E_ExportStarted" )]
		public event EventHandler<ExportStartedEventArgs> ExportStarted;

		/// <summary>
		/// Raises the <see cref="ExportStarted"/> event.
		/// </summary>
		/// <param name="e">Event parameters including the text that will be 
		/// exported to the word file.</param>
		protected virtual void OnExportStarted( ExportStartedEventArgs e)
		{
			if( ExportStarted != null)
				ExportStarted( this, e);
		}
		#endregion // ExportStarted

		#region ExportEnding
		/// <summary>
		/// Event that occurs when the exporting of an instance of <see cref="UltraFormattedTextEditor"/> is complete, but prior to closing the Word File used in the process.  Purely informative in nature.
		/// </summary>
		[Infragistics.Shared.LocalizedDescription( "LDR_UltraFormattedTextWordWriter_E_ExportEnding" )]
		public event EventHandler<ExportEndingEventArgs> ExportEnding;

		/// <summary>
		/// Raises the <see cref="ExportEnding"/> event.
		/// </summary>
		/// <param name="e">Event parameters for the export ending event</param>
		protected virtual void OnExportEnding( ExportEndingEventArgs e)
		{
			if( ExportEnding != null)
				ExportEnding( this, e);
		}
		#endregion // ExportEnding

		#region ExportEnded
		/// <summary>
		/// Event that occurs upon completion of an exporting to a Word File.
		/// </summary>
		[Infragistics.Shared.LocalizedDescription( "LDR_UltraFormattedTextWordWriter_E_ExportEnded" )]
		public event EventHandler<ExportEndedEventArgs> ExportEnded;

		/// <summary>
		/// Raises the <see cref="ExportEnded"/> event.
		/// </summary>
		/// <param name="e">Event parameters for the export ended event</param>
		protected virtual void OnExportEnded( ExportEndedEventArgs e)
		{
			if( ExportEnded != null)
				ExportEnded( this, e);
		}
		#endregion // ExportEnded

		#region HyperlinkEvents

		#region HyperlinkExporting

		/// <summary>
		/// Event that occurs before a hyperlink (a url displayed as text) from the source <see cref="UltraFormattedTextEditor"/> is added to the Word file.
		/// </summary>
		[Infragistics.Shared.LocalizedDescription( "LDR_UltraFormattedTextWordWriter_E_HyperlinkExporting" )]
		public event EventHandler<HyperlinkExportingEventArgs> HyperlinkExporting;

		/// <summary>
		/// Raises the <see cref="HyperlinkExporting"/> event.
		/// </summary>
		/// <param name="e">Event parameters for the Hyperlink exporting event</param>
		protected virtual void OnHyperlinkExporting( HyperlinkExportingEventArgs e)
		{
			if( HyperlinkExporting != null)
				HyperlinkExporting( this, e);
		}
		#endregion // HyperlinkExporting

		#region TextExporting

		/// <summary>
		/// Event that occurs before a string from the source instance of <see cref="UltraFormattedTextEditor"/>is added to the word file.
		/// </summary>
		[Infragistics.Shared.LocalizedDescription( "LDR_UltraFormattedTextWordWriter_E_TextExporting" )]
		public event EventHandler<TextExportingEventArgs> TextExporting;

		/// <summary>
		/// Raises the <see cref="TextExporting"/> event.
		/// </summary>
		/// <param name="e">Event parameters for the Text exporting event</param>
		protected virtual void OnTextExporting( TextExportingEventArgs e)
		{
			if( TextExporting != null)
				TextExporting( this, e);
		}
		#endregion // TextExporting

		#region ImageExporting

		/// <summary>
		/// Event that occurs before an image from the source instance of <see cref="UltraFormattedTextEditor"/> is added to the Word file.
		/// </summary>
		[Infragistics.Shared.LocalizedDescription( "LDR_UltraFormattedTextWordWriter_E_ImageExporting" )]
		public event EventHandler<ImageExportingEventArgs> ImageExporting;

		/// <summary>
		/// Raises the <see cref="ImageExporting"/> event.
		/// </summary>
		/// <param name="e">Event parameters for the image exporting event</param>
		protected virtual void OnImageExporting( ImageExportingEventArgs e)
		{
			if( ImageExporting != null)
				ImageExporting( this, e);
		}
		#endregion // ImageExporting

		#region HyperlinkExported

		/// <summary>
		/// Event that occurs after a hyperlink (a url displayed as text) from the source <see cref="UltraFormattedTextEditor"/> is added to the Word file.
		/// </summary>
		[Infragistics.Shared.LocalizedDescription( "LDR_UltraFormattedTextWordWriter_E_HyperlinkExported" )]
		public event EventHandler<HyperlinkExportedEventArgs> HyperlinkExported;

		/// <summary>
		/// Raises the <see cref="HyperlinkExported"/> event.
		/// </summary>
		/// <param name="e">Event parameters for the Hyperlink exported event</param>
		protected virtual void OnHyperlinkExported( HyperlinkExportedEventArgs e)
		{
			if( HyperlinkExported != null)
				HyperlinkExported( this, e);
		}
		#endregion // HyperlinkExported

		#region ImageExported

		/// <summary>
		/// Event that occurs after an image from the source instance of <see cref="UltraFormattedTextEditor"/> is added to the Word file.
		/// </summary>
		[Infragistics.Shared.LocalizedDescription( "LDR_UltraFormattedTextWordWriter_E_ImageExported" )]
		public event EventHandler<ImageExportedEventArgs> ImageExported;

		/// <summary>
		/// Raises the <see cref="ImageExported"/> event.
		/// </summary>
		/// <param name="e">Event parameters for the image exported event</param>
		protected virtual void OnImageExported( ImageExportedEventArgs e)
		{
			if( ImageExported != null)
				ImageExported( this, e);
		}
		#endregion // ImageExported

		#region TextExported

		/// <summary>
		/// Event that occurs afer a string from the source instance of <see cref="UltraFormattedTextEditor"/>is added to the word file.
		/// </summary>
		[Infragistics.Shared.LocalizedDescription( "LDR_UltraFormattedTextWordWriter_E_TextExported" )]
		public event EventHandler<TextExportedEventArgs> TextExported;

		/// <summary>
		/// Raises the <see cref="TextExported"/> event.
		/// </summary>
		/// <param name="e">Event parameters for the Text exported event</param>
		protected virtual void OnTextExported( TextExportedEventArgs e)
		{
			if( TextExported != null)
				TextExported( this, e);
		}
		#endregion // TextExported

		#endregion //HyperLinkEvents

		#endregion //Events

		#endregion //Export

		#region About 
		/// <summary>
		/// About information associated with  ultraFormattedTextWordWriter
		/// </summary>
		/// <remarks> 
		/// <para class="body">
		/// Used at design time to show the about dialog of the <b>ultraFormattedTextWordWriter</b>.
		/// </para>
		/// </remarks>
		[Infragistics.Shared.LocalizedCategory( "LC_Design" )]
		[Infragistics.Shared.LocalizedDescription( "LD_MenuItemInfo_P_About" )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Editor(typeof(Infragistics.Shared.AboutDialogEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[MergableProperty( false ) ]
		[DesignOnly( true )]
		[ParenthesizePropertyName(true)] 
		public object About
		{ 
			get
			{
				// This property only hosts the design-time about dialog editor and carries no
				// value.
				return null;
			}
		}
		#endregion // About

		#region IUltraLicensedComponent Members

		Infragistics.Shared.UltraLicense Infragistics.Shared.IUltraLicensedComponent.License
		{
			get
			{
				return this.license;
			}
		}

		#endregion
	}
}
