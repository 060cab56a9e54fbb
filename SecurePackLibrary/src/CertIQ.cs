/*
 * Finds the qualified certificate authority certificates of an EU territory and reports each
 * lookup to subscribers. An embedded list of trusted-list pointers is searched for the territory's
 * trusted-list URL. That list is then downloaded and its X509 certificates are selected by service
 * type and status. The certificates are Base64-decoded, optionally filtered by subject
 * organization, and published through a static event before being returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using SBX509;

namespace SecurePackLibrary
{
    public class CertIQ
    {
        /// <summary>
        /// Get url for certificates of given territory. Url depends on QCA location.
        /// </summary>
        /// <param name="territory">EU territory</param>
        /// <returns>Path to certificates</returns>
        private static string GetCertUrlForTerritory(EUTerritoryCode territory)
        {
            // Only pointers with this MIME type are matched, so a territory's entries in other
            // formats are skipped.
            string conditionTLType = "application/vnd.etsi.tsl+xml";
            try
            {
                XmlDocument oDoc;
                // The pointer list comes from an embedded resource, not from the network, so this
                // lookup needs no connection.
                using (var sr = new System.IO.StringReader(Properties.Resources.tl_mp))
                {
                    oDoc = new XmlDocument();
                    oDoc.Load(sr);
                }
                // The prefixes must be registered on this manager, or the tsl and tslx names in
                // the query fail to resolve.
                XmlNamespaceManager xnm = new XmlNamespaceManager(oDoc.NameTable);
                xnm.AddNamespace("ds", "http://www.w3.org/2000/09/xmldsig#");
                xnm.AddNamespace("tsl", "http://uri.etsi.org/02231/v2#");
                xnm.AddNamespace("tslx", "http://uri.etsi.org/02231/v2/additionaltypes#");

                // Enum.GetName yields the member name, which is compared verbatim with
                // SchemeTerritory. A member whose name differs from the list's territory code
                // therefore finds nothing.
                string query = String.Format(
                    "//tsl:OtherTSLPointer[node()//tsl:OtherInformation/tsl:SchemeTerritory = '{0}' and node()/tsl:OtherInformation/tslx:MimeType = '{1}']/tsl:TSLLocation", 
                    Enum.GetName(territory.GetType(), territory),
                    conditionTLType);

                XmlNode locationNode = oDoc.SelectSingleNode(query, xnm);
                // A null result means no pointer matched, and the caller then skips the download.
                return locationNode != null ? locationNode.InnerText : null;
            }
            catch (System.Net.WebException e)
            {
                throw new CertIQException("Nepodařilo se stáhnout soubor obsahující certifikáty QCA.", e);
            }
            catch (System.Xml.XPath.XPathException e) 
            {
                throw new CertIQException("Chyba při parsování XML obsahující certifikáty QCA", e);
            }
        }

        /// <summary>
        /// Get CA qualified certificates of given EU territory
        /// </summary>
        /// <param name="territory">EU territory</param>
        /// <returns>Qualified CA certificates</returns>
        public static TElX509Certificate[] GetCACertificates(EUTerritoryCode territory)
        {
            // A null organization means no filtering, so every matching certificate is returned.
            return GetCACertificates(territory, null);
        }
        /// <summary>
        /// Get CA qualified certificates of given EU territory
        /// </summary>
        /// <param name="territory">EU territory</param>
        /// <param name="authorityOrganizationName">Name of organization as AuthorityName to filter certificates.</param>
        /// <returns>Qualified CA certificates</returns>
        public static TElX509Certificate[] GetCACertificates(EUTerritoryCode territory, string authorityOrganizationName)
        {
            List<TElX509Certificate> certificates = new List<TElX509Certificate>();

            // Any XPathException from the lookup surfaces here as a CertIQException.
            string certUrl = GetCertUrlForTerritory(territory);

            // When no URL is found, no download happens and an empty array is still published and
            // returned.
            if (!string.IsNullOrEmpty(certUrl))
            {
                try
                {
                    // This setting applies process-wide to later ServicePointManager connections,
                    // not just to this download.
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

                    XmlDocument xmlDocument = new XmlDocument();
                    // This fetches the document from the URL. Only XPathException is caught below,
                    // so network, XML or Base64 failures reach the caller unwrapped.
                    xmlDocument.Load(certUrl);

                    XmlNamespaceManager xnm = new XmlNamespaceManager(xmlDocument.NameTable);
                    xnm.AddNamespace("tsl", "http://uri.etsi.org/02231/v2#");
                    xnm.AddNamespace("ds", "http://www.w3.org/2000/09/xmldsig#");
                    xnm.AddNamespace("ecc", "http://uri.etsi.org/TrstSvc/SvcInfoExt/eSigDir-1999-93-EC-TrustedList/#");
                    xnm.AddNamespace("tslx", "http://uri.etsi.org/02231/v2/additionaltypes#");
                    xnm.AddNamespace("xades", "http://uri.etsi.org/01903/v1.3.2#");
                    xnm.AddNamespace("xsi", "http://www.w3.org/2001/XMLSchema-instance");

                    // Takes the certificates of the services that issue qualified certificates (CA/QC)
                    // and whose status is granted (before ETSI TS 119 612 v2: under supervision, in
                    // cessation or accredited), of every provider.
                    string queryX509Cert = "//tsl:TrustServiceProviderList/tsl:TrustServiceProvider/tsl:TSPServices/tsl:TSPService/tsl:ServiceInformation"
                        + "[tsl:ServiceTypeIdentifier = 'http://uri.etsi.org/TrstSvc/Svctype/CA/QC'"
                        + " and contains(' granted undersupervision supervisionincessation accredited ', concat(' ', substring-after(tsl:ServiceStatus, 'Svcstatus/'), ' '))]"
                        + "/tsl:ServiceDigitalIdentity/tsl:DigitalId/tsl:X509Certificate";

                    // The status suffix is padded with spaces so only whole words match. A status
                    // ending in Svcstatus/granted gives " granted ", which is found. A status
                    // without Svcstatus/ gives two spaces, which the list never contains.
                    foreach (XmlNode certNode in xmlDocument.SelectNodes(queryX509Cert, xnm))
                    {
                        TElX509Certificate certificateDecoded = GetCertFromString(certNode.InnerText);

                        // The comparison is exact and case-sensitive against the subject's
                        // Organization.
                        if (string.IsNullOrEmpty(authorityOrganizationName) ||
                            certificateDecoded.SubjectName.Organization == authorityOrganizationName)
                        {
                            certificates.Add(certificateDecoded);
                        }
                    }
                }
                catch (System.Xml.XPath.XPathException e)
                {
                    throw new CertIQException("Chyba při parsování XML obsahující certifikáty QCA", e);
                }
            }

            TElX509Certificate[] returnCerts = certificates.ToArray();
            // The event fires on every call, including empty results, before the array is
            // returned.
            EventQualifiedCertsDownload(new QualifiedCertsDownloadEventArgs(returnCerts, territory));
            return returnCerts;
        }

        /// <summary>
        /// Delegate for download certificates.
        /// </summary>
        /// <param name="e">QualifiedCertsDownloadEventArgs as arguments</param>
        public delegate void QualifiedCertsDownloadEventHandler(QualifiedCertsDownloadEventArgs e);
        /// <summary>
        /// Event is raised every time user request list of certificates.
        /// </summary>
        public static event QualifiedCertsDownloadEventHandler QualifiedCertsDownload;

        /// <summary>
        /// Internal method for rasing event QualifiedCertsDownloadEventHandler
        /// </summary>
        /// <param name="e">QualifiedCertsDownloadEventArgs as arguments</param>
        private static void EventQualifiedCertsDownload(QualifiedCertsDownloadEventArgs e)
        {
            // Handlers run synchronously on the calling thread, so an exception in one propagates
            // out of GetCACertificates.
            if (QualifiedCertsDownload != null)
                QualifiedCertsDownload(e);
        }

        private static TElX509Certificate GetCertFromString(string base64cert)
        {
            TElX509Certificate CAX509cert = new TElX509Certificate();
            // The node text is decoded as Base64 DER bytes. Invalid Base64 throws a
            // FormatException here.
            CAX509cert.LoadFromBuffer(Convert.FromBase64String(base64cert));
            return CAX509cert;
        }
    }

    public class QualifiedCertsDownloadEventArgs : EventArgs
    {
        /// <summary>
        /// This holds the caller's array reference, so handlers see the same array that
        /// GetCACertificates returns.
        /// </summary>
        protected SBX509.TElX509Certificate[] certs;
		protected EUTerritoryCode _EUTerritoryCode;
		

        /// <summary>
        /// Both values are stored as given and are read back only through the two properties.
        /// </summary>
        public QualifiedCertsDownloadEventArgs(SBX509.TElX509Certificate[] certs, EUTerritoryCode EUTerritoryCode)
            : base()
        {
            this.certs = certs;
			this._EUTerritoryCode = EUTerritoryCode;
        }

        public SBX509.TElX509Certificate[] Certs
        {
            get { return certs; }
        }
		
		public EUTerritoryCode EUTerritoryCode
        {
            get { return _EUTerritoryCode; }
        }
    }
}
