using System;
using System.Text;
using System.Xml;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Security.Cryptography;
using System.IO;
using AutorizovanaKonverze.Global;

namespace AutorizovanaKonverze.Service
{
    static class XMLoperations
    {
        private static string LoginXML = "<referent><username></username><password></password></referent>";

        public static string GetSignedLoginXml(string Login, string Password,
            X509Certificate2 Cert, global::AutorizovanaKonverze.Global.eConversionType ConversionType)
        {
            XmlElement root = null;

            if (Cert == null) throw new Exception("Certifikát nesmí být prázdný");
            // A null Login or Password throws NullReferenceException at Trim, not the message
            // below.
            if (Login.Trim() == string.Empty) throw new Exception("Login nesmí být prázdný");
            if (Password.Trim() == string.Empty) throw new Exception("Heslo nesmí být prázdné");

            // The last 8 digits of the current Ticks form the id. For example, 634123456789012345
            // gives "89012345". It links the signed object to its reference within this one
            // document.
            string id = DateTime.Now.Ticks.ToString();
            id = id.Substring(id.Length - 8, 8);

            XmlDocument xml = new XmlDocument();
            xml.LoadXml(LoginXML);

            xml.SelectSingleNode("//referent/username").InnerText = Login;
            xml.SelectSingleNode("//referent/password").InnerText = Password;

            XmlDocument xmlToSign = new XmlDocument();
            // LastChild is the referent element. Reloading it in a separate document lets its
            // nodes become the DataObject content.
            xmlToSign.LoadXml(xml.LastChild.OuterXml);

            var XmlData = new DataObject();
            XmlData.Data = xmlToSign.ChildNodes;
            XmlData.Id = id;


            var XmlReference = new Reference();
            // "#" plus the object id makes the reference point at the enveloped DataObject, so the
            // signature covers the username and password.
            XmlReference.Uri = "#" + id;
            SignedXml signedXml = new SignedXml();

            // This is null when the private key is missing or is not an RSACryptoServiceProvider.
            // ComputeSignature then fails.
            RSACryptoServiceProvider rsaPriv =
                Cert.PrivateKey as RSACryptoServiceProvider;


            signedXml.SigningKey = rsaPriv;
            signedXml.AddObject(XmlData);
            signedXml.AddReference(XmlReference);


            KeyInfo keyInfo = new KeyInfo();
            keyInfo.AddClause(new RSAKeyValue(rsaPriv));


            KeyInfoX509Data keyInfoData = new KeyInfoX509Data();
            keyInfoData.AddIssuerSerial(Cert.Issuer,
            Cert.GetSerialNumberString());
            keyInfoData.AddCertificate(Cert);


            keyInfo.AddClause(keyInfoData);
            signedXml.KeyInfo = keyInfo;

            try
            {

                signedXml.ComputeSignature();

                using (MemoryStream memStream = new MemoryStream())
                {
                    // UTF8Encoding(false) writes no byte order mark, so the returned string begins
                    // directly with the XML declaration.
                    using (XmlTextWriter textWriter = new XmlTextWriter(memStream, new UTF8Encoding(false)))
                    {
                        XmlDocument xmlRoot = new XmlDocument();
                        XmlNode nodeDec = xmlRoot.CreateNode(XmlNodeType.XmlDeclaration, "", "");
                        xmlRoot.AppendChild(nodeDec);

                        // This test always passes, because the declaration was appended just
                        // above.
                        if (xmlRoot.FirstChild.NodeType == XmlNodeType.XmlDeclaration)
                        {
                            XmlDeclaration dec = ((XmlDeclaration)xmlRoot.FirstChild);
                            dec.Encoding = "UTF-8";
                        }

                        XmlAttribute attribute = xmlRoot.CreateAttribute("register");
                        // ElektronickaListina sends register "202". Every other conversion type
                        // sends "201".
                        attribute.Value = (ConversionType == eConversionType.ElektronickaListina) ? "202" : "201";

                        root = xmlRoot.CreateElement("", "root", "");
                        root.Attributes.Append(attribute);

                        XmlNode sign = xmlRoot.ImportNode(signedXml.GetXml(), true);
                        root.AppendChild(sign);

                        xmlRoot.AppendChild(root);

                        xmlRoot.WriteTo(textWriter);
                        textWriter.Flush();

                        byte[] bytes = memStream.ToArray();
                        return Encoding.UTF8.GetString(bytes);
                    }
                }

            }
            catch (CryptographicException ex)
            {
                throw new Exception("Nepodařilo se podepsat soubor XML.", ex);
            }
        }

