/*
 * Signs an existing PDF file in place with a certificate and obtains the signature timestamp
 * through a callback rather than a network request. AppendSignitureToPDF opens the file, adds and
 * configures a detached PKCS#7 signature, and calls SetSigWidget (which builds Rectangle values
 * and calls AddTrueTypeFont) for visible types. It also attaches a file-based TSP client whose
 * request is answered by cli_OnTimestampNeeded through ExtractHash and the ITimeStamp in
 * CurrentConversion, which must be set before signing and is cleared after one timestamp.
 * CreateHTTPTSPClient separately builds an HTTPS timestamp client with proxy and authentication,
 * sharing the static timestampURL and neededCert with its certificate handlers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using SBASN1Tree;
using SBCustomCertStorage;
using SBHTTPSClient;
using SBHTTPSCommon;
using SBHTTPTSPClient;
using SBPDF;
using SBPDFSecurity;
using SBSimpleSSL;
using SBSSLClient;
using SBSSLCommon;
using SBTSPClient;
using SBUtils;
using SBWinCertStorage;
using SBX509;
using AutorizovanaKonverzeGlobals.Properties;

namespace AutorizovanaKonverze.Global.Utils
{
    /// <summary>
    /// šablona, jak vypadají nastavení podpisu v PDF
    /// </summary>
    public struct PDFSignatureConfig
    {
        /// <summary>
        /// Chooses how AppendSignitureToPDF sets up the signature: Invisible hides it, Visible and
        /// MDP draw a widget, and MDP also sets the signature type to 2.
        /// </summary>
        public PDFSignatureType PDFSignatureType;
        public string SignatureReason;
        /// <summary>
        /// AllowFillInForms adds bit 1 and AllowComment adds bit 2 to the signature's
        /// AllowedChanges, so both together give 3.
        /// </summary>
        public bool AllowFillInForms;
        public bool AllowComment;
        public bool InnerSignature;
        public bool SaveSignedPDF;
        /// <summary>
        /// When true the widget stays on the signature's current page; when false it is moved to
        /// the last page.
        /// </summary>
        public bool SigWidgetOnFirstPage;
        /// <summary>
        /// Converted by GetTElHashAlgorithm for the signature handler; a value outside the four
        /// members throws.
        /// </summary>
        public HashAlgorithm HashAlgorithm;
    }

    public enum PDFSignatureType
    {
        Invisible,
        Visible,
        MDP
    }

    public enum HashAlgorithm
    {
        // Používám ty, které jsou v .NETu automaticky dostupné
        SHA256,
        SHA384,
        SHA512,
        SHA1
    }

    public struct TimestampConfig
    {
        public bool UseTimestamp;
        public string TimestampAuthorityServerURL;
        public AuthentificationMode AuthType;
        /// <summary>
        /// Read only when AuthType is certificate, while Name and Password are read only for
        /// nameAndPassword; with none, neither is applied to the HTTPS client.
        /// </summary>
        public TmsCertConfig CertificateConfig;
        public string Name;
        public string Password;
        public bool External;
        public HashAlgorithm HashAlgorithm;
    }

    public struct TmsCertConfig
    {
        public CertSource CertSource;
        /// <summary>
        /// Used with CertSource.store to find a certificate in the MY store, while CertFileName and
        /// CertFilePassword are used with CertSource.file to load a PFX.
        /// </summary>
        public string CertThumbprint;
        public string CertFileName;
        public string CertFilePassword;
    }

    /// <summary>
    /// Způsob zadání certifikátu pro timestamp - online autorita
    /// </summary>
    public enum CertSource
    {
        store,
        file
    }

    /// <summary>
    /// Způsob zadání autentifikace
    /// </summary>
    public enum AuthentificationMode
    {
        nameAndPassword,
        certificate,
        none
    }

    public interface ITimeStamp
    {
        byte[] GetTimeStamp(string Hash);
    }

    /// <summary>
    /// Třída, pro podepisování PDF dokumentů
    /// </summary>
    public static class PdfSigner
    {
        #region Privatní statické proměnné ================================================================

        // Rozměry zaručené datové obálky
        private const int widgetHeight = 36;
        /// <summary>
        /// Widgets are 100 by 36 points, and the 12-point margin is both the distance kept from the
        /// page edge and the padding added around existing widgets when their rectangles are built.
        /// </summary>
        private const int widgetWidth = 100;
        private const int widgetMargin = 12;

        /// <summary>
        /// Client certificate prepared by CreateHTTPTSPClient and handed to the HTTPS client once
        /// by HTTPClient_OnCertificateNeededEx, which then clears it.
        /// </summary>
        private static TElX509Certificate neededCert;

        /// <summary>
        /// The time-stamp authority's address, set by CreateHTTPTSPClient; HTTPClient_OnCertificateValidate
        /// accepts only a server certificate issued for its host.
        /// </summary>
        private static string timestampURL;

        /// <summary>
        /// Receives the hash during signing, so it must be assigned before AppendSignitureToPDF
        /// runs; cli_OnTimestampNeeded sets it back to null after one successful timestamp, so each
        /// signing needs a fresh assignment.
        /// </summary>
        public static ITimeStamp CurrentConversion = null;
        #endregion
        #region Publick metody ============================================================================

        /// <summary>
        /// Read and written only by SetTimestampConfig and GetTimestampConfig; null means no
        /// configuration is stored.
        /// </summary>
        private static TimestampConfig? _timestampConfig = null;

        /// <summary>
        /// Podepisuje PDF dokument
        /// </summary>
        /// <param name="PDFSignatureConfig">Objekt konfigurace podpisu v PDF</param>
        /// <param name="PDFfileName">Absolutní cesta k PDF</param>
        /// <returns>úspěch operace</returns>
        public static bool AppendSignitureToPDF(PDFSignatureConfig PDFSignatureConfig, TimestampConfig? timestampConfig, string PDFfileName,
            string Umisteni, string heslo, string otisk)
        {
            // Opens the file for read and write and configures a new signature on it; the document
            // is closed with result, so the true flag is passed only after every setup step has
            // run. Any exception, including one thrown from Close, is caught and turns into false.
            var cert = CertUtils.GetXTElX509Certificate(Umisteni, heslo, otisk);
            bool result = false;
            FileStream mainStream = null;
            TElPDFDocument Document = new TElPDFDocument();
            TElPDFPublicKeySecurityHandler PDFsecHandler = null;
            try
            {
                mainStream = new FileStream(PDFfileName, FileMode.Open, FileAccess.ReadWrite);
                Document.Open(mainStream);

                try
                {
                    // Encrypted input is rejected by throwing, which the outer catch turns into a
                    // false result.
                    if (Document.Encrypted)
                        throw new Exception("Document encrypted");

                    // AddSignature returns the index of the new entry, and that entry is fetched
                    // so the handler and properties below are set on it.
                    TElPDFSignature sig = Document.get_Signatures(Document.AddSignature());
                    PDFsecHandler = new TElPDFPublicKeySecurityHandler();
                    sig.Handler = PDFsecHandler;

                    // The signing time is stored in UTC.
                    sig.SigningTime = DateTime.Now.ToUniversalTime();
                    sig.Reason = PDFSignatureConfig.SignatureReason;
                    if (PDFSignatureConfig.AllowFillInForms) sig.AllowedChanges |= 1;
                    if (PDFSignatureConfig.AllowComment) sig.AllowedChanges |= 2;

                    switch (PDFSignatureConfig.PDFSignatureType)
                    {
                        case PDFSignatureType.Invisible:
                            sig.Invisible = true;
                            break;

                        case PDFSignatureType.Visible:
                            sig.Invisible = false;
                            break;

                        case PDFSignatureType.MDP:
                            sig.Invisible = false;
                            sig.SignatureType = 2;
                            break;

                        default:
                            break;
                    }

                    if (!sig.Invisible)
                        SetSigWidget(PDFSignatureConfig, sig, Document, cert);

                    // The signing certificate is the only certificate placed in the handler's
                    // storage.
                    TElMemoryCertStorage certStorage = new TElMemoryCertStorage();
                    certStorage.Add(cert, true);

                    PDFsecHandler.CertStorage = certStorage;
                    PDFsecHandler.SignatureType = TSBPDFPublicKeySignatureType.sbpstPKCS7Detached;
                    PDFsecHandler.CustomName = "Adobe.PPKMS";
                    PDFsecHandler.HashAlgorithm = GetTElHashAlgorithm(PDFSignatureConfig.HashAlgorithm);

                    // The file-based TSP client raises OnTimestampNeeded, and
                    // cli_OnTimestampNeeded answers it through CurrentConversion.
                    TElFileTSPClient TSPClient = new TElFileTSPClient();
                    TSPClient.OnTimestampNeeded += cli_OnTimestampNeeded;

                    TSPClient.Options |= 4;
                    PDFsecHandler.TSPClient = TSPClient;
                    result = true;

                }
                finally
                {
                    // If any step above threw, result is still false here, so the document is
                    // closed with false.
                    Document.Close(result);
                }
            }
            catch (SocketException)
            {
                return false;
            }
            catch (EElSimpleSSLClientError)
            {
                return false;
            }
            catch (IOException)
            {
                return false;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // If the inner Close did not finish, the document can still be open; it is then
                // closed with false, and the file stream is closed on every path.
                if (result && !Document.Opened)
                {

                }
                else if (Document.Opened)
                    Document.Close(false);
                if (mainStream != null)
                    mainStream.Close();
            }
            return result;
        }

        /// <summary>
        /// The hash read from the request becomes an uppercase hex string without separators (bytes
        /// 0x0A and 0xFF give "0AFF") and is passed to CurrentConversion; the returned bytes are
        /// written to the reply stream.
        /// </summary>
        static void cli_OnTimestampNeeded(object Sender, Stream RequestStream, Stream ReplyStream, ref bool Succeeded)
        {
            try
            {
                // v stromu je ulozen hash souboru a z teto casti je sestaven otisk
                var hash = ExtractHash(RequestStream);
                var hashString = BitConverter.ToString(hash).Replace("-", String.Empty);
                // A null CurrentConversion here, or a null hash from ExtractHash above, throws,
                // and the catch reports failure through Succeeded.
                var data = CurrentConversion.GetTimeStamp(hashString);

                for (int i = 0; i < data.Length; i++)
                {
                    ReplyStream.WriteByte(data[i]);
                }

                Succeeded = true;

                // Clearing it makes each assigned ITimeStamp serve exactly one timestamp.
                CurrentConversion = null;
            }
            catch (Exception)
            {
                Succeeded = false;
            }
        }

        /// <summary>
        /// Builds an HTTPS-based TSP client for the configured authority URL; it also stores that
        /// URL in timestampURL and may set neededCert, so those static values belong to whichever
        /// client was built last.
        /// </summary>
        private static TElHTTPTSPClient CreateHTTPTSPClient(TimestampConfig timestampConfig)
        {
            // Pokud je timestamping nastaven na online, pak uživatel zadal adresu
            // certifikační autority. Zkonfigurujeme komunikaci s ní pomocí písmeny
            // vypsaného objektu.
            // vyžadován je HTTPS klient
            TElHTTPSClient HTTPClient = new TElHTTPSClient();
            HTTPClient.OnCertificateValidate += HTTPClient_OnCertificateValidate;
            // The validation handler reads this static URL, so a later call replaces the host that
            // earlier clients accept.
            timestampURL = timestampConfig.TimestampAuthorityServerURL;

            if(timestampConfig.AuthType == AuthentificationMode.certificate)
            {
                // The PFX file is read fully into memory, while the store lookup returns null when
                // no thumbprint matches.
                if (timestampConfig.CertificateConfig.CertSource == CertSource.file)
                {
                    neededCert = new TElX509Certificate();
                    neededCert.LoadFromBufferPFX(File.ReadAllBytes(timestampConfig.CertificateConfig.CertFileName),
                        timestampConfig.CertificateConfig.CertFilePassword);
                }
                else
                    neededCert = GetTElX509StoreCertificate(timestampConfig.CertificateConfig.CertThumbprint);

                HTTPClient.OnCertificateNeededEx += HTTPClient_OnCertificateNeededEx;
            }
            else if (timestampConfig.AuthType == AuthentificationMode.nameAndPassword)
            {
                HTTPClient.RequestParameters.Username = timestampConfig.Name;
                HTTPClient.RequestParameters.Password = timestampConfig.Password;
            }

            // Zjistíme, zda je v systému nastaven HTTP(S) proxy server pro požadované URL
            if (WebRequest.DefaultWebProxy != null && !WebRequest.DefaultWebProxy.IsBypassed(new Uri(timestampConfig.TimestampAuthorityServerURL)))
            {
                IWebProxy proxy = WebRequest.DefaultWebProxy;
                Uri uri = proxy.GetProxy(new Uri(timestampConfig.TimestampAuthorityServerURL));
                // Lower-casing makes the scheme check case-insensitive.
                if (timestampConfig.TimestampAuthorityServerURL.ToLower().StartsWith("https"))
                {
                    HTTPClient.UseWebTunneling = true;
                    HTTPClient.WebTunnelAddress = uri.Host;
                    HTTPClient.WebTunnelPort = uri.Port;
                    if (proxy.Credentials != null)
                    {
                        NetworkCredential creds = (NetworkCredential)proxy.Credentials;
                        HTTPClient.WebTunnelUserId = creds.UserName;
                        HTTPClient.WebTunnelPassword = creds.Password;
                        HTTPClient.WebTunnelAuthentication = 1;
                    }
                }
                else
                {
                    HTTPClient.UseHTTPProxy = true;
                    HTTPClient.HTTPProxyHost = uri.Host;
                    HTTPClient.HTTPProxyPort = uri.Port;
                    if (proxy.Credentials != null)
                    {
                        NetworkCredential creds = (NetworkCredential)proxy.Credentials;
                        HTTPClient.HTTPProxyUsername = creds.UserName;
                        HTTPClient.HTTPProxyPassword = creds.Password;
                    }
                }
            }

            // Konfigurace objektu, který komunikuje s certifikační autoritou
            var hTTPTSPClient = new TElHTTPTSPClient();
            hTTPTSPClient.HTTPClient = HTTPClient;
            // This hash algorithm comes from the timestamp configuration and is separate from the
            // one in PDFSignatureConfig.
            hTTPTSPClient.HashAlgorithm = GetTElHashAlgorithm(timestampConfig.HashAlgorithm);
            hTTPTSPClient.URL = timestampConfig.TimestampAuthorityServerURL;
            return hTTPTSPClient;
        }

        /// <summary>
        /// Hands out neededCert once and clears it, so any later request receives null.
        /// </summary>
        static void HTTPClient_OnCertificateNeededEx(object Sender, ref TElX509Certificate Certificate)
        {
            Certificate = neededCert;
            neededCert = null;
        }

        private static void HTTPClient_OnCertificateValidate(object Sender, TElX509Certificate X509Certificate, ref bool Validate)
        {
            // Validation starts as rejected and is accepted only if Windows can build a chain for
            // the server certificate and it is issued for the time-stamp authority's host. An
            // exception during the check also rejects it.
            Validate = false;
            if (X509Certificate == null)
                return;
            try
            {
                var serverCert = new System.Security.Cryptography.X509Certificates.X509Certificate2(X509Certificate.CertificateBinary);
                // X509Chain builds with its default policy, and a null timestampURL makes the Uri
                // constructor throw, which leaves the certificate rejected.
                Validate = new System.Security.Cryptography.X509Certificates.X509Chain().Build(serverCert) && serverCert.IsIssuedForHost(new Uri(timestampURL).Host);
            }
            catch (Exception)
            {
                Validate = false;
            }
        }

        /// <summary>
        /// Searches the "MY" system store for the first certificate whose SHA-1 digest string from
        /// DigestToStr160 equals the lower-cased thumbprint, and returns null if none match; a null
        /// thumbprint throws once the store holds any certificate.
        /// </summary>
        private static TElX509Certificate GetTElX509StoreCertificate(string thumbprint)
        {
            TElWinCertStorage store = new TElWinCertStorage();

            // Otevřeme úložiště s certifikáty
            try
            {
                // EndUpdate sits in finally so the store list leaves update mode even when Add
                // throws.
                store.SystemStores.BeginUpdate();
                store.SystemStores.Clear();
                store.SystemStores.Add("MY");
            }
            finally
            {
                store.SystemStores.EndUpdate();
            }

            TElX509Certificate Cert = null;

            // Najdeme certifikát s thumbprintem
            for (int i = 0; i < store.Count; i++)
            {
                var cert = store.get_Certificates(i);
                if (SBUtils.__Global.DigestToStr160(cert.GetHashSHA1(), true) == thumbprint.ToLower())
                {
                    Cert = cert;
                    break;
                }
            }

            return Cert;
        }

        // Rectangle index algorithm
        struct Rectangle
        {
            /// <summary>
            /// Corners are inclusive: a widget at OffsetX 30 with Width 100 spans x 30 to 129, or
            /// 18 to 141 with the 12-point margin.
            /// </summary>
            private int x1, y1, x2, y2;

            public Rectangle(TElPDFSignatureWidgetProps widgetProps, bool withMargin)
            {
                x1 = widgetProps.OffsetX;
                y1 = widgetProps.OffsetY;
                x2 = widgetProps.OffsetX + widgetProps.Width - 1;
                y2 = widgetProps.OffsetY + widgetProps.Height - 1;
                if (withMargin)
                {
                    x1 -= widgetMargin;
                    y1 -= widgetMargin;
                    x2 += widgetMargin;
                    y2 += widgetMargin;
                }
            }

            public int X1 { get { return x1; } }
            public int Y1 { get { return y1; } }
            public int X2 { get { return x2; } }
            public int Y2 { get { return y2; } }

            // Check if current rectangle is collide/join with another rectangle
            public Rectangle? FindFirstSurfaceJointRectangle(Rectangle[] rectangles)
            {
                // Rectangles collide when their inclusive ranges overlap on both axes, so touching
                // edges (x2 equal to r.x1) also count; the first such rectangle in array order is
                // returned, otherwise null.
                foreach (Rectangle r in rectangles)
                    if (x2 >= r.x1 && x1 <= r.x2 && y2 >= r.y1 && y1 <= r.y2)
                        return r;
                return null;
            }
        }

        /// <summary>
        /// Gives the new signature a fixed 100 by 36 widget at x 30, empties the header, captions
        /// and algorithm text, fills the signer text from the certificate and embeds the FreeSerif
        /// font.
        /// </summary>
        private static void SetSigWidget(PDFSignatureConfig PDFSignatureConfig, TElPDFSignature sig,
                                            TElPDFDocument document, TElX509Certificate cert)
        {
            string imgPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Images");

            // First fill read-only list of rectangles, which are already put into document
            List<Rectangle> rectangles = new List<Rectangle>(document.SignatureCount - 1);
            // The new signature has the last index, SignatureCount - 1, so the loop covers only
            // earlier signatures and keeps the visible ones, padded by the margin.
            for (int i = 0; i < document.SignatureCount - 1; i++)
            {
                TElPDFSignature currentSig = document.get_Signatures(i);
                if (!currentSig.Invisible)
                    rectangles.Add(new Rectangle(currentSig.WidgetProps, true));
            }

            // Automatic size, text, position and font size are turned off so the fixed values
            // below are used as set.
            sig.WidgetProps.AutoSize = sig.WidgetProps.AutoText = sig.WidgetProps.AutoPos = sig.WidgetProps.AutoFontSize = false;
            sig.WidgetProps.Height = widgetHeight;
            sig.WidgetProps.Width = widgetWidth;
            sig.WidgetProps.BackgroundStyle = TSBPDFWidgetBackgroundStyle.sbpwbsNone;
                       
            // The first-page branch leaves sig.Page unchanged, while the other branch moves the
            // widget to the last page.
            if (PDFSignatureConfig.SigWidgetOnFirstPage)
            {
                sig.WidgetProps.OffsetY = document.get_PageInfos(0).Height - widgetHeight - widgetMargin;
            }
            else
            {
                sig.Page = document.PageInfoCount - 1;
                sig.WidgetProps.OffsetY = widgetMargin;
            }

            // This replaces OffsetY from either branch with the chosen page's height minus 48, so
            // a page 842 points high gives 794.
            sig.WidgetProps.OffsetY = document.get_PageInfos(sig.Page).Height - widgetHeight - widgetMargin;
            sig.WidgetProps.OffsetX = 30; // odsazeni od leveho rohu v bodech

            sig.WidgetProps.SectionTitleFontSize = sig.WidgetProps.TitleFontSize = 0;
            sig.WidgetProps.ShowTimestamp = true;
            sig.WidgetProps.Header = String.Empty;
            sig.WidgetProps.SignerCaption = String.Empty;

            // Empty parts are omitted; OU starts a new line, and emailAddress follows ", " when OU
            // exists or starts its own line otherwise. With O and an e-mail but no OU this gives
            // "CN=A, O=B\r\nemailAddress=e\r\nserialNumber=01 a2\r\nISSUER CN=X".
            sig.WidgetProps.SignerInfo = "CN=" + cert.SubjectName.CommonName +
                                         (string.IsNullOrEmpty(cert.SubjectName.Organization) ? string.Empty :
                                             ", O=" + cert.SubjectName.Organization) +
                                         (string.IsNullOrEmpty(cert.SubjectName.OrganizationUnit) ? string.Empty
                                             : "\r\nOU=" + cert.SubjectName.OrganizationUnit) +
                                         (string.IsNullOrEmpty(cert.SubjectName.EMailAddress) ? string.Empty
                                             : (string.IsNullOrEmpty(cert.SubjectName.OrganizationUnit) ? "\r\n" : ", ") +
                                                "emailAddress=" + cert.SubjectName.EMailAddress) +
                                         "\r\nserialNumber=" + SerialNumToHexadecimalString(cert.SerialNumber) +
                                         "\r\nISSUER CN=" + cert.IssuerName.CommonName;

            sig.WidgetProps.AlgorithmCaption = sig.WidgetProps.AlgorithmInfo = string.Empty;

            AddTrueTypeFont(sig.WidgetProps);
        }

        /// <summary>
        /// Builds a composite font with Identity-H encoding over a CIDFontType2 descendant from
        /// embedded resources: FreeSerif_ttf is the font program, FreeSerif_w the width table and
        /// FreeSerif_ctg the CID-to-GID map.
        /// </summary>
        private static void AddTrueTypeFont(TElPDFSignatureWidgetProps Wid)
        {
            TElPDFCompositeFont Font = new TElPDFCompositeFont();
            TElPDFCIDFont CIDFont = new TElPDFCIDFont();
            TElPDFCIDSystemInfo CS = new TElPDFCIDSystemInfo();
            TElPDFCIDFontDescriptor FD = new TElPDFCIDFontDescriptor();

            string systemFontsPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Fonts");

            string asciiFontName = "FreeSerif";
            FD.FontFile2 = Resources.FreeSerif_ttf;
            FD.FontName = asciiFontName;
            FD.Ascent = 1166;
            FD.Descent = -446;
            FD.CapHeight = 1166;
            FD.Flags = 32;
            FD.FontBBoxX1 = -672;
            FD.FontBBoxY1 = -446;
            FD.FontBBoxX2 = 1588;
            FD.FontBBoxY2 = 1166;
            FD.ItalicAngle = 0d;
            FD.StemV = 70;
            FD.MissingWidth = 700;

            // DW matches MissingWidth, so CIDs absent from the width table fall back to 700.
            CIDFont.DW = 700;
            MemoryStream ms = new MemoryStream(Resources.FreeSerif_w);
            StreamReader sr = new StreamReader(ms);
            // Each line is "cid width" or "cid1 cid2 width": "32 250" sets one width, and "65 90
            // 722" passes 65, 90 and 722 to AddRange. Blank and single-token lines are skipped,
            // while a non-numeric token makes Int32.Parse throw, which ends the signing with
            // false.
            while (true)
            {
                string s = sr.ReadLine();
                if (s == null) break;
                s = s.Trim();
                if (s == "") continue; // empty line
                int p = s.IndexOf(' ');
                if (p < 0) continue; // unknown
                int cid1 = Int32.Parse(s.Substring(0, p));
                s = s.Substring(p + 1).Trim();
                p = s.IndexOf(' ');
                if (p >= 0)
                {
                    int cid2 = Int32.Parse(s.Substring(0, p));
                    int w = Int32.Parse(s.Substring(p + 1));
                    CIDFont.W.AddRange(cid1, cid2, w);
                }
                else
                {
                    int w = Int32.Parse(s);
                    CIDFont.W.Add(cid1, w);
                }
            }
            sr.Close();

            CIDFont.CIDToGIDMapData = Resources.FreeSerif_ctg;

            Font.BaseFont = FD.FontName;
            Font.Encoding = "Identity-H";
            Font.ResourceName = "T1_0";
            Font.DescendantFonts = CIDFont;
            CS.Registry = "Adobe";
            CS.Ordering = "UCS";
            CIDFont.Subtype = "CIDFontType2";
            CIDFont.BaseFont = FD.FontName;

            CIDFont.CIDSystemInfo = CS;
            CIDFont.FontDescriptor = FD;

            // Both fonts are registered on the widget, followed by the system info and descriptor
            // as separate font objects.
            Wid.AddFont(Font);
            Wid.AddFont(CIDFont);

            Wid.AddFontObject(CS);
            Wid.AddFontObject(FD);
        }

        /// <summary>
        /// Each byte becomes two lowercase hex digits followed by a space, and Trim drops the last
        /// space: {0x01, 0xA2} gives "01 a2", and an empty array gives "".
        /// </summary>
        public static string SerialNumToHexadecimalString(byte[] data)
        {
            StringBuilder str = new StringBuilder();

            foreach (byte c in data)
            {
                str.Append(c.ToString("x2").ToLower());
                str.Append(" ");
            }
            return str.ToString().Trim();
        }

        /// <summary>
        /// Parses the request as ASN.1 and follows field 0, then field 1, then field 1, returning
        /// the content of that last simple tag; for an RFC 3161 TimeStampReq this is the
        /// hashedMessage in messageImprint. A failed load, another structure or any exception gives
        /// null.
        /// </summary>
        private static byte[] ExtractHash(Stream RequestStream)
        {
            var tmpContainer = new TElASN1ConstrainedTag();
            try
            {
                
                // The stream's whole length is passed as the byte count to load.
                var waspne = tmpContainer.LoadFromStream(RequestStream, RequestStream.Length);

                if (waspne)
                {
                    var tmpMessageImprint = ((TElASN1ConstrainedTag)tmpContainer.GetField(0));
                    var tmphashedMessage = ((TElASN1ConstrainedTag)tmpMessageImprint.GetField(1));
                    var tmploc = ((TElASN1SimpleTag)tmphashedMessage.GetField(1)).Content;

                    return tmploc;
                }

                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Maps each enum member to the library's integer algorithm identifier, and any other value
        /// throws.
        /// </summary>
        public static int GetTElHashAlgorithm(HashAlgorithm hashAlgorithm)
        {
            switch (hashAlgorithm)
            {
                case HashAlgorithm.SHA1:
                    return 28929;
                case HashAlgorithm.SHA256:
                    return 28932;
                case HashAlgorithm.SHA384:
                    return 28933;
                case HashAlgorithm.SHA512:
                    return 28934;
                default:
                    throw new Exception("Unsupported hash algorithm used.");
            }
        }



        /// <summary>
        /// Zjistí konfiguraci tohoto podepisovacího objektu
        /// </summary>
        /// <returns></returns>
        public static PDFSignatureConfig GetConfig()
        {
            // Fixed defaults: a visible SHA-256 signature on the last page, with no allowed
            // changes and the reason "test".
            return new PDFSignatureConfig()
            {
                AllowComment = false,
                AllowFillInForms = false,
                HashAlgorithm = HashAlgorithm.SHA256,
                InnerSignature = true,
                PDFSignatureType = PDFSignatureType.Visible,
                SaveSignedPDF = false,
                SignatureReason = "test",
                SigWidgetOnFirstPage = false
            };
        }

        /// <summary>
        /// Stores the configuration in one static field shared by all callers, and null clears it.
        /// </summary>
        public static void SetTimestampConfig(TimestampConfig? timestampConfig)
        {
            _timestampConfig = timestampConfig;
        }

        public static TimestampConfig? GetTimestampConfig()
        {
            return _timestampConfig;
        }
        #endregion
    }
}
