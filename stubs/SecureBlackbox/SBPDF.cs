// Stand-in for SecureBlackbox (not available here): PDF documents, their signatures, signature
// widgets and fonts. The PDF is read and written with iTextSharp (PdfReader, PdfStamper and its
// signature appearance); the signature itself is a CMS made and checked by the security handlers
// (SBPDFSecurity, SBPAdES).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using iTextSharp.text.exceptions;
using iTextSharp.text.pdf;
using SBPAdES;
using SBPDFSecurity;

namespace SBPDF
{
    public static class __Global
    {
        /// <summary>
        /// Registers the PDF classes; the stand-in needs no registration.
        /// </summary>
        public static void Initialize()
        {
        }
    }

    /// <summary>
    /// The signature kinds as int constants, since TElPDFSignature.SignatureType is an int.
    /// </summary>
    public static class EElPDFSignatureType
    {
        public const int ltDocumentTimestamp = 3;
    }

    /// <summary>
    /// The PDF data could not be parsed.
    /// </summary>
    public class EElPDFParseError : Exception
    {
        public EElPDFParseError(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 002 sets the style as (TSBPDFWidgetBackgroundStyle)1 where 019 sets sbpwbsNone.
    /// </summary>
    public enum TSBPDFWidgetBackgroundStyle
    {
        sbpwbsNone = 1,
        sbpwbsImage = 2
    }

    /// <summary>
    /// A PDF opened from a stream. Signatures already in it are read at Open; one added with
    /// AddSignature is made when the document is closed with saving (or by SignAndEncrypt), and
    /// the new file then replaces the stream's content.
    /// </summary>
    public class TElPDFDocument : IDisposable
    {
        internal const int SignatureTypeMDP = 2;

        Stream stream;
        byte[] data;
        byte[] result;
        bool opened;
        bool encrypted;
        char version;
        string newVersion;
        int existingSignatures;
        readonly List<TElPDFSignature> signatures = new List<TElPDFSignature>();
        readonly List<TElPDFPageInfo> pages = new List<TElPDFPageInfo>();

        /// <summary>
        /// Reads the PDF from the stream's position to its end. A document that can't be
        /// decrypted without a password or certificate opens as Encrypted with nothing else read.
        /// </summary>
        public void Open(Stream stream)
        {
            MemoryStream copy = new MemoryStream();
            stream.CopyTo(copy);
            this.stream = stream;
            data = copy.ToArray();
            result = null;
            signatures.Clear();
            pages.Clear();
            PdfReader reader = null;
            try
            {
                reader = new PdfReader(data);
                encrypted = reader.IsEncrypted();
                version = reader.PdfVersion;
                for (int i = 1; i <= reader.NumberOfPages; i++)
                    pages.Add(new TElPDFPageInfo(reader.GetPageSize(i)));
                AcroFields fields = reader.AcroFields;
                foreach (string name in fields.GetSignatureNames())
                    signatures.Add(TElPDFSignature.Read(fields, name, reader, data));
            }
            catch (iTextSharp.text.pdf.BadPasswordException)
            {
                encrypted = true;
            }
            catch (UnsupportedPdfException ex) when (ex.Message.StartsWith("Bad certificate", StringComparison.Ordinal))
            {
                encrypted = true;
            }
            catch (IOException ex)
            {
                // The reader rebuilds a damaged cross-reference table; what still fails is a
                // trailer it can't find or rebuild, or data that is no PDF.
                throw new EElPDFParseError(ex.Message.IndexOf("trailer", StringComparison.OrdinalIgnoreCase) >= 0 || ex.Message.StartsWith("Rebuild failed", StringComparison.Ordinal)
                    ? "Bad document trailer" : "Unexpected character", ex);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            existingSignatures = signatures.Count;
            newVersion = null;
            opened = true;
        }

        /// <summary>
        /// With saveChanges, makes the added signature (unless SignAndEncrypt did) and writes the
        /// document back to the stream it was opened from. A failure leaves the document open.
        /// </summary>
        public void Close(bool saveChanges)
        {
            if (saveChanges)
            {
                if (result == null)
                    result = signatures.Count > existingSignatures ? Sign() : data;
                stream.Position = 0;
                stream.Write(result, 0, result.Length);
                stream.SetLength(result.Length);
                stream.Flush();
            }
            opened = false;
        }

        public bool Opened
        {
            get { return opened; }
        }

        public bool Encrypted
        {
            get { return encrypted; }
        }

        public bool Signed
        {
            get { return existingSignatures > 0; }
        }

        public bool Adobe8Compatibility { get; set; }

        /// <summary>
        /// The PDF version as 100 * major + 10 * minor (1.4 is 140). The version of a signed
        /// document can't change, since its signatures cover the file as it is.
        /// </summary>
        public int DocumentVersion
        {
            get { return 100 + 10 * (version - '0'); }
            set
            {
                if (existingSignatures > 0)
                    throw new InvalidOperationException("Cannot modify version in signed document");
                version = (char)('0' + (value - 100) / 10);
                newVersion = "1." + version;
            }
        }

        public SBPDFCore.TElPDFFile PDFFile { get; } = new SBPDFCore.TElPDFFile();

        /// <summary>
        /// Adds a signature to make at saving; returns its index, the last one.
        /// </summary>
        public int AddSignature()
        {
            signatures.Add(new TElPDFSignature());
            return signatures.Count - 1;
        }

        public int SignatureCount
        {
            get { return signatures.Count; }
        }

        public TElPDFSignature get_Signatures(int index)
        {
            return signatures[index];
        }

        public int PageInfoCount
        {
            get { return pages.Count; }
        }

        public TElPDFPageInfo get_PageInfos(int index)
        {
            return pages[index];
        }

        /// <summary>
        /// The handler the signed document is encrypted with by SignAndEncrypt.
        /// </summary>
        public TElPDFSecurityHandler EncryptionHandler { get; set; }

        public void SignAndEncrypt()
        {
            result = Sign();
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Makes the added signature: iTextSharp writes the signature field (an incremental update,
        /// or the whole file when it is encrypted) with room for the CMS, the handler signs the
        /// byte ranges, and the CMS is put in place.
        /// </summary>
        byte[] Sign()
        {
            TElPDFSignature signature = signatures[signatures.Count - 1];
            if (signature.SignatureType == SignatureTypeMDP && existingSignatures > 0)
                throw new InvalidOperationException("There is only one MDP signature allowed (it should be a first signature over a document)");
            if (EncryptionHandler != null && existingSignatures > 0)
                throw new InvalidOperationException("Cannot encrypt signed document");
            TElPDFPublicKeySecurityHandler handler = (TElPDFPublicKeySecurityHandler)signature.Handler;
            handler.CheckSigner();

            PdfReader reader = new PdfReader(data);
            MemoryStream output = new MemoryStream();
            if (newVersion != null)
                reader.Catalog.Put(PdfName.Version, new PdfName(newVersion));
            PdfStamper stamper = PdfStamper.CreateSignature(reader, output, '\0', null, EncryptionHandler == null);
            if (EncryptionHandler != null)
                EncryptionHandler.Encrypt(stamper);
            PdfSignatureAppearance appearance = stamper.SignatureAppearance;
            appearance.Acro6Layers = true;
            DateTime localTime = signature.SigningTime.Kind == DateTimeKind.Local ? signature.SigningTime : DateTime.SpecifyKind(signature.SigningTime, DateTimeKind.Utc).ToLocalTime();
            appearance.SignDate = localTime;
            if (!signature.Invisible)
            {
                TElPDFSignatureWidgetProps widget = signature.WidgetProps;
                iTextSharp.text.Rectangle page = reader.GetPageSize(signature.Page + 1);
                appearance.SetVisibleSignature(new iTextSharp.text.Rectangle(page.Left + widget.OffsetX, page.Bottom + widget.OffsetY,
                    page.Left + widget.OffsetX + widget.Width, page.Bottom + widget.OffsetY + widget.Height), signature.Page + 1, null);
                widget.Draw(appearance.GetLayer(2), stamper);
            }
            if (signature.SignatureType == SignatureTypeMDP)
            {
                // The DocMDP permissions: 1 no changes, 2 form filling, 3 form filling and comments.
                appearance.CertificationLevel = (signature.AllowedChanges & 2) != 0 ? PdfSignatureAppearance.CERTIFIED_FORM_FILLING_AND_ANNOTATIONS
                    : (signature.AllowedChanges & 1) != 0 ? PdfSignatureAppearance.CERTIFIED_FORM_FILLING : PdfSignatureAppearance.CERTIFIED_NO_CHANGES_ALLOWED;
            }
            PdfSignature dictionary = new PdfSignature(new PdfName(handler.CustomName ?? "Adobe.PPKLite"), PdfName.AdbePkcs7Detached);
            dictionary.Date = new PdfDate(localTime);
            if (signature.Reason != null)
                dictionary.Reason = signature.Reason;
            appearance.CryptoDictionary = dictionary;

            int reserved = handler.EstimatedSize;
            System.util.NullValueDictionary<PdfName, int> exclusions = new System.util.NullValueDictionary<PdfName, int>();
            exclusions[PdfName.Contents] = reserved * 2 + 2;
            appearance.PreClose(exclusions);
            MemoryStream signedBytes = new MemoryStream();
            Stream ranges = appearance.RangeStream;
            byte[] buffer = new byte[65536];
            int n;
            while ((n = ranges.Read(buffer, 0, buffer.Length)) > 0)
                signedBytes.Write(buffer, 0, n);
            byte[] cms = handler.Sign(signedBytes.ToArray(), signature.SigningTime);
            if (cms.Length > reserved)
                throw new InvalidOperationException("The signature is larger than the space reserved for it");
            byte[] contents = new byte[reserved];
            Array.Copy(cms, contents, cms.Length);
            PdfDictionary update = new PdfDictionary();
            update.Put(PdfName.Contents, new PdfString(contents).SetHexWriting(true));
            appearance.Close(update);
            return output.ToArray();
        }
    }

    public class TElPDFPageInfo
    {
        internal TElPDFPageInfo(iTextSharp.text.Rectangle size)
        {
            Width = (int)size.Width;
            Height = (int)size.Height;
        }

        public int Width { get; }

        public int Height { get; }
    }

    public class TElPDFSignature
    {
        public TElPDFSecurityHandler Handler { get; set; }
        public DateTime SigningTime { get; set; }
        public string Reason { get; set; }
        public int AllowedChanges { get; set; }
        public bool Invisible { get; set; }
        public int SignatureType { get; set; }
        public int Page { get; set; }
        public TElPDFSignatureWidgetProps WidgetProps { get; } = new TElPDFSignatureWidgetProps();

        /// <summary>
        /// Checks the signature over the bytes it covers (the revision it was made on), and its
        /// time stamps.
        /// </summary>
        public bool Validate()
        {
            return ((TElPDFPublicKeySecurityHandler)Handler).Validate();
        }

        /// <summary>
        /// The same check; a PAdES handler also sets its ValidationDetails. Revocation data is
        /// not collected, whatever deepValidation says.
        /// </summary>
        public bool Validate(bool deepValidation)
        {
            return Validate();
        }

        /// <summary>
        /// A signature field of the document: its widget, signature dictionary and CMS.
        /// </summary>
        internal static TElPDFSignature Read(AcroFields fields, string name, PdfReader reader, byte[] file)
        {
            TElPDFSignature signature = new TElPDFSignature();
            AcroFields.Item item = fields.GetFieldItem(name);
            PdfDictionary value = fields.GetSignatureDictionary(name);
            signature.Page = item.GetPage(0) - 1;
            PdfArray rect = item.GetWidget(0).GetAsArray(PdfName.Rect);
            if (rect != null && signature.Page >= 0)
            {
                iTextSharp.text.Rectangle box = new PdfRectangle(rect.GetAsNumber(0).FloatValue, rect.GetAsNumber(1).FloatValue,
                    rect.GetAsNumber(2).FloatValue, rect.GetAsNumber(3).FloatValue).Rectangle;
                iTextSharp.text.Rectangle page = reader.GetPageSize(signature.Page + 1);
                signature.WidgetProps.OffsetX = (int)(box.Left - page.Left);
                signature.WidgetProps.OffsetY = (int)(box.Bottom - page.Bottom);
                signature.WidgetProps.Width = (int)box.Width;
                signature.WidgetProps.Height = (int)box.Height;
            }
            signature.Invisible = signature.WidgetProps.Width == 0 || signature.WidgetProps.Height == 0;
            PdfString reason = value.GetAsString(PdfName.Reason);
            signature.Reason = reason == null ? null : reason.ToUnicodeString();
            PdfString date = value.GetAsString(PdfName.M);
            if (date != null)
                signature.SigningTime = PdfDate.Decode(date.ToString()).ToUniversalTime();
            PdfArray references = value.GetAsArray(PdfName.Reference);
            for (int i = 0; references != null && i < references.Size; i++)
            {
                PdfDictionary reference = references.GetAsDict(i);
                if (PdfName.Docmdp.Equals(reference.GetAsName(PdfName.Transformmethod)))
                {
                    PdfDictionary parameters = reference.GetAsDict(PdfName.Transformparams);
                    PdfNumber p = parameters == null ? null : parameters.GetAsNumber(PdfName.P);
                    int permissions = p == null ? 2 : p.IntValue;
                    signature.SignatureType = TElPDFDocument.SignatureTypeMDP;
                    signature.AllowedChanges = permissions == 3 ? 3 : permissions == 2 ? 1 : 0;
                }
            }

            PdfArray byteRange = value.GetAsArray(PdfName.Byterange);
            MemoryStream signed = new MemoryStream();
            for (int i = 0; i + 1 < byteRange.Size; i += 2)
            {
                int start = byteRange.GetAsNumber(i).IntValue, length = byteRange.GetAsNumber(i + 1).IntValue;
                if (start >= 0 && length >= 0 && start + length <= file.Length)
                    signed.Write(file, start, length);
            }
            byte[] contents = value.GetAsString(PdfName.Contents).GetOriginalBytes();
            PdfName subFilterName = value.GetAsName(PdfName.Subfilter);
            string subFilter = subFilterName == null ? null : PdfName.DecodeName(subFilterName.ToString());
            TElPDFPublicKeySecurityHandler handler = TElPDFAdvancedPublicKeySecurityHandler.ForSignature(subFilter, contents);
            if (subFilter == "ETSI.RFC3161")
                signature.SignatureType = EElPDFSignatureType.ltDocumentTimestamp;
            PdfName filter = value.GetAsName(PdfName.Filter);
            handler.CustomName = filter == null ? null : PdfName.DecodeName(filter.ToString());
            handler.Load(signed.ToArray(), contents, subFilter);
            if (handler.SigningTime.HasValue)
                signature.SigningTime = handler.SigningTime.Value;
            signature.Handler = handler;
            return signature;
        }
    }

    /// <summary>
    /// The base of the PDF security handlers (encryption and signature).
    /// </summary>
    public abstract class TElPDFSecurityHandler
    {
        public bool EncryptMetadata { get; set; }
        public int StreamEncryptionAlgorithm { get; set; }
        public int StringEncryptionAlgorithm { get; set; }
        public int StreamEncryptionKeyBits { get; set; }
        public int StringEncryptionKeyBits { get; set; }

        /// <summary>
        /// Sets the stamper to encrypt the document with this handler. The program only asks for
        /// algorithm 28679 (AES) with the default key length, done as AES-256.
        /// </summary>
        internal abstract void Encrypt(PdfStamper stamper);

        internal int EncryptionType
        {
            get { return PdfWriter.ENCRYPTION_AES_256 | (EncryptMetadata ? 0 : PdfWriter.DO_NOT_ENCRYPT_METADATA); }
        }
    }

    /// <summary>
    /// The look of a visible signature: its place on the page (OffsetX/Y from the page's lower
    /// left corner, Width, Height), a background image and text lines in the fonts added.
    /// </summary>
    public class TElPDFSignatureWidgetProps
    {
        readonly List<TElPDFFontObject> fonts = new List<TElPDFFontObject>();

        public bool AutoFontSize { get; set; }
        public bool AutoPos { get; set; }
        public bool AutoSize { get; set; }
        public bool AutoText { get; set; }
        public bool AutoStretchBackground { get; set; }
        public TSBPDFWidgetBackgroundStyle BackgroundStyle { get; set; }
        public TElPDFImage Background { get; } = new TElPDFImage();
        public double StretchX { get; set; }
        public double StretchY { get; set; }
        public int Height { get; set; }
        public int Width { get; set; }
        public int OffsetX { get; set; }
        public int OffsetY { get; set; }
        public int SectionTitleFontSize { get; set; }
        public int TitleFontSize { get; set; }
        public bool ShowTimestamp { get; set; }
        public string Header { get; set; }
        public string SignerCaption { get; set; }
        public string SignerInfo { get; set; }
        public string AlgorithmCaption { get; set; }
        public string AlgorithmInfo { get; set; }
        public TElPDFCustomText CustomText { get; } = new TElPDFCustomText();

        /// <summary>
        /// A font for the custom text; the first composite font added draws it under its
        /// ResourceName.
        /// </summary>
        public void AddFont(TElPDFCustomFont font)
        {
            fonts.Add(font);
        }

        /// <summary>
        /// An object a font refers to (descriptor, CID system info); it is written with the font.
        /// </summary>
        public void AddFontObject(TElPDFFontObject fontObject)
        {
            fonts.Add(fontObject);
        }

        /// <summary>
        /// Draws the background image (centred vertically, at its stretched size or the whole
        /// widget) and the custom text into the appearance layer.
        /// </summary>
        internal void Draw(PdfTemplate layer, PdfStamper stamper)
        {
            if (BackgroundStyle == TSBPDFWidgetBackgroundStyle.sbpwbsImage && Background.Data != null)
            {
                iTextSharp.text.Image image = iTextSharp.text.Image.GetInstance(Background.Data);
                float width = AutoStretchBackground ? Width : (float)StretchX, height = AutoStretchBackground ? Height : (float)StretchY;
                layer.AddImage(image, width, 0, 0, height, 0, (Height - height) / 2);
            }
            TElPDFCompositeFont font = (TElPDFCompositeFont)fonts.Find(f => f is TElPDFCompositeFont);
            if (font != null && CustomText.Lines.Count > 0)
                layer.AddTemplate(TextPage(font, stamper), 0, 0);
        }

        /// <summary>
        /// The text as a page of a small PDF of its own, whose resources hold the font objects
        /// exactly as given; the page is placed into the widget as an imported page.
        /// </summary>
        PdfImportedPage TextPage(TElPDFCompositeFont font, PdfStamper stamper)
        {
            MemoryStream page = new MemoryStream();
            iTextSharp.text.Document document = new iTextSharp.text.Document(new iTextSharp.text.Rectangle(Width, Height));
            PdfWriter writer = PdfWriter.GetInstance(document, page);
            document.Open();
            PdfDictionary fontResources = new PdfDictionary();
            fontResources.Put(new PdfName(font.ResourceName), font.Write(writer));
            PdfDictionary resources = new PdfDictionary();
            resources.Put(PdfName.Font, fontResources);
            writer.PageDictionary.Put(PdfName.Resources, resources);
            StringBuilder content = new StringBuilder();
            foreach (TElPDFCustomText.Line line in CustomText.Lines)
            {
                content.AppendFormat(CultureInfo.InvariantCulture, "BT /{0} {1} Tf {2} {3} Td <", font.ResourceName, line.FontSize, line.X, line.Y);
                foreach (char c in line.Text)
                    content.Append(((int)c).ToString("X4"));
                content.Append("> Tj ET\n");
            }
            writer.DirectContent.SetLiteral(content.ToString());
            document.Close();
            return stamper.GetImportedPage(new PdfReader(page.ToArray()), 1);
        }
    }

    public class TElPDFImage
    {
        public int Width { get; set; }
        public int Height { get; set; }
        public byte[] Data { get; set; }
    }

    public class TElPDFCustomText
    {
        internal readonly List<Line> Lines = new List<Line>();

        /// <summary>
        /// A line of text at x, y (the start of its baseline in the widget) in the given size.
        /// </summary>
        public void Add(string text, double x, double y, double fontSize)
        {
            Lines.Add(new Line { Text = text, X = x, Y = y, FontSize = fontSize });
        }

        internal class Line
        {
            public string Text;
            public double X;
            public double Y;
            public double FontSize;
        }
    }

    /// <summary>
    /// An object a widget font is built from (font, descriptor, CID system info), written into
    /// the PDF as its dictionary.
    /// </summary>
    public abstract class TElPDFFontObject
    {
        internal abstract PdfObject Write(PdfWriter writer);
    }

    public abstract class TElPDFCustomFont : TElPDFFontObject
    {
        public string BaseFont { get; set; }
    }

    /// <summary>
    /// A Type 0 font; its text is drawn as two-byte codes, the UTF-16 code units of the string
    /// (with Identity-H, the code is the CID).
    /// </summary>
    public class TElPDFCompositeFont : TElPDFCustomFont
    {
        public string Encoding { get; set; }
        public string ResourceName { get; set; }
        public TElPDFCIDFont DescendantFonts { get; set; }

        internal override PdfObject Write(PdfWriter writer)
        {
            PdfDictionary font = new PdfDictionary(PdfName.Font);
            font.Put(PdfName.Subtype, PdfName.Type0);
            font.Put(PdfName.Basefont, new PdfName(BaseFont));
            font.Put(PdfName.Encoding, new PdfName(Encoding));
            font.Put(PdfName.Descendantfonts, new PdfArray(DescendantFonts.Write(writer)));
            return writer.AddToBody(font).IndirectReference;
        }
    }

    public class TElPDFCIDFont : TElPDFCustomFont
    {
        public int DW { get; set; }
        public TElPDFCIDFontWidths W { get; } = new TElPDFCIDFontWidths();
        public byte[] CIDToGIDMapData { get; set; }
        public string Subtype { get; set; }
        public TElPDFCIDSystemInfo CIDSystemInfo { get; set; }
        public TElPDFCIDFontDescriptor FontDescriptor { get; set; }

        internal override PdfObject Write(PdfWriter writer)
        {
            PdfDictionary font = new PdfDictionary(PdfName.Font);
            font.Put(PdfName.Subtype, new PdfName(Subtype));
            font.Put(PdfName.Basefont, new PdfName(BaseFont));
            font.Put(PdfName.Cidsysteminfo, CIDSystemInfo.Write(writer));
            font.Put(PdfName.Fontdescriptor, FontDescriptor.Write(writer));
            font.Put(PdfName.Dw, new PdfNumber(DW));
            font.Put(PdfName.W, W.Array);
            if (CIDToGIDMapData != null)
            {
                PdfStream map = new PdfStream(CIDToGIDMapData);
                map.FlateCompress();
                font.Put(PdfName.Cidtogidmap, writer.AddToBody(map).IndirectReference);
            }
            return writer.AddToBody(font).IndirectReference;
        }
    }

    /// <summary>
    /// The W array of a CID font: "cid [width]" and "first last width" entries.
    /// </summary>
    public class TElPDFCIDFontWidths
    {
        internal readonly PdfArray Array = new PdfArray();

        public void Add(int cid, int width)
        {
            Array.Add(new PdfNumber(cid));
            Array.Add(new PdfArray(new int[] { width }));
        }

        public void AddRange(int firstCid, int lastCid, int width)
        {
            Array.Add(new PdfNumber(firstCid));
            Array.Add(new PdfNumber(lastCid));
            Array.Add(new PdfNumber(width));
        }
    }

    public class TElPDFCIDSystemInfo : TElPDFFontObject
    {
        public string Registry { get; set; }
        public string Ordering { get; set; }

        internal override PdfObject Write(PdfWriter writer)
        {
            PdfDictionary info = new PdfDictionary();
            info.Put(PdfName.Registry, new PdfString(Registry));
            info.Put(PdfName.Ordering, new PdfString(Ordering));
            info.Put(PdfName.Supplement, new PdfNumber(0));
            return info;
        }
    }

    /// <summary>
    /// A font descriptor with the TrueType font program (FontFile2).
    /// </summary>
    public class TElPDFCIDFontDescriptor : TElPDFFontObject
    {
        public byte[] FontFile2 { get; set; }
        public string FontName { get; set; }
        public int Ascent { get; set; }
        public int Descent { get; set; }
        public int CapHeight { get; set; }
        public int Flags { get; set; }
        public int FontBBoxX1 { get; set; }
        public int FontBBoxY1 { get; set; }
        public int FontBBoxX2 { get; set; }
        public int FontBBoxY2 { get; set; }
        public double ItalicAngle { get; set; }
        public int StemV { get; set; }
        public int MissingWidth { get; set; }

        internal override PdfObject Write(PdfWriter writer)
        {
            PdfDictionary descriptor = new PdfDictionary(PdfName.Fontdescriptor);
            descriptor.Put(PdfName.Fontname, new PdfName(FontName));
            descriptor.Put(PdfName.Ascent, new PdfNumber(Ascent));
            descriptor.Put(PdfName.Descent, new PdfNumber(Descent));
            descriptor.Put(PdfName.Capheight, new PdfNumber(CapHeight));
            descriptor.Put(PdfName.Flags, new PdfNumber(Flags));
            descriptor.Put(PdfName.Fontbbox, new PdfArray(new int[] { FontBBoxX1, FontBBoxY1, FontBBoxX2, FontBBoxY2 }));
            descriptor.Put(PdfName.Italicangle, new PdfNumber(ItalicAngle));
            descriptor.Put(PdfName.Stemv, new PdfNumber(StemV));
            descriptor.Put(new PdfName("MissingWidth"), new PdfNumber(MissingWidth));
            PdfStream file = new PdfStream(FontFile2);
            file.Put(PdfName.Length1, new PdfNumber(FontFile2.Length));
            file.FlateCompress();
            descriptor.Put(PdfName.Fontfile2, writer.AddToBody(file).IndirectReference);
            return writer.AddToBody(descriptor).IndirectReference;
        }
    }
}

namespace SBPDFCore
{
    public class TElPDFFile
    {
        public bool PromptReassemble { get; set; }
    }
}

namespace SBPDFConst { internal static class NamespaceMarker { } }
namespace SBPKIPDF { internal static class NamespaceMarker { } }