        public static string ValidateResponce(string responce)
        {
            // A null response means no reply. An OK reply returns null from this method, and any
            // other string is an error text to show.
            if (responce == null) return "Služba neodpovídá. Zkontrolujte prosím adresu služby a její dostupnost.";

            XmlDocument xml = new XmlDocument();
            try
            {
                xml.LoadXml(responce);
                // Only the first error message is reported. A reply that parses but has no errors
                // element counts as success.
                XmlNode Node = xml.SelectSingleNode("//errors/error/message");
                if (Node != null)
                {
                    return "czechpoint API - " + Node.InnerText;
                }

            }
            catch (Exception)
            {
                return "Odpoveď služby je v neočekávaném formátu";
            }


            return null;
        }

        public static string GetURIFromResponce(string responce)
        {
            XmlDocument xml = new XmlDocument();
            try
            {
                xml.LoadXml(responce);
                // A missing root element or url attribute throws, and the catch turns that into
                // null.
                return xml.SelectSingleNode("//root").Attributes["url"].Value;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static string Fill_EL_XML(string responce, Global.Service.Dolozka dolozka, Global.Service.Evidence evidence,
            Global.Service.FileDetails detailsouboru, FileVerificationResult verificationResult, out string Error)
        {
            XmlDocument xml = new XmlDocument();
            try
            {
                Error = null;
                xml.LoadXml(responce);
                // query_seq 2 marks the final submission; Get_TSA_XML sets 1 for the timestamp
                // request. The response must already carry this attribute, or the null access
                // throws and is caught.
                xml.SelectSingleNode("//root").Attributes["query_seq"].Value = "2";
                // Every node read or set from here on must exist in the service response. A
                // missing node throws and comes back through Error as the exception message.
                xml.SelectSingleNode("//root/stav_rizeni/vydano").InnerText = "1";
                xml.SelectSingleNode("//root/priloha_pdf/nazev_souboru").InnerText = detailsouboru.FileName;
                xml.SelectSingleNode("//root/priloha_pdf/pocet_stran").InnerText = detailsouboru.PageCount;

                string zkratka = xml.SelectSingleNode("//root/referent/zkratka_uradu").InnerText;
                string urad = xml.SelectSingleNode("//root/referent/urad_nazev").InnerText;
                string jmeno = xml.SelectSingleNode("//root/referent/jmeno").InnerText;
                string prijmeni = xml.SelectSingleNode("//root/referent/prijmeni").InnerText;
                string misto = xml.SelectSingleNode("//root/referent/misto").InnerText;

                XmlNode dolozkaNode = xml.SelectSingleNode("//dolozka");
                XmlNode zkratkax = xml.CreateNode(XmlNodeType.Element, "zkratka", String.Empty);
                zkratkax.InnerText = zkratka;
                dolozkaNode.AppendChild(zkratkax);

                XmlNode problaha = xml.CreateNode(XmlNodeType.Element, "nazev_subjektu", String.Empty);
                problaha.InnerText = urad;
                dolozkaNode.AppendChild(problaha);

                XmlNode dataid = xml.CreateNode(XmlNodeType.Element, "jmeno_osoby", String.Empty);
                dataid.InnerText = jmeno;
                dolozkaNode.AppendChild(dataid);

                XmlNode idtyp = xml.CreateNode(XmlNodeType.Element, "prijmeni_osoby", String.Empty);
                idtyp.InnerText = prijmeni;
                dolozkaNode.AppendChild(idtyp);

                XmlNode idhesla = xml.CreateNode(XmlNodeType.Element, "misto", String.Empty);
                idhesla.InnerText = misto;
                dolozkaNode.AppendChild(idhesla);

                XmlNode konverze = xml.CreateNode(XmlNodeType.Element, "konverze", String.Empty);
                konverze.InnerText = "EL";
                dolozkaNode.AppendChild(konverze);

                XmlNode typKonverze = xml.CreateNode(XmlNodeType.Element, "typ_konverze", String.Empty);
                typKonverze.InnerText = dolozka.Typ_konverze;
                dolozkaNode.AppendChild(typKonverze);

                XmlNode poradove_cislo = xml.CreateNode(XmlNodeType.Element, "poradove_cislo", String.Empty);
                poradove_cislo.InnerText = dolozka.Poradove_cislo;
                dolozkaNode.AppendChild(poradove_cislo);

                XmlNode overovaci_dolozka = xml.CreateNode(XmlNodeType.Element, "overovaci_dolozka", String.Empty);
                overovaci_dolozka.InnerText = dolozka.Overovaci_dolozka;
                dolozkaNode.AppendChild(overovaci_dolozka);

                XmlNode pocet_listu = xml.CreateNode(XmlNodeType.Element, "pocet_listu", String.Empty);
                pocet_listu.InnerText = dolozka.pocet_listu;
                dolozkaNode.AppendChild(pocet_listu);

                XmlNode datVydano = xml.CreateNode(XmlNodeType.Element, "datum_vyhotoveni_overovaci_dolozky", String.Empty);
                // The clause time uses a 24-hour clock with seconds, for example 05.03.2014,
                // 14:07:09. The conversion date below has no time part.
                datVydano.InnerText = dolozka.Datum_vyhotoveni_overovaci_dolozky.ToString("dd.MM.yyyy, HH:mm:ss");
                dolozkaNode.AppendChild(datVydano);

                XmlNode overeni = xml.CreateNode(XmlNodeType.Element, "overeni", String.Empty);
                string NotFound = string.Empty;
                // This runs after the officer and clause elements above are appended, so the
                // template can refer to them by tag name. Moving it earlier would make those tags
                // unresolvable.
                string UpdatedText = ReplaceValues(dolozka.Overeni_el, xml, verificationResult, out NotFound);
                if (UpdatedText != null)
                    overeni.InnerText = UpdatedText;
                else
                {
                    Error = "Nelze nalézt značku " + NotFound + " pro záměnu.";
                    return null;
                }
                dolozkaNode.AppendChild(overeni);


                XmlNode root = xml.SelectSingleNode("//root");
                XmlNode evidenceNode = xml.CreateNode(XmlNodeType.Element, "evidence_provedenych_konverzi", String.Empty);
                root.AppendChild(evidenceNode);

                XmlNode zkratkaE = xml.CreateNode(XmlNodeType.Element, "zkratka", String.Empty);
                zkratkaE.InnerText = zkratka;
                evidenceNode.AppendChild(zkratkaE);

                XmlNode nazev_ue = xml.CreateNode(XmlNodeType.Element, "nazev_subjektu", String.Empty);
                nazev_ue.InnerText = urad;
                evidenceNode.AppendChild(nazev_ue);

                XmlNode konverzeE = xml.CreateNode(XmlNodeType.Element, "konverze", String.Empty);
                konverzeE.InnerText = "EL";
                evidenceNode.AppendChild(konverzeE);

                XmlNode typKonverzeE = xml.CreateNode(XmlNodeType.Element, "typ_konverze", String.Empty);
                typKonverzeE.InnerText = evidence.Typ_konverze;
                evidenceNode.AppendChild(typKonverzeE);

                XmlNode poradove_cisloE = xml.CreateNode(XmlNodeType.Element, "poradove_cislo", String.Empty);
                poradove_cisloE.InnerText = evidence.Poradove_cislo;
                evidenceNode.AppendChild(poradove_cisloE);

                XmlNode datum = xml.CreateNode(XmlNodeType.Element, "datum_provedeni_konverze", String.Empty);
                datum.InnerText = evidence.Datum_provedeni_konverze.ToString("dd.MM.yyyy");
                evidenceNode.AppendChild(datum);

                XmlNode oznaceni_vstupu = xml.CreateNode(XmlNodeType.Element, "oznaceni_vstupu", String.Empty);
                oznaceni_vstupu.InnerText = evidence.Oznaceni_vstupu;
                evidenceNode.AppendChild(oznaceni_vstupu);

                XmlNode datum_sepsani = xml.CreateNode(XmlNodeType.Element, "datum_sepsani", String.Empty);
                string DatumSepsani = string.Empty;
                // An absent Datum_sepsani is sent as an empty element, not left out.
                if (evidence.Datum_sepsani.HasValue) DatumSepsani = evidence.Datum_sepsani.Value.ToString("dd.MM.yyyy, HH:mm");
                datum_sepsani.InnerText = DatumSepsani;
                evidenceNode.AppendChild(datum_sepsani);

                XmlNode spravni_poplatek = xml.CreateNode(XmlNodeType.Element, "spravni_poplatek", String.Empty);
                spravni_poplatek.InnerText = evidence.Spravni_poplatek;
                evidenceNode.AppendChild(spravni_poplatek);

                XmlNode osvobozeno = xml.CreateNode(XmlNodeType.Element, "osvobozeno", String.Empty);
                osvobozeno.InnerText = evidence.Osvobozeno;
                evidenceNode.AppendChild(osvobozeno);

                XmlNode duvod = xml.CreateNode(XmlNodeType.Element, "duvod", String.Empty);
                duvod.InnerText = evidence.Duvod;
                evidenceNode.AppendChild(duvod);

                XmlNode cislo_dokladu = xml.CreateNode(XmlNodeType.Element, "cislo_dokladu", String.Empty);
                cislo_dokladu.InnerText = evidence.Cislo_dokladu;
                evidenceNode.AppendChild(cislo_dokladu);



                using (MemoryStream memStream = new MemoryStream())
                {
                    using (XmlTextWriter textWriter = new XmlTextWriter(memStream, new UTF8Encoding(false)))
                    {
                        xml.WriteTo(textWriter);
                        textWriter.Flush();

                        byte[] bytes = memStream.ToArray();
                        return Encoding.UTF8.GetString(bytes);
                    }
                }
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                return null;
            }
        }


        public static string GetGUIDFromResponce(string responce)
        {
            XmlDocument xml = new XmlDocument();
            try
            {
                xml.LoadXml(responce);
                return xml.SelectSingleNode("//dolozka/guid").InnerText;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Reuses the service response as the request, adding a tsa/tsa_in element that carries the
        /// hash. Any failure returns null, with no reason given.
        /// </summary>
        public static string Get_TSA_XML(string responce, string hash)
        {
            XmlDocument xml = new XmlDocument();
            try
            {
                xml.LoadXml(responce);
                xml.SelectSingleNode("//root").Attributes["query_seq"].Value = "1";

                XmlNode tsa = xml.CreateNode(XmlNodeType.Element, "tsa", String.Empty);
                XmlNode tsa_in = xml.CreateNode(XmlNodeType.Element, "tsa_in", String.Empty);
                tsa_in.InnerText = hash;
                tsa.AppendChild(tsa_in);

                xml.SelectSingleNode("//root").AppendChild(tsa);

                using (MemoryStream memStream = new MemoryStream())
                {
                    using (XmlTextWriter textWriter = new XmlTextWriter(memStream, new UTF8Encoding(false)))
                    {
                        xml.WriteTo(textWriter);
                        textWriter.Flush();

                        byte[] bytes = memStream.ToArray();
                        return Encoding.UTF8.GetString(bytes);
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static string Fill_LE_XML(string responce, Global.Service.Dolozka dolozka, Global.Service.Evidence evidence,
            Global.Service.TSAInfo TimeStamp, Global.Service.FileDetails detailsouboru, out string Error)
        {
            XmlDocument xml = new XmlDocument();
            try
            {
                Error = null;
                xml.LoadXml(responce);
                xml.SelectSingleNode("//root").Attributes["query_seq"].Value = "2";
                xml.SelectSingleNode("//root/stav_rizeni/vydano").InnerText = "1";
                xml.SelectSingleNode("//root/priloha_pdf/nazev_souboru").InnerText = detailsouboru.FileName;
                xml.SelectSingleNode("//root/priloha_pdf/pocet_stran").InnerText = detailsouboru.PageCount;

                string zkratka = xml.SelectSingleNode("//root/referent/zkratka_uradu").InnerText;
                string urad = xml.SelectSingleNode("//root/referent/urad_nazev").InnerText;
                string jmeno = xml.SelectSingleNode("//root/referent/jmeno").InnerText;
                string prijmeni = xml.SelectSingleNode("//root/referent/prijmeni").InnerText;
                string misto = xml.SelectSingleNode("//root/referent/misto").InnerText;

                XmlNode dolozkaNode = xml.SelectSingleNode("//dolozka");

                XmlNode zkratkax = xml.CreateNode(XmlNodeType.Element, "zkratka", String.Empty);
                zkratkax.InnerText = zkratka;
                dolozkaNode.AppendChild(zkratkax);

                XmlNode problaha = xml.CreateNode(XmlNodeType.Element, "nazev_subjektu", String.Empty);
                problaha.InnerText = urad;
                dolozkaNode.AppendChild(problaha);

                XmlNode dataid = xml.CreateNode(XmlNodeType.Element, "jmeno_osoby", String.Empty);
                dataid.InnerText = jmeno;
                dolozkaNode.AppendChild(dataid);

                XmlNode idtyp = xml.CreateNode(XmlNodeType.Element, "prijmeni_osoby", String.Empty);
                idtyp.InnerText = prijmeni;
                dolozkaNode.AppendChild(idtyp);

                XmlNode idhesla = xml.CreateNode(XmlNodeType.Element, "misto", String.Empty);
                idhesla.InnerText = misto;
                dolozkaNode.AppendChild(idhesla);


                XmlNode konverze = xml.CreateNode(XmlNodeType.Element, "konverze", String.Empty);
                konverze.InnerText = "LE";


                XmlNode typKonverze = xml.CreateNode(XmlNodeType.Element, "typ_konverze", String.Empty);
                typKonverze.InnerText = dolozka.Typ_konverze;


                // In this direction typ_konverze is appended before konverze, the reverse of
                // Fill_EL_XML. The child order is kept as the code has it.
                dolozkaNode.AppendChild(typKonverze);
                dolozkaNode.AppendChild(konverze);

                XmlNode poradove_cislo = xml.CreateNode(XmlNodeType.Element, "poradove_cislo", String.Empty);
                poradove_cislo.InnerText = dolozka.Poradove_cislo;
                dolozkaNode.AppendChild(poradove_cislo);

                XmlNode overovaci_dolozka = xml.CreateNode(XmlNodeType.Element, "overovaci_dolozka", String.Empty);
                overovaci_dolozka.InnerText = dolozka.Overovaci_dolozka;
                dolozkaNode.AppendChild(overovaci_dolozka);

                XmlNode pocet_listu = xml.CreateNode(XmlNodeType.Element, "pocet_listu", String.Empty);
                pocet_listu.InnerText = dolozka.pocet_listu;
                dolozkaNode.AppendChild(pocet_listu);

                XmlNode datVydano = xml.CreateNode(XmlNodeType.Element, "datum_vyhotoveni_overovaci_dolozky", String.Empty);
                datVydano.InnerText = dolozka.Datum_vyhotoveni_overovaci_dolozky.ToString("dd.MM.yyyy, HH:mm:ss");
                dolozkaNode.AppendChild(datVydano);

                XmlNode ochrannePrvky = xml.CreateNode(XmlNodeType.Element, "ochranne_prvky", String.Empty);
                ochrannePrvky.InnerText = dolozka.Ochrane_prvky;
                dolozkaNode.AppendChild(ochrannePrvky);

                XmlNode overeni = xml.CreateNode(XmlNodeType.Element, "overeni", String.Empty);
                string NotFound = string.Empty;
                // No verification result is passed here, so the signature tag is always blanked
                // for this direction.
                string UpdatedText = ReplaceValues(dolozka.Overeni_le, xml, null, out NotFound);
                if (UpdatedText != null)
                    overeni.InnerText = UpdatedText;
                else
                {
                    Error = "Nelze nalézt značku " + NotFound + " pro záměnu.";
                    return null;
                }
                dolozkaNode.AppendChild(overeni);




                // The timestamp and signer identity elements are added only when TimeStamp is
                // given. Without it the clause goes out without them.
                if (TimeStamp != null)
                {
                    XmlNode casZapSeriove = xml.CreateNode(XmlNodeType.Element, "identita_casoveho_razitka_seriove_cislo", String.Empty);
                    XmlNode casZapVystav = xml.CreateNode(XmlNodeType.Element, "identita_casoveho_razitka_vystavitel", String.Empty);
                    XmlNode casZapDatCas = xml.CreateNode(XmlNodeType.Element, "identita_casoveho_razitka_datum_cas", String.Empty);

                    XmlNode autorPodpisuSeriove = xml.CreateNode(XmlNodeType.Element, "identita_autora_podpisu_seriove_cislo", String.Empty);
                    XmlNode autorPodpisuVystav = xml.CreateNode(XmlNodeType.Element, "identita_autora_podpisu_vystavitel", String.Empty);



                    casZapSeriove.InnerText = TimeStamp.TSA_seriove_cislo;
                    casZapVystav.InnerText = TimeStamp.TSA_vystavitel;
                    casZapDatCas.InnerText = TimeStamp.TSA_datum_a_cas;

                    autorPodpisuSeriove.InnerText = TimeStamp.CERT_seriove_cislo;
                    autorPodpisuVystav.InnerText = TimeStamp.CERT_vystavitel;

                    dolozkaNode.AppendChild(casZapSeriove);
                    dolozkaNode.AppendChild(casZapVystav);
                    dolozkaNode.AppendChild(casZapDatCas);

                    dolozkaNode.AppendChild(autorPodpisuSeriove);
                    dolozkaNode.AppendChild(autorPodpisuVystav);
                }


                XmlNode root = xml.SelectSingleNode("//root");
                XmlNode evidenceNode = xml.CreateNode(XmlNodeType.Element, "evidence_provedenych_konverzi", String.Empty);
                root.AppendChild(evidenceNode);

                XmlNode zkratkaE = xml.CreateNode(XmlNodeType.Element, "zkratka", String.Empty);
                zkratkaE.InnerText = zkratka;
                evidenceNode.AppendChild(zkratkaE);

                XmlNode nazev_ue = xml.CreateNode(XmlNodeType.Element, "nazev_subjektu", String.Empty);
                nazev_ue.InnerText = urad;
                evidenceNode.AppendChild(nazev_ue);

                XmlNode konverzeE = xml.CreateNode(XmlNodeType.Element, "konverze", String.Empty);
                konverzeE.InnerText = "LE";
                evidenceNode.AppendChild(konverzeE);

                XmlNode typKonverzeE = xml.CreateNode(XmlNodeType.Element, "typ_konverze", String.Empty);
                typKonverzeE.InnerText = evidence.Typ_konverze;
                evidenceNode.AppendChild(typKonverzeE);

                XmlNode poradove_cisloE = xml.CreateNode(XmlNodeType.Element, "poradove_cislo", String.Empty);
                poradove_cisloE.InnerText = evidence.Poradove_cislo;
                evidenceNode.AppendChild(poradove_cisloE);

                XmlNode datum = xml.CreateNode(XmlNodeType.Element, "datum_provedeni_konverze", String.Empty);
                datum.InnerText = evidence.Datum_provedeni_konverze.ToString("dd.MM.yyyy");
                evidenceNode.AppendChild(datum);

                XmlNode oznaceni_vstupu = xml.CreateNode(XmlNodeType.Element, "oznaceni_vstupu", String.Empty);
                oznaceni_vstupu.InnerText = evidence.Oznaceni_vstupu;
                evidenceNode.AppendChild(oznaceni_vstupu);

                XmlNode datum_sepsani = xml.CreateNode(XmlNodeType.Element, "datum_sepsani", String.Empty);
                string DatumSepsani = string.Empty;
                if (evidence.Datum_sepsani.HasValue) DatumSepsani = evidence.Datum_sepsani.Value.ToString("dd.MM.yyyy, HH:mm");
                datum_sepsani.InnerText = DatumSepsani;
                evidenceNode.AppendChild(datum_sepsani);

                XmlNode spravni_poplatek = xml.CreateNode(XmlNodeType.Element, "spravni_poplatek", String.Empty);
                spravni_poplatek.InnerText = evidence.Spravni_poplatek;
                evidenceNode.AppendChild(spravni_poplatek);

                XmlNode osvobozeno = xml.CreateNode(XmlNodeType.Element, "osvobozeno", String.Empty);
                osvobozeno.InnerText = evidence.Osvobozeno;
                evidenceNode.AppendChild(osvobozeno);

                XmlNode duvod = xml.CreateNode(XmlNodeType.Element, "duvod", String.Empty);
                duvod.InnerText = evidence.Duvod;
                evidenceNode.AppendChild(duvod);

                XmlNode cislo_dokladu = xml.CreateNode(XmlNodeType.Element, "cislo_dokladu", String.Empty);
                cislo_dokladu.InnerText = evidence.Cislo_dokladu;
                evidenceNode.AppendChild(cislo_dokladu);


                using (MemoryStream memStream = new MemoryStream())
                {
                    using (XmlTextWriter textWriter = new XmlTextWriter(memStream, new UTF8Encoding(false)))
                    {
                        xml.WriteTo(textWriter);
                        textWriter.Flush();

                        byte[] bytes = memStream.ToArray();
                        return Encoding.UTF8.GetString(bytes);
                    }
                }
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Unlike the other readers this has no catch. Malformed XML or a missing tsa_out throws to
        /// the caller.
        /// </summary>
        public static string GetTimeStampFromXml(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            return doc.SelectSingleNode("//root/tsa/tsa_out").InnerText;
        }

        /// <summary>
        /// Replaces each "[:name:]" tag in overeni with the inner text of the first element of that
        /// name in xml. Returns null and sets NotFound when a tag has no matching element.
        /// </summary>
        private static string ReplaceValues(string overeni, XmlDocument xml, FileVerificationResult verificationResult, out string NotFound)
        {

            // The signature tag is resolved first, so it is never looked up as an element name in
            // the document.
            overeni = ReplaceSignatureInfo(overeni, verificationResult);


            bool go = true;
            int position = 0;
            int first = 0;
            int last = 0;
            string firstValue = "[:";
            string lastValue = ":]";
            NotFound = null;
            //Find replacement tags in string
            while (go)
            {
                // The bounds check ends the scan once position passes the end, which can happen
                // after replacements shorten the text.
                if (position >= overeni.Length) go = false;
                else
                {
                    // The search restarts at the start of the tag just replaced, so a value
                    // inserted by a replacement is scanned again and any "[:" it contains is
                    // treated as a new tag.
                    first = overeni.IndexOf(firstValue, position);
                    if (first == -1) go = false;
                    else
                    {
                        // A "[:" with no ":]" after it ends the scan without error, and the
                        // unclosed tag is left in the returned text as written.
                        last = overeni.IndexOf(lastValue, first);
                        if (last == -1)
                        {
                            go = false;
                        }
                        else
                        {
                            first = first + firstValue.Length;

                            // For "Dne [:misto:]" the opening marker is at 4, first becomes 6 and
                            // last is 11, so val is "misto".
                            string val = overeni.Substring(first, last - first);
                            // The tag name becomes an XPath "//name", so the first matching
                            // element anywhere in the document wins, in document order. A name
                            // that is not valid XPath throws here, and the Fill methods' catch
                            // turns that into Error.
                            XmlNode Node = xml.SelectSingleNode("//" + val);
                            if (Node != null)
                            {
                                // String.Replace swaps every occurrence of the same tag at once,
                                // so a repeated tag is looked up only once.
                                overeni = overeni.Replace(firstValue + val + lastValue, Node.InnerText);
                                position = first - firstValue.Length;
                            }
                            else
                            {
                                // The first unknown tag aborts the whole substitution. The caller
                                // reports its name and sends nothing.
                                NotFound = val;
                                return null;
                            }

                        }
                    }
                }
            }

            return overeni;
        }


        /// <summary>
        /// When verificationResult is null, the "[:informace_o_podpisu:]" tag is removed. Otherwise
        /// it is replaced by an HTML-bold list of the signing certificates, separated by "; ".
        /// </summary>
        public static string ReplaceSignatureInfo(string overeni, FileVerificationResult verificationResult)
        {
            string finalOvereni = string.Empty;


            if (verificationResult == null)
            {
                //Replaces tag informace_o_podpisu with empty string
                finalOvereni = overeni.Replace("[:informace_o_podpisu:]", "");
            }
            else
            {
                //Format Certificate info string

                string finalInfo = string.Empty;

                foreach (SignatureInfoForAK ele in verificationResult.signatureInfos)
                {
                    if (!String.IsNullOrEmpty(finalInfo)) finalInfo += "; ";
                    finalInfo += "číslo certifikátu <b>" + ele.SerialNumber + "</b>, vystavitel <b>" + ele.IssuerCommonName + ", " + ele.IssuerOrganisation + "</b>";
                }
                // verificationTime is a nullable value and .Value throws when it is empty. An
                // empty signatureInfos list still produces the revocation sentence, starting with
                // ". ".
                finalInfo += ". Certifikát není v seznamu zneplatněných certifikátů k datu " + verificationResult.verificationTime.Value.ToString("d.M.yyyy, H:mm:ss") + ".";

                finalOvereni = overeni.Replace("[:informace_o_podpisu:]", "Údaje o elektronickém podpisu: " + finalInfo);

            }

            return finalOvereni;
        }

        /// <summary>
        /// This throws when the clause or its overeni element is missing.
        /// </summary>
        public static string ExtractDolozkaOvereni(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            return doc.SelectSingleNode("//root/dolozka/overeni").InnerText;
        }
    }
}
