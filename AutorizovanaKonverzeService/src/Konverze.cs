namespace AutorizovanaKonverze.Service
{
    using System.IO;
    using System.Net;
    using System.Security.Cryptography;
    using System.Text;
    using System.Security.Cryptography.X509Certificates;

    using AutorizovanaKonverze.Global;
    using AutorizovanaKonverze.Global.Service;
    using Org.BouncyCastle.Tsp;
    using System;
    using AutorizovanaKonverze.Global.Utils;
  

    public class Konverze : ITimeStamp
    {
        #region Private Fields

        private string _AuthentificationURL;
        private string _Login;
        private string _Password;
        private X509Certificate2 _Cert;

        private eConversionType _ConversionType;

        private string CurrentResponce;
        private string LoginXML;

        private TimeStampResponse TimeStamp;

        #endregion

        #region C'tor
        public Konverze(string AuthentificationURL,string Login,string Password,X509Certificate2 Cert , eConversionType ConversionType)
        {
            _AuthentificationURL = AuthentificationURL;
            _Login = Login;
            _Password = Password;
            _Cert = Cert;
            _ConversionType = ConversionType;

            // Starts with an empty response and no time stamp, which counts as "no error" for
            // RegisterConversion.
            Clear();
        }

        public Konverze(string AuthentificationURL, string Login, string Password, string Certlocation, string CertPassword, eConversionType ConversionType)
        {
            _AuthentificationURL = AuthentificationURL;
            _Login = Login;
            _Password = Password;
            // The certificate with its private key is loaded from a password-protected file. A
            // wrong password or path throws here, from the constructor.
            _Cert = new X509Certificate2(Certlocation, CertPassword);
            _ConversionType = ConversionType;

            Clear();
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Preveri přihlášení na autorizační služby
        /// </summary>
        public cReport SendAuthentificationRequest()
        {
            cReport report = new cReport();
            
            // LoginXML stays null until PrepareLoginXML succeeds, so that call must come first.
            if (LoginXML != null)
            {
                string respXml = HttpPost(_AuthentificationURL, LoginXML);

                string errMesage = XMLoperations.ValidateResponce(respXml);
                if (errMesage == null)
                {

                    CurrentResponce = respXml;
                    report.GUID = XMLoperations.GetGUIDFromResponce(CurrentResponce);
                    report.IsOk = true;
                }
                else
                {
                    // Null marks the failed request. RegisterConversion refuses to continue until
                    // a new login succeeds.
                    CurrentResponce = null;
                    report.IsOk = false;
                    report.ErrorMessage = errMesage;
                }
            }
            else
            {
                report.IsOk = false;
                report.ErrorMessage = "Nepodařil se podpis přihlašovací XML. Nelze se spojit se službou";
            }

            return report;
        }

        /// <summary>
        /// Čisti výsledky předchozí konverze
        /// </summary>
        public void Clear()
        {
            CurrentResponce = string.Empty;
            TimeStamp = null;
        }

        /// <summary>
        /// Připravi Login XML a tu podepiše privátním klíčem
        /// </summary>
        public cReport PrepareLoginXML()
        {
            cReport report = new cReport();

            try
            {
                LoginXML = XMLoperations.GetSignedLoginXml(_Login, _Password, _Cert, _ConversionType);
                report.IsOk = true;
            }
            catch (Exception err)
            {
                report.IsOk = false;
                // Signing errors are returned in the report rather than thrown. LoginXML keeps its
                // previous value.
                report.ErrorMessage = err.Message;
            }

            return report;
        }

        /// <summary>
        /// Registruje konverzi na autorizační službě
        /// </summary>
        /// <param name="info">Detail Konverze (Evidence,Detaily Souboru, Typ Dokladu, Označení dokumenu)</param>
        /// <param name="qualifiedCertificate">Kvalifikovaný certifikát (povinný při listinně elektronické konverzi)</param>
        /// <param name="verificationResult">Výsledek ověření elektronického dokumentu (poyžívá se při elektrnicko listinné konverzi)</param>
        public cReport RegisterConversion(ConversionInfo info,X509Certificate2 qualifiedCertificate, FileVerificationResult verificationResult)
        {
            cReport report = new cReport();

            // Only null blocks here. After Clear the field is an empty string, which passes this
            // check.
            if (CurrentResponce == null)
            {
                report.IsOk = false;
                report.ErrorMessage = "Při předchozím požadavku došlo k chybě a nelze pokračovat";
                return report;
            }

            if (info.Evidence == null)
            {
                report.IsOk = false;
                report.ErrorMessage = "Parametr evidence je chybný";
                return report;
            }

            if (info.Dolozka == null)
            {
                report.IsOk = false;
                report.ErrorMessage = "Parametr evidence je chybný";
                return report;
            }

            if (info.DetailSouboru == null)
            {
                report.IsOk = false;
                report.ErrorMessage = "Chybí detail konvertovaného souboru";
                return report;
            }

            // Paper-to-electronic conversion requires the qualified certificate, because its
            // serial number and issuer go into the TSA details.
            if (_ConversionType == eConversionType.ListinneElektronicka && qualifiedCertificate == null)
            {
                report.IsOk = false;
                report.ErrorMessage = "Při konverzi z listinné do elektronické podoby je kvalifikovaný certifikát";
                return report;
            }

            string URI = XMLoperations.GetURIFromResponce(CurrentResponce);
            string preOverovaciXML = null;
            if (_ConversionType == eConversionType.ElektronickoListinna)
            {
                // When filling fails, the method returns null and the out parameter carries the
                // error text instead of XML.
                string ELXML = XMLoperations.Fill_EL_XML(CurrentResponce, info.Dolozka, info.Evidence, info.DetailSouboru, verificationResult, out preOverovaciXML);

                if (ELXML == null)
                {
                    report.IsOk = false;
                    report.ErrorMessage = preOverovaciXML;
                    return report;
                }

                // The electronic-to-paper flow takes two round trips. The filled XML is posted
                // first, then the server's own response is posted back to the URI that response
                // names, and only the second reply carries the result GUID.
                string postResponce = HttpPost(URI, ELXML);

                preOverovaciXML = XMLoperations.ValidateResponce(postResponce);

                if (preOverovaciXML == null)
                {

                    URI = XMLoperations.GetURIFromResponce(postResponce);

                    // The whole response body is sent back unchanged as the request.
                    postResponce = HttpPost(URI, postResponce);
                    preOverovaciXML = XMLoperations.ValidateResponce(postResponce);
    
                    if (preOverovaciXML == null)
                    {
                        report.IsOk = true;
                        report.GUID = XMLoperations.GetGUIDFromResponce(postResponce);
                        report.XML = postResponce;
                        return report;
                    }
                    else
                    {
                        report.IsOk = false;
                        report.ErrorMessage = preOverovaciXML;
                        return report;
                    }
                }
                else
                {
                    report.IsOk = false;
                    report.ErrorMessage = preOverovaciXML;
                    return report;
                }
            }
            else 
            {
                string LE_XML = string.Empty;
                URI = XMLoperations.GetURIFromResponce(CurrentResponce);

                // FillTSAInfo dereferences TimeStamp and the certificate without checks. For this
                // branch, GetTimeStamp must have succeeded first, and qualifiedCertificate is
                // guaranteed non-null by the check above.
                TSAInfo tsa_info = FillTSAInfo(TimeStamp, qualifiedCertificate);

                LE_XML = XMLoperations.Fill_LE_XML(CurrentResponce, info.Dolozka, info.Evidence, tsa_info, info.DetailSouboru, out preOverovaciXML);
                if (LE_XML == null)
                {
                    report.IsOk = false;
                    report.ErrorMessage = preOverovaciXML;
                    return report;
                }

                CurrentResponce = HttpPost(URI,LE_XML);

                preOverovaciXML = XMLoperations.ValidateResponce(CurrentResponce);

                if (preOverovaciXML == null)
                {
                    report.IsOk = true;
                    report.GUID = XMLoperations.GetGUIDFromResponce(CurrentResponce);
                    report.XML = CurrentResponce;
                    return report;
                }
                else
                {
                    report.IsOk = false;
                    report.ErrorMessage = preOverovaciXML;
                    return report;
                }

            }
        }

        #endregion

        #region Private methods

        private string HttpPost(string uri, string parameters)
        {
            WebRequest req = WebRequest.Create(uri);
            req.ContentType = "application/x-www-form-urlencoded";
            req.Method = "POST";
            byte[] bytes = Encoding.UTF8.GetBytes(parameters);
            Stream requeststream = null;


            try
            {
                // ContentLength must be set before GetRequestStream. The body is the UTF-8 byte
                // count, which can exceed the character count for Czech text.
                req.ContentLength = bytes.Length;
                requeststream = req.GetRequestStream();
                requeststream.Write(bytes, 0, bytes.Length);
            }
            catch (WebException)
            {
                // Any WebException while sending or reading is reported as a null response.
                // Callers learn of it only through the validation of that null.
                return null;
            }
            finally
            {
                if (requeststream != null) 
                    requeststream.Close();
            }
            try
            {
                WebResponse response = req.GetResponse();

                if (response == null) 
                    return null;

                StreamReader sr = new StreamReader(response.GetResponseStream());
                // Surrounding whitespace is trimmed so the XML starts at its declaration or root
                // element.
                return sr.ReadToEnd().Trim();

            }
            catch (WebException)
            {
                return null;
            }
            
        }

        public static string CalculateSHA1(byte[] buffer)
        {
            if (buffer != null)
            {
                SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider();

                // A SHA-1 hash is 20 bytes, so the result is 40 uppercase hex characters with the
                // dashes removed. A null buffer gives null instead of throwing.
                String checkSum = BitConverter.ToString(sha1.ComputeHash(buffer)).Replace("-", "");

                return checkSum;
            }
            else
                return null;
        }

        private static TimeStampResponse ParseTimeSpanResp(string TimeSpan, out byte[] bytes)
        {
            // Convert.FromBase64String throws FormatException on malformed input. It sits outside
            // the try, so only a TimeStampResponse parse failure turns into a null result.
            bytes = Convert.FromBase64String(TimeSpan);
        
            TimeStampResponse resp = null;

            try { resp = new TimeStampResponse(bytes); } catch (Exception) { return null; }
                    
            return resp;
        }

        private TSAInfo FillTSAInfo(TimeStampResponse resp, X509Certificate2 certificate)
        {
            TSAInfo info = new TSAInfo();

            info.TSA_seriove_cislo = resp.TimeStampToken.TimeStampInfo.SerialNumber.ToString();
            info.TSA_vystavitel = resp.TimeStampToken.TimeStampInfo.TstInfo.Tsa.Name.ToString();
            // The time stamp generation time is formatted to minutes as day.month.year
            // hour:minute. Seconds are dropped.
            info.TSA_datum_a_cas = resp.TimeStampToken.TimeStampInfo.GenTime.ToString("dd.MM.yyyy HH:mm");
            info.CERT_seriove_cislo = certificate.SerialNumber;
            info.CERT_vystavitel = certificate.Issuer;

            return info;
        }

        public string PreviewDolozka(ConversionInfo info, eConversionType conversionType, FileVerificationResult verificationResult)
        {
            string ignore;
            string pre = string.Empty;
            if (conversionType == eConversionType.ListinneElektronicka)
                pre = XMLoperations.Fill_LE_XML(CurrentResponce, info.Dolozka, info.Evidence, null, info.DetailSouboru, out ignore);
            else
                pre = XMLoperations.Fill_EL_XML(CurrentResponce, info.Dolozka, info.Evidence, info.DetailSouboru, verificationResult, out ignore);

            return XMLoperations.ExtractDolozkaOvereni(pre);
        }

        #endregion

        #region TSA

        byte[] ITimeStamp.GetTimeStamp(string Hash)
        {
            string errmsg = null;

            // Each service step names the URI of the next step in its response, so the target is
            // always taken from the latest response.
            string URI = XMLoperations.GetURIFromResponce(CurrentResponce);
            string req = XMLoperations.Get_TSA_XML(CurrentResponce, Hash);

            // This overwrites CurrentResponce with the time-stamp response, so a later
            // RegisterConversion builds its request and target URI from this response rather than
            // the login one. The order is login, time stamp, register.
            CurrentResponce = HttpPost(URI, req);
            errmsg = XMLoperations.ValidateResponce(CurrentResponce);

            if (errmsg == null)
            {
                URI = XMLoperations.GetURIFromResponce(CurrentResponce);
                string timeSpan = XMLoperations.GetTimeStampFromXml(CurrentResponce);

                byte[] bytes = null;
                // ParseTimeSpanResp fills bytes even when parsing fails. The caller then gets the
                // raw bytes while TimeStamp is left null.
                TimeStamp = ParseTimeSpanResp(timeSpan, out bytes);

                return bytes;
            }
            else
                return null;

        }

        #endregion
    }
}
