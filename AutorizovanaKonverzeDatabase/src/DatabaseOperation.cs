/*
 * Static data-access layer over the conversion database: every public method opens its own DB
 * context from Paths.GetConnectionString(), runs LINQ queries or changes, and submits them before
 * returning. Conversion records (Konverze1) are written once by SaveConversion together with their
 * result row. They are then read back by id or by the result's GUID, and SetDocumentPrinted flags
 * them as opened. Global and per-conversion settings are stored as XML text in GlobalniNastaveni
 * rows keyed by a settings id and converted with XmlSerializer. Several global values are cached
 * in static fields until ResetCachedSettings clears them. The remaining methods synchronise users
 * and their permissions, attach commercial and qualified certificates that several users may
 * share, and keep a de-duplicated list of applicants.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using AutorizovanaKonverze.Global;
using AutorizovanaKonverze.Global.Service;
using AutorizovanaKonverze.Global.Utils;

#endregion

namespace AutorizovanaKonverze.Database
{
    /// <summary>
    /// Holds no instance state; the only shared state is the lazily filled settings cache further
    /// down, which lives as long as the process.
    /// </summary>
    public static class DatabaseOperation
    {
        #region GET METHODS

        /// <summary>
        /// Returns all conversions of the given type as grid rows, highest serial number first. The
        /// filter compares (int)Type with IdTypKonverze, while SaveConversion looks that id up by
        /// the codes "EL" and "LE", so saved records appear here only when the enum values equal
        /// the stored type ids.
        /// </summary>
        public static List<GridViewConversionInformations> GetConversions(eConversionType Type)
        {
            //Creates connection to the database.
            using (var cDB = new DB(Paths.GetConnectionString()))
            {
                //Creates array from retrieved data.
                List<GridViewConversionInformations> conversionArray =
                    (from c in cDB.Konverze1
                        where c.IdTypKonverze == (int)Type
                        orderby c.PoradoveCislo descending
                        select new GridViewConversionInformations()
                        {
                            // The user name and opened flag are read through navigation properties
                            // inside the projection, so they come back from the same database
                            // query as the conversion columns.
                            idKonverze = c.IdKonverze,
                            poradoveCislo = c.PoradoveCislo,
                            organizacniJednotka = c.OrganizacniJednotka,
                            datumKonverze = c.DatumKonverze,
                            vstupniDokument = c.VstupniDokument,
                            datumSepsani = c.DatumVstupnihoDokumentu,
                            uzivatel = c.LoginUzivatel.Jmeno,
                            poznamka = c.Poznamka,
                            otevreno = c.VysledekKonverze.DocumentOpened
                        }).ToList();

                // ToList above ran the query while the context was still open; a deferred query
                // returned out of the using block would fail once the context is disposed.
                return conversionArray;
            }
        }


        /// <summary>
        /// Returns the matching conversion, or null when no conversion has this id.
        /// </summary>
        public static Konverze1 GetConversion(int ConversionID)
        {
            // The context is not disposed here, so the returned entity stays attached to it and
            // its related rows can still be loaded when accessed.
            DB cDB = new DB(Paths.GetConnectionString());
            return cDB.Konverze1.Where(a => a.IdKonverze == ConversionID).FirstOrDefault();
        }

        /// <summary>
        /// Maps a conversion id to the GUID of its result row; a missing id makes FirstOrDefault
        /// return null and the member access throw NullReferenceException.
        /// </summary>
        public static string GetGuidByConversionID(int ConversionID)
        {
            using (var cDB = new DB(Paths.GetConnectionString()))
            {
                return cDB.Konverze1.Where(c => c.IdKonverze == ConversionID).FirstOrDefault().VysledekKonverze.GUID;
            }
        }

        /// <summary>
        /// Finds a conversion by its result GUID and returns the input document name with trailing
        /// whitespace removed. It throws NullReferenceException when no conversion has that GUID,
        /// and takes whichever row comes first when several do.
        /// </summary>
        public static string GetNameByGuid(string guid)
        {
            using (var cDB = new DB(Paths.GetConnectionString()))
            {
                return cDB.Konverze1.Where(c => c.VysledekKonverze.GUID == guid).FirstOrDefault().VstupniDokument.TrimEnd();
            }
        }

        /// <summary>
        /// Returns the storage path saved with the conversion, which SaveConversion stores as null
        /// when no path was given.
        /// </summary>
        public static string GetStoragePath(string guid)
        {
            using (var cDB = new DB(Paths.GetConnectionString()))
            {
                return cDB.Konverze1.Where(c => c.VysledekKonverze.GUID == guid).FirstOrDefault().Uloziste;
            }
        }

        /// <summary>
        /// Builds one conversion record and its result row and inserts both in a single
        /// SubmitChanges. Database errors come back as false with the message in error. Errors
        /// raised before the submit, such as a failed number conversion or an unknown login, are
        /// thrown to the caller instead.
        /// </summary>
        public static bool SaveConversion(eConversionType _type, ConversionInfo _info, string _login, cFileInfo _file,
            string dolozka, string dolozkaHTML, string evidence, string storagePath, out string error)
        {
            // error is an out parameter, so it must be assigned on every path, including success.
            error = null;
            //Creates connection to the database.     
            using (DB cDB = new DB(Paths.GetConnectionString()))
            {
                Konverze1 cKonverze = new Konverze1();

                cKonverze.DatumKonverze = _info.Evidence.Datum_provedeni_konverze;
                cKonverze.DatumVstupnihoDokumentu = _file.SignitureDate;
                // Only ActElToAnalogic maps to type code "EL"; every other conversion type is
                // stored as "LE". First throws when the code table lacks the row.
                if (_type == eConversionType.ActElToAnalogic)
                    cKonverze.IdTypKonverze =
                        cDB.Enum_TypKonverze.Where(a => a.Typ == "EL").Select(a => a.IdTypKonverze).First();
                else
                    cKonverze.IdTypKonverze =
                        cDB.Enum_TypKonverze.Where(a => a.Typ == "LE").Select(a => a.IdTypKonverze).First();

                // The fee type depends on the exact text "ANO": any other value, including other
                // letter case or null, is recorded as a charged fee.
                if (_info.Evidence.Osvobozeno == "ANO")
                    cKonverze.IdTypPoplatku =
                        cDB.Enum_TypPoplatku.Where(a => a.Poplatek == "Osvobozeno").Select(a => a.IdTypPoplatku).First();
                else
                    cKonverze.IdTypPoplatku =
                        cDB.Enum_TypPoplatku.Where(a => a.Poplatek == "Poplatek").Select(a => a.IdTypPoplatku).First();

                // GetUser uses its own context and only the login and name are copied from it; an
                // unknown login makes user null and the next line throw.
                var user = GetUser(_login);

                cKonverze.Login = user.Login;
                cKonverze.Uzivatel = user.Jmeno;
                cKonverze.OrganizacniJednotka = _file.OU;
                cKonverze.Poplatek = Convert.ToDouble(_info.Evidence.Spravni_poplatek);

                // The serial number from the clause becomes PoradoveCislo, which GetConversions
                // sorts by and GetNextIdFromDb increments.
                cKonverze.PoradoveCislo = Convert.ToInt32(_info.Dolozka.Poradove_cislo);
                cKonverze.VstupniDokument = _info.DetailSouboru.FileName;
                cKonverze.IdZadatel = null;
                cKonverze.Poznamka = _file.note;
                // An empty path is normalised to null, so "no storage" is always recorded the same
                // way.
                cKonverze.Uloziste = (string.IsNullOrEmpty(storagePath) ? null : storagePath);

                VysledekKonverze vysledek = new VysledekKonverze();
                vysledek.Dolozka = dolozka;
                vysledek.Dolozka_HTML = dolozkaHTML;
                vysledek.Evidence = evidence;
                // The GUID links the result row to the registered file; GetNameByGuid,
                // GetStoragePath and SetDocumentPrinted all find conversions by it.
                vysledek.GUID = _file.registerGuid;

                // Attaching the result through the navigation property lets the single
                // InsertOnSubmit below insert both rows and set their relation.
                cKonverze.VysledekKonverze = vysledek;

                //Submits changes.
                cDB.Konverze1.InsertOnSubmit(cKonverze);
                // SubmitChanges sends both inserts in one transaction, so a failure does not leave
                // a conversion without its result row.
                try
                {
                    cDB.SubmitChanges();
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Marks the result with this GUID as opened, which GetConversions reports as otevreno.
        /// Single throws when no result, or more than one, has the GUID.
        /// </summary>
        public static void SetDocumentPrinted(string guid)
        {
            using (DB cDB = new DB(Paths.GetConnectionString()))
            {
                VysledekKonverze vysledek =
                    cDB.VysledekKonverze.Where(k => k.GUID == guid).Single();

                vysledek.DocumentOpened = true;

                //Submits changes.
                cDB.SubmitChanges();
            }
        }

        /// <summary>
        /// Reads the global settings row and deserializes it into a ConversionGlobalSettingsXml, or
        /// returns null when no row exists; every cached getter below calls this on a cache miss.
        /// </summary>
        public static ConversionGlobalSettingsXml LoadConversionGlobalSettings()
        {
            string settingsFromDb = LoadSettingsFromDb((int)Constants.SettingsDbId.globalConversionInfo);
            if (settingsFromDb == null)
                return null;

            object deserializedSettings = DeserializeSettings(typeof(ConversionGlobalSettingsXml), settingsFromDb);

            return (ConversionGlobalSettingsXml)deserializedSettings;
        }

        /// <summary>
        /// Same flow as LoadConversionGlobalSettings, but for the ConversionInfo row under its own
        /// settings id.
        /// </summary>
        public static ConversionInfo LoadConversionSettings()
        {
            string settingsFromDb = LoadSettingsFromDb((int)Constants.SettingsDbId.conversionInfo);
            if (settingsFromDb == null)
                return null;

            object deserializedSettings = DeserializeSettings(typeof(ConversionInfo), settingsFromDb);

            return (ConversionInfo)deserializedSettings;
        }

        /// <summary>
        /// Returns the Xml text of the settings row with this id, or null when that row does not
        /// exist. The query is built once and run twice, first as a count and then to fetch the
        /// value.
        /// </summary>
        private static string LoadSettingsFromDb(int dbId)
        {
            IQueryable<string> settingsFromDb;
            using (DB dbContext = new DB(Paths.GetConnectionString()))
            {
                settingsFromDb = from s in dbContext.GlobalniNastaveni
                                 where s.IdGlobalniNastaveni == dbId
                                 select s.Xml;

                if (settingsFromDb.Count() == 0)
                    return null;

                // The value is fetched before the context is disposed at the end of the using
                // block.
                return settingsFromDb.FirstOrDefault().ToString();
            }
        }

        /// <summary>
        /// Parses the stored text with an XmlReader and lets XmlSerializer build an object of the
        /// given type. If reading fails, the exception is caught and the plain object created below
        /// is returned, so the caller's cast then throws InvalidCastException.
        /// </summary>
        private static object DeserializeSettings(Type type, string settingsFromDb)
        {
            XmlSerializer settingsSerializer = new XmlSerializer(type);
            object result = new object();
            using (MemoryStream sr = new MemoryStream(Encoding.UTF8.GetBytes(settingsFromDb)))
            {
                 try
                    {
                        // The reader rejects any DTD in the stored XML and, with no resolver set,
                        // does not load external resources.
                        XmlReaderSettings readerSettings = new XmlReaderSettings();
                        readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                        readerSettings.XmlResolver = null;
                        using (XmlReader reader = XmlReader.Create(sr, readerSettings))
                        {
                            result = settingsSerializer.Deserialize(reader);
                        }
                    }
                catch (Exception e)
                    {
                        string s = e.ToString();
                    }
            }

            return result;
        }

        /// <summary>
        /// Serializes the global settings and overwrites or creates their row. Values already
        /// cached by the getters below stay unchanged until ResetCachedSettings is called.
        /// </summary>
        public static void SaveConversionGlobalSettings(ConversionGlobalSettingsXml settings)
        {
            string settingsXml = SerializeSettings(typeof(ConversionGlobalSettingsXml), settings);

            SaveSettingsToDb(settingsXml, (int)Constants.SettingsDbId.globalConversionInfo);
        }

        /// <summary>
        /// Same as SaveConversionGlobalSettings but for the ConversionInfo row; this object has no
        /// cache.
        /// </summary>
        public static void SaveConversionSettings(ConversionInfo conversionInfo)
        {
            string settingsXml = SerializeSettings(typeof(ConversionInfo), conversionInfo);

            SaveSettingsToDb(settingsXml, (int)Constants.SettingsDbId.conversionInfo);
        }

        /// <summary>
        /// Serializes into an XDocument and returns the root element as text, so the stored XML
        /// carries no XML declaration.
        /// </summary>
        private static string SerializeSettings(Type type, object settings)
        {
            XmlSerializer settingsSerializer = new XmlSerializer(type);
            XDocument doc = new XDocument();
            XmlWriter writer = doc.CreateWriter();
            try
            {
                settingsSerializer.Serialize(writer, settings);
            }
            catch (Exception e)
            {
                string s = e.ToString();
            }
            // The writer must be closed before doc.Root is read; until then the document may not
            // hold all the written content.
            writer.Close();

            return doc.Root.ToString();
        }

        /// <summary>
        /// Inserts the settings row when its id is missing and otherwise replaces its Xml. Either
        /// change is sent by the one SubmitChanges at the end, so this method keeps at most one row
        /// per id.
        /// </summary>
        private static void SaveSettingsToDb(string settingsXml, int dbId)
        {
            using (DB dbContext = new DB(Paths.GetConnectionString()))
            {
                IQueryable<GlobalniNastaveni> conversionSettingsFromDb = dbContext.GlobalniNastaveni.Where(
                    c => c.IdGlobalniNastaveni == dbId);
                if (conversionSettingsFromDb.Count() == 0)
                {
                    GlobalniNastaveni newSettings = new GlobalniNastaveni();
                    newSettings.IdGlobalniNastaveni = dbId;
                    newSettings.Xml = settingsXml;

                    dbContext.GlobalniNastaveni.InsertOnSubmit(newSettings);
                }
                else
                {
                    dbContext.GlobalniNastaveni.Where(c => c.IdGlobalniNastaveni == dbId).FirstOrDefault().Xml = settingsXml;
                }

                dbContext.SubmitChanges();
            }
        }

        #region Gets global settings from the Global settings. General info.

        /// <summary>
        /// Each cached value uses null to mean "not loaded yet", so a setting that is missing or
        /// null in the database is fetched again on every call.
        /// </summary>
        private static string _defaultFolderEL = null;
        private static string _defaultFolderLE = null;
        private static string _defaultStorageEL = null;
        private static string _defaultBackupEL = null;
        private static string _defaultStorageLE = null;
        private static string _defaultBackupLE = null;
        private static string _czechpointUrl = null;
        private static string _czechpointCheckUrl = null;
        /// <summary>
        /// Returns the cached EL default folder, loading the whole global settings object on first
        /// use; each getter below follows the same pattern for its own field.
        /// </summary>
        public static string GetDefaultFolderEL()
        {
            if (_defaultFolderEL == null)
            {
                ConversionGlobalSettingsXml settings = LoadConversionGlobalSettings();
                _defaultFolderEL = settings != null ? settings.conversionELdefaultFolder : null;
            }

            return _defaultFolderEL;
        }

        public static string GetDefaultFolderLE()
        {
            if (_defaultFolderLE == null)
            {
                ConversionGlobalSettingsXml settings = LoadConversionGlobalSettings();
                _defaultFolderLE = settings != null ? settings.conversionLEdefaultFolder : null;
            }

            return _defaultFolderLE;
        }

        public static string GetDefaultStorageEL()
        {
            if (_defaultStorageEL == null)
            {
                ConversionGlobalSettingsXml settings = LoadConversionGlobalSettings();
                _defaultStorageEL = settings != null ? settings.conversionELstorageFolder : null;
            }

            return _defaultStorageEL;
        }

        public static string GetDefaultBackupEL()
        {
            if (_defaultBackupEL == null)
            {
                ConversionGlobalSettingsXml settings = LoadConversionGlobalSettings();
                _defaultBackupEL = settings != null ? settings.conversionELbackupFolder : null;
            }

            return _defaultBackupEL;
        }

        public static string GetDefaultStorageLE()
        {
            if (_defaultStorageLE == null)
            {
                ConversionGlobalSettingsXml settings = LoadConversionGlobalSettings();
                _defaultStorageLE = settings != null ? settings.conversionLEstorageFolder : null;
            }

            return _defaultStorageLE;
        }

        public static string GetDefaultBackupLE()
        {
            if (_defaultBackupLE == null)
            {
                ConversionGlobalSettingsXml settings = LoadConversionGlobalSettings();
                _defaultBackupLE = settings != null ? settings.conversionLEbackupFolder : null;
            }

            return _defaultBackupLE;
        }

        /// <summary>
        /// Clears only the six folder caches; the two URLs have their own reset methods, and
        /// ResetCachedSettings calls all three.
        /// </summary>
        private static void ResetDefaultFolders()
        {
            _defaultFolderEL = null;
            _defaultFolderLE = null;
            _defaultStorageEL = null;
            _defaultStorageLE = null;
            _defaultBackupEL = null;
            _defaultBackupLE = null;
        }

        /// <summary>
        /// Returns the service URL from the global settings, cached in the same way as the folder
        /// values.
        /// </summary>
        public static string GetCzechpointUrl()
        {
            if (_czechpointUrl == null)
            {
                ConversionGlobalSettingsXml settings = LoadConversionGlobalSettings();
                _czechpointUrl = settings != null ? settings.serviceUrl : null;
            }
            return _czechpointUrl;
        }

        private static void ResetCzechPointUrl()
        {
            _czechpointUrl = null;
        }

        /// <summary>
        /// Returns the check URL from the global settings, cached in the same way as the service
        /// URL.
        /// </summary>
        public static string GetCzechpointCheckUrl()
        {
            if (_czechpointCheckUrl == null)
            {
                ConversionGlobalSettingsXml settings = LoadConversionGlobalSettings();
                _czechpointCheckUrl = settings != null ? settings.checkUrl : null;
            }
            return _czechpointCheckUrl;
        }

        private static void ResetCzechpointCheckUrl()
        {
            _czechpointCheckUrl = null;
        }

        /// <summary>
        /// Forces every getter to reload on its next call; calling it after
        /// SaveConversionGlobalSettings makes the getters return the saved values.
        /// </summary>
        public static void ResetCachedSettings()
        {
            ResetCzechpointCheckUrl();
            ResetCzechPointUrl();
            ResetDefaultFolders();
        }

        #endregion

        #region Gets info about user

        /// <summary>
        /// Returns the user with this login, or null. The context is not disposed, so the returned
        /// entity stays attached to it rather than to the caller's context.
        /// </summary>
        public static Uzivatel GetUser(string login)
        {
            var cDB = new DB(Paths.GetConnectionString());
            var user = cDB.Uzivatel.Where(u => u.Login.Equals(login)).FirstOrDefault();
            return user;
        }

        /// <summary>
        /// A missing user gets both permissions false, so an unknown login can run neither
        /// conversion type.
        /// </summary>
        public static void GetUserPermissions(string login, out bool elPermission, out bool lePermission)
        {
            using (var cDB = new DB(Paths.GetConnectionString()))
            {
                Uzivatel user = cDB.Uzivatel.Where(u => u.Login.Equals(login)).FirstOrDefault();
                elPermission = user != null ? user.ELKonverze : false;
                lePermission = user != null ? user.LEKonverze : false;
            }
        }

        #endregion

        #region USER SYNCHRONISATION

        /// <summary>
        /// Deletes the user and any commercial or qualified certificate that no other user still
        /// references by the same thumbprint and location. First throws InvalidOperationException
        /// when the login does not exist.
        /// </summary>
        public static void DeleteUser(string deletedUserLogin)
        {
            using (var cDB = new DB(Paths.GetConnectionString()))
            {
                var user = cDB.Uzivatel.First(u => u.Login.Equals(deletedUserLogin));

                if (user.KomercniCertifikat != null)
                {
                    string userThumbprint = user.KomercniCertifikat.Otisk;
                    string userPath = user.KomercniCertifikat.Umisteni;
                    // Certificate rows can be shared between users, so a row is removed only when
                    // no other user points to the same thumbprint and location.
                    if (cDB.Uzivatel.Where(u => u.Login != deletedUserLogin && u.KomercniCertifikat.Otisk.Equals(userThumbprint) && (u.KomercniCertifikat.Umisteni == userPath)).Count() == 0)
                    {
                        cDB.KomercniCertifikat.DeleteOnSubmit(cDB.KomercniCertifikat.First(c => c.Otisk.Equals(userThumbprint) && (c.Umisteni == userPath)));
                    }
                }

                if (user.KvalifikovanyCertifikat != null)
                {
                    string userThumbprint = user.KvalifikovanyCertifikat.Otisk;
                    string userPath = user.KvalifikovanyCertifikat.Umisteni;
                    if (cDB.Uzivatel.Where(u => u.Login != deletedUserLogin && u.KvalifikovanyCertifikat.Otisk.Equals(userThumbprint) && (u.KvalifikovanyCertifikat.Umisteni == userPath)).Count() == 0)
                    {
                        cDB.KvalifikovanyCertifikat.DeleteOnSubmit(cDB.KvalifikovanyCertifikat.First(c => c.Otisk.Equals(userThumbprint) && (c.Umisteni == userPath)));
                    }
                }

                // All deletions are queued and sent in one SubmitChanges, so the certificate rows
                // and the user are removed together.
                cDB.Uzivatel.DeleteOnSubmit(user);
                cDB.SubmitChanges();
            }
        }

        /// <summary>
        /// Adds the user when missing, updates it when the name or a supplied permission differs,
        /// and returns true without writing when nothing changed. A null permission means keep the
        /// stored value. For example, elPermission null and lePermission false on a user with the
        /// same name and LEKonverze true leads UpdateUser to change only LEKonverze.
        /// </summary>
        public static bool SynchroniseUser(string login, string fullName, bool? elPermission, bool? lePermission)
        {
            Uzivatel userInDb = GetUser(login);

            if (userInDb == null)
                return AddUser(login, fullName, elPermission, lePermission);

            if (userInDb.Jmeno == fullName &&
                (elPermission.HasValue ? (userInDb.ELKonverze == elPermission) : true) &&
                (lePermission.HasValue ? (userInDb.LEKonverze == lePermission) : true))
                return true;

            return UpdateUser(login, fullName, elPermission, lePermission);
        }

        /// <summary>
        /// Creates a user from CreateDefaultUser with the given login and name and Role 2. A null
        /// permission defaults to true here, unlike UpdateUser where it keeps the old value. A
        /// failed submit returns false.
        /// </summary>
        private static bool AddUser(string login, string fullName, bool? elPermission, bool? lePermission)
        {
            using (var cDB = new DB(Paths.GetConnectionString()))
            {
                Uzivatel user = CreateDefaultUser();

                user.Login = login;
                user.Jmeno = fullName;
                user.Role = 2;
                user.ELKonverze = elPermission.HasValue ? elPermission.Value : true;
                user.LEKonverze = lePermission.HasValue ? lePermission.Value : true;

                cDB.Uzivatel.InsertOnSubmit(user);
                try
                {
                    cDB.SubmitChanges();
                }
                catch (Exception e)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Reloads the user in its own context, then changes the name and only the permissions that
        /// were supplied; a failed submit returns false. First throws when the login has
        /// disappeared since SynchroniseUser looked it up.
        /// </summary>
        private static bool UpdateUser(string login, string fullName, bool? elPermission, bool? lePermission)
        {
            using (var cDB = new DB(Paths.GetConnectionString()))
            {
                Uzivatel userInDb = cDB.Uzivatel.First(u => u.Login.Equals(login));

                userInDb.Jmeno = fullName;
                if (elPermission.HasValue) userInDb.ELKonverze = elPermission.Value;
                if (lePermission.HasValue) userInDb.LEKonverze = lePermission.Value;

                try
                {
                    cDB.SubmitChanges();
                }
                catch
                {
                    return false;
                }
            }

            return true;
        }

        #endregion

        #region SAVE USER SETTINGS

        /// <summary>
        /// Stores the login and password on the user row exactly as passed. An unknown login leaves
        /// user null, so the assignment throws NullReferenceException.
        /// </summary>
        public static void SaveCzechpointSettings(string login, string czechpointLogin, string password)
        {
            var cDB = new DB(Paths.GetConnectionString());
            var user = cDB.Uzivatel.Where(u => u.Login.Equals(login)).FirstOrDefault();
            user.CzechpointHeslo = password;
            user.CzechpointLogin = czechpointLogin;
            cDB.SubmitChanges();
        }

        /// <summary>
        /// Links the user to the commercial certificate identified by thumbprint and path, and
        /// writes nothing when the user already has exactly that certificate. Otherwise the old
        /// certificate row is deleted if no other user refers to it. The user is then linked to an
        /// existing row with the same thumbprint and path, or to a newly created one. Every change
        /// is sent by the final SubmitChanges.
        /// </summary>
        public static void AddCommercialCertificate(string login, string thumbprint, string path, string password)
        {
            using (var cDB = new DB(Paths.GetConnectionString()))
            {
                // Each of these lookups queries the user again, and First throws
                // InvalidOperationException when the login does not exist.
                if (cDB.Uzivatel.Where(u => u.Login.Equals(login)).First().KomercniCertifikat != null)
                {
                    string userThumbprint = cDB.Uzivatel.Where(u => u.Login.Equals(login)).First().KomercniCertifikat.Otisk;
                    string userPath = cDB.Uzivatel.Where(u => u.Login.Equals(login)).First().KomercniCertifikat.Umisteni;
                    if ((userThumbprint == thumbprint) && (userPath == path))
                        return;

                    if(cDB.Uzivatel.Where(u => u.Login.Equals(login)).First().KomercniCertifikat != null)
                    { //existuje jiný certifikát uživatele
                        if (cDB.Uzivatel.Where(u => u.Login != login && u.KomercniCertifikat.Otisk.Equals(userThumbprint) && (u.KomercniCertifikat.Umisteni == userPath)).Count() == 0)
                        { //žádný jiný uživatel v db neodkazuje na používaný certifikát, smaže se
                            cDB.KomercniCertifikat.DeleteOnSubmit(cDB.KomercniCertifikat.First(c => c.Otisk.Equals(userThumbprint) && (c.Umisteni == userPath)));
                        }
                    }
                }

                if (cDB.KomercniCertifikat.Where(c => c.Otisk.Equals(thumbprint) && (c.Umisteni == path)).Count() == 0)
                { //pokud je vybrán certifikát, kterýještě neexistuje, je vytvořen a nastaven
                    KomercniCertifikat newCert = CreateAddedCommercialCertificate(thumbprint, path, password);
                    cDB.KomercniCertifikat.InsertOnSubmit(newCert);
                    cDB.Uzivatel.Where(u => u.Login.Equals(login)).First().KomercniCertifikat = newCert;
                }
                else
                { //pokud certifikát již existuje, je uživateli nastaven
                    cDB.Uzivatel.Where(u => u.Login.Equals(login)).First().KomercniCertifikat = cDB.KomercniCertifikat.Where(c => c.Otisk.Equals(thumbprint) && (c.Umisteni == path)).First();
                }

                cDB.SubmitChanges();
            }
        }

        /// <summary>
        /// Same steps as AddCommercialCertificate, applied to the qualified certificate, with the
        /// user loaded once and reused.
        /// </summary>
        public static void AddQualifiedCertificate(string login, string thumbprint, string path, string password)
        {
            using (var cDB = new DB(Paths.GetConnectionString()))
            {
                var user = cDB.Uzivatel.Where(u => u.Login.Equals(login)).First();
                if (user.KvalifikovanyCertifikat != null)
                {
                    string userThumbprint = user.KvalifikovanyCertifikat.Otisk;
                    string userPath = user.KvalifikovanyCertifikat.Umisteni;

                    if ((userThumbprint == thumbprint) && (userPath == path))
                        return;

                    if (user.KvalifikovanyCertifikat != null)
                    { //existuje jiný certifikát uživatele
                        if (cDB.Uzivatel.Where(u => u.Login != login && u.KvalifikovanyCertifikat.Otisk.Equals(userThumbprint) && (u.KvalifikovanyCertifikat.Umisteni == userPath)).Count() == 0)
                        { //žádný jiný uživatel v db neodkazuje na používaný certifikát, smaže se
                            cDB.KvalifikovanyCertifikat.DeleteOnSubmit(cDB.KvalifikovanyCertifikat.Where(c => c.Otisk.Equals(userThumbprint) && (c.Umisteni == userPath)).First());
                        }
                    }
                }
                if (cDB.KvalifikovanyCertifikat.Where(c => c.Otisk.Equals(thumbprint) && (c.Umisteni == path)).Count() == 0)
                { //pokud je vybrán certifikát, kterýještě neexistuje, je vytvořen a nastaven
                    KvalifikovanyCertifikat newCert = CreateAddedQualifiedCertificate(thumbprint, path, password);
                    cDB.KvalifikovanyCertifikat.InsertOnSubmit(newCert);
                    user.KvalifikovanyCertifikat = newCert;
                }
                else
                { //pokud certifikát již existuje, je uživateli nastaven
                    user.KvalifikovanyCertifikat = cDB.KvalifikovanyCertifikat.Where(c => c.Otisk.Equals(thumbprint) && (c.Umisteni == path)).First();
                }

                cDB.SubmitChanges();
            }
        }

        /// <summary>
        /// A null path selects a certificate from the certificate store, whose record keeps only
        /// the thumbprint; otherwise the file location and its password are stored as well.
        /// </summary>
        private static KomercniCertifikat CreateAddedCommercialCertificate(string thumbprint, string path, string password)
        {
            if (path == null)
                return CreateAddedCommercialCertificateFromStore(thumbprint);
            return CreateAddedCommercialCertificateFromFile(thumbprint, path, password);
        }

        private static KomercniCertifikat CreateAddedCommercialCertificateFromStore(string thumbprint)
        {
            KomercniCertifikat certificate = new KomercniCertifikat();
            // New certificate rows always start with IdStavCertifikatu 1.
            certificate.IdStavCertifikatu = 1;
            certificate.Umisteni = null;
            certificate.Heslo = null;
            certificate.Otisk = thumbprint;
            return certificate;
        }

        private static KomercniCertifikat CreateAddedCommercialCertificateFromFile(string thumbprint, string path, string password)
        {
            KomercniCertifikat certificate = new KomercniCertifikat();
            certificate.IdStavCertifikatu = 1;
            certificate.Umisteni = path;
            certificate.Heslo = password;
            certificate.Otisk = thumbprint;
            return certificate;
        }

        /// <summary>
        /// Chooses the store or file variant by path, in the same way as
        /// CreateAddedCommercialCertificate.
        /// </summary>
        private static KvalifikovanyCertifikat CreateAddedQualifiedCertificate(string thumbprint, string path, string password)
        {
            if (path == null)
                return CreateAddedQualifiedCertificateFromStore(thumbprint);
            return CreateAddedQualifiedCertificateFromFile(thumbprint, path, password);
        }

        /// <summary>
        /// Builds a record with only the thumbprint and with null location and password, as for
        /// commercial store certificates.
        /// </summary>
        private static KvalifikovanyCertifikat CreateAddedQualifiedCertificateFromStore(string thumbprint)
        {
            X509Certificate2 certificate = CertUtils.GetX509CertificateFromStore(thumbprint);

            KvalifikovanyCertifikat cc = new KvalifikovanyCertifikat();
            cc.IdStavCertifikatu = 1;
            cc.Umisteni = null;
            cc.Heslo = null;
            cc.Otisk = thumbprint;
            return cc;
        }

        private static KvalifikovanyCertifikat CreateAddedQualifiedCertificateFromFile(string thumbprint, string path, string password)
        {
            KvalifikovanyCertifikat certificate = new KvalifikovanyCertifikat();
            certificate.IdStavCertifikatu = 1;
            certificate.Umisteni = path;
            certificate.Heslo = password;
            certificate.Otisk = thumbprint;
            return certificate;
        }
        #endregion

        #region Applicant

        /// <summary>
        /// Returns applicants sorted by name with repeated names dropped; the list is materialised
        /// before the context is disposed.
        /// </summary>
        public static List<Zadatel> GetApplicants()
        {
            using (var cDB = new DB(Paths.GetConnectionString()))
            {
                List<Zadatel> applicants =
                    (from z in cDB.Zadatel
                        orderby z.Zadatel1
                        select z).ToList();
                return DistinctByName(applicants);
            }
        }

        /// <summary>
        /// Keeps the first entry of each name in input order and compares names ordinally, so names
        /// that differ only in case both stay: input A, A, a gives A, a.
        /// </summary>
        private static List<Zadatel> DistinctByName(List<Zadatel> zadatele)
        {
            var seen = new HashSet<string>(StringComparer.Ordinal);
            var distinct = new List<Zadatel>();

            foreach (var z in zadatele)
            {
                if (seen.Contains(z.Zadatel1))
                    continue;
                seen.Add(z.Zadatel1);
                distinct.Add(z);
            }

            return distinct;
        }

        /// <summary>
        /// Returns true when the name already exists or was inserted, and false only when the
        /// submit fails. When reading, GetApplicants also drops repeated names.
        /// </summary>
        public static bool InsertApplicant(string Zadatel)
        {
            using (var cDB = new DB(Paths.GetConnectionString()))
            {
                if (cDB.Zadatel.Any(z => z.Zadatel1 == Zadatel)) return true;
                Zadatel applicant = new Zadatel();
                applicant.Zadatel1 = Zadatel;
                cDB.Zadatel.InsertOnSubmit(applicant);
                try
                {
                    cDB.SubmitChanges();
                    return true;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }
        }

        #endregion

        /// <summary>
        /// Vraci naposled pouzite OU. Pokud tabulka Konverze je prazdá vraci prázdný retezec.
        /// </summary>
        public static string GetLastUsedOU()
        {
            // Ordering is by IdKonverze, not by DatumKonverze, so the most recently inserted row
            // wins.
            using (var cDB = new DB(Paths.GetConnectionString()))
            {
                // Ziskej OU posledni konverze s OU != ''
                var ou =
                    (from k in cDB.Konverze1
                     where k.OrganizacniJednotka != ""
                     orderby k.IdKonverze descending
                     select k.OrganizacniJednotka).FirstOrDefault();

                // FirstOrDefault gives null when no row qualifies, which also happens when every
                // conversion has an empty OU.
                if( ou != null ) return ou; else return "";
            }
        }

        /// <summary>
        /// Returns the highest PoradoveCislo plus one across all conversion types. With 40 and 41
        /// stored it returns 42; with an empty table FirstOrDefault yields 0, so it returns 1.
        /// </summary>
        public static int GetNextIdFromDb()
        {
            using (DB cDB = new DB(Paths.GetConnectionString()))
            {
                //Finds last id
                int lastId =
                    (from k in cDB.Konverze1
                     orderby k.PoradoveCislo descending
                     select k.PoradoveCislo).FirstOrDefault();

                return lastId + 1;
            }
        }

        /// <summary>
        /// Creates new object of User class.
        /// </summary>
        public static Uzivatel CreateDefaultUser()
        {
            // AddUser starts from this object and overwrites Login, Jmeno, Role and both
            // permissions; the other fields keep the values set here.
            Uzivatel defaultUser = new Uzivatel();
            defaultUser.Jmeno = "Výchozí uživatel";
            defaultUser.Login = "admin";
            defaultUser.Role = 1;
            defaultUser.Heslo = null;
            defaultUser.CzechpointLogin = "";
            defaultUser.CzechpointHeslo = "";
            defaultUser.KomercniCertifikat = null;
            defaultUser.KvalifikovanyCertifikat = null;
            defaultUser.AutoLogin = false;

            return defaultUser;
        }
        #endregion
    }
}
