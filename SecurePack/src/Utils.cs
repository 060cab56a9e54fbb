/*
 * Shared helpers for the desktop window and for the command-line signing mode. Paths builds
 * per-user folders under local application data, picked by the logged-in login or a "Default"
 * folder when no user is loaded, plus machine-wide folders under common application data; most
 * getters create their folder on read. ConsoleApplication parses "-s" plus flag/value pairs into
 * SigningSettings, expands a file pattern into paths, logs in by constructing a MainForm, picks a
 * certificate, signs every file through MultipleSigning and returns a numeric exit code. Each
 * per-file result is appended to a ConsoleLog, which rewrites a timestamped log file.
 * TElX509CertificateX exposes certificate fields as display values.
 */
using DBLibrary;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using Microsoft.Win32;
using SecurePackLibrary;
using SecurePackLibrary.Signing;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Services;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using static SecurePack.Utils;

namespace SecurePack
{
    /// <summary>
    /// Carries an outcome flag and a message that cannot change after construction.
    /// </summary>
    public class ActionEventArgs : EventArgs
    {
        private bool _result;
        private string _msg;

        public ActionEventArgs(bool result, string msg)
        {
            this._result = result;
            this._msg = msg;
        }

        public bool Result
        {
            get
            {
                return _result;
            }
        }

        public string Msg
        {
            get
            {
                return _msg;
            }
        }
    }

    /// <summary>
    /// Most directory getters create their folder when it is missing, so merely reading one of
    /// these properties can write to the file system.
    /// </summary>
    public static class Paths
    {
        #region User config

        public static string UserConfigFileName { get { return "config_user.dat"; } }
        public static string UserConfigDir
        {
            get
            {
                string path = string.Empty;

                // pokud se vykresluje nekdo z jinych aplikaci, nejsou zname hodnoty z nastaveni, protoze nebylo nactene, tak se pouzije default
                if (SMainForm._Instance == null || SMainForm._Instance._LoggedUser == null)
                {
                    path = System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MeldeVik"), "Users"), "Default"), "Config");
                }
                else // v opacnem pripade se pouziji zname hodnoty
                {
                    string login = SMainForm._Instance._LoggedUser.Login;
                    path = System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MeldeVik"), "Users"), login), "Config");
                }

                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }

                return path;
            }
        }

        /// <summary>
        /// Built on UserConfigDir, so it follows the same choice between the logged-in user and
        /// "Default".
        /// </summary>
        public static string UserGUIConfigDir
        {
            get
            {
                string path = System.IO.Path.Combine(UserConfigDir, "GUIConfig");

                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }

                return path;
            }
        }

        /// <summary>
        /// Only the name is joined; the file itself is not checked or created.
        /// </summary>
        public static string UserConfigDirAndFileName { get { return System.IO.Path.Combine(UserConfigDir, UserConfigFileName); } }

        public static string UserConfigErrorLogFileName { get { return System.IO.Path.Combine(UserConfigDir, "Error.log"); } }
        /// <summary>
        /// Reading the property creates the user's Config directory through UserConfigDir; no file
        /// is written here.
        /// </summary>
        public static void CreateUserConfigErrorLogFile()
        {
            var a = UserConfigErrorLogFileName;
        }

        /// <summary>
        /// These three image paths share the user's Config directory and differ only in file name
        /// and extension.
        /// </summary>
        public static string SignBackgroundImageFilename { get { return System.IO.Path.Combine(UserConfigDir, "SignBackgroundImage.jp2"); } }
        public static string SignBackgroundImageFilename_orig { get { return System.IO.Path.Combine(UserConfigDir, "SignBackgroundImage.jpg"); } }
        public static string SignBackgroundImageFilename_Temp { get { return System.IO.Path.Combine(UserConfigDir, "SignBackgroundImage_Temp.jp2"); } }
        #endregion

        #region Global paths

        public static string GlobalConfigFileName { get { return "config_global.dat"; } }
        /// <summary>
        /// Machine-wide, so it is the same for every user and does not depend on a loaded
        /// SMainForm.
        /// </summary>
        public static string GlobalConfigDir 
        {
            get
            {
                string path = System.IO.Path.Combine(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "MeldeVik"), "Config");

                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }

                return path;
            }
        }
        public static string GlobalConfigDirAndFileName { get { return System.IO.Path.Combine(GlobalConfigDir, GlobalConfigFileName); } }

        public static string GlobalDatabaseDir
        {
            get
            {
                string path = System.IO.Path.Combine(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "MeldeVik"), "Database");

                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }

                return path;
            }
        }

        /// <summary>
        /// Only the database file name is joined; the Database folder is created by
        /// GlobalDatabaseDir.
        /// </summary>
        public static string GlobalDatabaseDirAndFileName { get { return System.IO.Path.Combine(GlobalDatabaseDir, "SecurePackDB.mdb"); } }

        /// <summary>
        /// Unlike the user folders, this reads SMainForm._Instance and its config with no null
        /// check, so it needs a loaded instance. A custom path is returned as is, without being
        /// created.
        /// </summary>
        public static string GlobalStorageDir
        {
            get
            {
                string path = string.Empty;

                if (SMainForm._Instance._ConfigUser.Config.UseCustomStoragePath == false)
                {
                    path = System.IO.Path.Combine(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "MeldeVik"), "Storage");

                    if (!System.IO.Directory.Exists(path))
                    {
                        System.IO.Directory.CreateDirectory(path);
                    }

                    return path;
                }
                return SMainForm._Instance._ConfigUser.Config.CustomStoragePath;
            }
        }

        /// <summary>
        /// Same user selection as UserConfigDir, ending in a CRL subfolder instead of Config.
        /// </summary>
        public static string CRLStorageDir
        {
            get
            {
                string path = string.Empty;

                // pokud se vykresluje nekdo z jinych aplikaci, nejsou zname hodnoty z nastaveni, protoze nebylo nactene, tak se pouzije default
                if (SMainForm._Instance == null || SMainForm._Instance._LoggedUser == null)
                {
                    path = System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MeldeVik"), "Users"), "Default"), "CRL");
                }
                else // v opacnem pripade se pouziji zname hodnoty
                {
                    string login = SMainForm._Instance._LoggedUser.Login;
                    path = System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MeldeVik"), "Users"), login), "CRL");
                }

                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }

                return path;
            }
        }

        #endregion
    }

    /// <summary>
    /// Nastavení při podepisování z příkazové řádky
    /// </summary>
    public class SigningSettings
    {
        /// <summary>
        /// Filled by GetSettings from command-line flags; a field whose flag is absent stays null,
        /// except LogPath, which starts empty, and CreateSigningBookRecord, which starts false.
        /// </summary>
        public string UserName;
        public string Password;
        //Cesta k souboru na podepsání
        public string Path;
        public string LogPath = String.Empty;
        public string CertPath;
        public string CertPassword;
        public string CertThumbprint;
        public bool CreateSigningBookRecord;
    }

    /// <summary>
    /// Settings and log are kept in static fields because the FileSigned handler needs the log
    /// without a reference to the run.
    /// </summary>
    public static class ConsoleApplication
    {
        private static SigningSettings settings;
        private static ConsoleLog consoleLog;
        // SecurePackConsole -s -u jmeno -p heslo -f cesta_k_souboru
        public static int Run(string[] args)
        {
            // args[0] is skipped, the mode switch must be at index 1, and flag/value pairs start
            // at index 2; any other mode returns 1.
            if (args[1] != "-s") return 1;
            settings = GetSettings(args, out bool error);
            if (!error)
            {
                return RunSigning(settings);
            }
            return 1;
        }

        private static SigningSettings GetSettings(string[] args, out bool error)
        {
            SigningSettings res = new SigningSettings();
            error = false;
            // With the switch at index 1 and pairs after it, the length must be even: program, -s,
            // -u, name, -p, password gives 6. An odd count makes Run return 1.
            if (args.Length % 2 != 0)
            {
                error = true;
                return res;
            }
            // Unknown flags are skipped together with their value, and a repeated flag keeps its
            // last value.
            for (int i = 2; i < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "-u":
                        res.UserName = args[i + 1];
                        break;
                    case "-p":
                        res.Password = args[i + 1];
                        break;
                    case "-f":
                        res.Path = args[i + 1];
                        break;
                    case "-l":
                        res.LogPath = args[i + 1];
                        break;
                    case "-cf":
                        res.CertPath = args[i + 1];
                        break;
                    case "-cp":
                        res.CertPassword = args[i + 1];
                        break;
                    case "-ct":
                        res.CertThumbprint = args[i + 1];
                        break;
                    // Only a positive integer turns the signing book record on; "0" or text that
                    // doesn't parse leaves it false.
                    case "-sb":
                        int o = 0;
                        if (int.TryParse(args[i + 1], out o))
                        {
                            res.CreateSigningBookRecord = o > 0;
                        }
                        break;
                }
            }

            return res;
        }

        /// <summary>
        /// Exit codes: 5 when the path is invalid or its folder is missing, 2 when no file matches
        /// or the log folder is missing, 3 when login fails, 4 when no certificate is obtained, and
        /// 0 once the signing run finishes, whatever each file's result.
        /// </summary>
        private static int RunSigning(SigningSettings settings)
        {
            List<string> paths = new List<string>();
            try
            {
                paths = GetFilePaths(settings.Path);
            }
            catch (ArgumentException ex)
            {
                return 5;
            }
            catch (DirectoryNotFoundException ex)
            {
                return 5;
            }
            

            if (paths.Count == 0)
            {
                return 2;
            }

            if (!string.IsNullOrEmpty(settings.LogPath) && !Directory.Exists(settings.LogPath))
            {
                return 2;
            }

            // The rest of the method reads config and the user from SMainForm._Instance, so it
            // runs only after this constructor reports no error.
            MainForms.MainForm mf = new MainForms.MainForm(settings.UserName, settings.Password, out bool error);
            if (error)
            {
                return 3;
            }
            SignatureConfig sigCfg = SMainForm._Instance._ConfigUser.Config.Signature;
            // Saving signed PDFs is forced on in the loaded config object for this run.
            sigCfg.PDFSignature.SaveSignedPDF = true;

            SBX509.TElX509Certificate cert = null;
            X509Certificate2 certOper = null;


            try
            {
                // With neither -cf nor -ct, the configured current certificate is taken from the
                // store by thumbprint; if both are given, the file wins over the thumbprint.
                if (string.IsNullOrEmpty(settings.CertPath) && string.IsNullOrEmpty(settings.CertThumbprint))
                {
                    cert = CertUtils.GetTElX509StoreCertificate(CertSource.Repository, sigCfg.SignerCertificate.CurrentCertThumbprint, null, null);
                    certOper = CertUtils.GetX509StoreCertificate(CertSource.Repository, sigCfg.SignerCertificate.CurrentCertThumbprint, null, null);
                }
                else if (!string.IsNullOrEmpty(settings.CertPath))
                {
                    cert = CertUtils.GetTElX509StoreCertificate(CertSource.File, null, settings.CertPath, settings.CertPassword);
                    certOper = CertUtils.GetX509StoreCertificate(CertSource.File, null, settings.CertPath, settings.CertPassword);
                }
                else if (!string.IsNullOrEmpty(settings.CertThumbprint))
                {
                    cert = CertUtils.GetTElX509StoreCertificate(CertSource.Repository, settings.CertThumbprint, null, null);
                    certOper = CertUtils.GetX509StoreCertificate(CertSource.Repository, settings.CertThumbprint, null, null);
                }
            }
            catch (Exception ex)
            {
                return 4;
            }

            // Both forms of the certificate are passed to MultipleSigning, so either one missing
            // ends the run with 4.
            if (cert == null || certOper == null)
            {
                return 4;
            }

            // Without -l, the log goes to the folder of the -f pattern.
            consoleLog = new ConsoleLog(string.IsNullOrEmpty(settings.LogPath) ? Path.GetDirectoryName(settings.Path) : settings.LogPath);
            var multipleSigning = new MultipleSigning(cert.SubjectName.CommonName, SMainForm._Instance._LoggedUser.UserGuid, SMainForm._Instance._LoggedUser.Login, "Invoked from console", ConfigUser.IsConvertorAvailable(SMainForm._Instance._ConfigUser.Config.Conversion) && SMainForm._Instance._ConfigUser.Config.ConvertToPdfByDefault, SMainForm._Instance._ConfigUser.Config.ConvertToPDFAByDefault, null, null, sigCfg.PDFSignature.EncryptSignedPDF, paths.ToArray(), null, cert, certOper, SMainForm._Instance._ConfigUser.Config.Misc.TimeConfig, sigCfg.XmlSignatureConfig, sigCfg.ZfoSignature, sigCfg.ISDOCSignatureConfig, sigCfg.OOXMLSignatureConfig, sigCfg.CommonSignatureConfig, sigCfg.FilePathsConfig, sigCfg.FileSignature, sigCfg.PDFSignature, sigCfg.Timestamp, SMainForm._Instance._ConfigUser.Config.Conversion, SMainForm._Instance._ConfigUser.Config.FileExtensions);
            // Subscribed before SignAndTimestamp so every file result reaches the log.
            multipleSigning.FileSigned += multipleSigning_FileSigned;
            multipleSigning.SignAndTimestamp();
            if (settings.CreateSigningBookRecord)
            {
                // Done after signing and only when -sb gave a positive value.
                DBOperations.InsertMultipleSigning(multipleSigning);
            }
            return 0;
        }

        /// <summary>
        /// Each result adds one line and rewrites the whole log. Because the file name carries a
        /// timestamp to the second, writes in the same second replace one file, while a later
        /// second starts a new file holding everything so far.
        /// </summary>
        private static void multipleSigning_FileSigned(object sender, MultipleSigningFileResultEventArgs e)
        {
            string fileName = Path.GetFileName(e.FilePath);
            if (e.SigningResult == SecurePackLibrary.Signing.FileToSignAndTimestamp.SigningResultEnum.Ok)
            {
                consoleLog.AddOk(fileName);
            }
            else
            {
                consoleLog.AddError(fileName, e.SigningResultMsg);
            }
            consoleLog.WriteLog();
        }

        /// <summary>
        /// Splits the -f value into a folder and a file-name pattern and matches the pattern
        /// against that folder's top-level files only; "C:\docs\*.pdf" gives folder C:\docs and
        /// pattern "*.pdf", and each match is joined back to C:\docs.
        /// </summary>
        private static List<string> GetFilePaths(string path)
        {
            List<string> paths = new List<string>();

            string dirpath = Path.GetDirectoryName(path);
            string fname = (Path.GetFileName(path));
            var allNames = Directory.GetFiles(dirpath).Select(f => Path.GetFileName(f)).ToArray();

            var names = FindFilesEmulator(fname, allNames);
            // The array from FindFilesEmulator is overwritten in place with full paths before
            // being copied into a list.
            for (int i = 0; i < names.Count(); i++)
            {
                names[i] = Path.Combine(dirpath, names[i]);
            }
            
            return names.ToList();
        }

        /// <summary>
        /// Emulation of Hydra's Directory.FindFiles method
        /// </summary>
        public static String[] FindFilesEmulator(string pattern, string[] names)
        {
            List<String> files = new List<string>();

            var regex = FindFilesPatternToRegex.Convert(pattern);
            foreach (var fname in names)
            {
                if (regex.IsMatch(fname)) files.Add(fname);
            }

            return files.ToArray();
        }
    }

    /// <summary>
    /// Collects all lines of one run in memory; once any error is added, IsError stays true for the
    /// rest of the run.
    /// </summary>
    public class ConsoleLog
    {
        private string LogContent;
        private bool IsError;

        
        /// <summary>
        /// A 12-digit local timestamp to the second, plus ".ok", or ".err" once any error has been
        /// added.
        /// </summary>
        private string LogFileName
        {
            get
            {
                string suffix = IsError ? "err" : "ok";
                return Path.Combine(LogPath, DateTime.Now.ToString("yyMMddHHmmss") + "." + suffix);
            }
        }

        private string LogPath = String.Empty;

        public ConsoleLog(string logPath)
        {
            LogPath = logPath;
        }

        public void AddOk(string filePath)
        {
            // Success lines use a fixed text after the file name.
            LogContent += filePath + ": Podepsáno.\n";
        }

        public void AddError(string filePath, string errorMessage)
        {
            // This flag renames every later write of the log to the ".err" suffix.
            IsError = true;
            LogContent += filePath + ": " + errorMessage + "\n";
        }

        public void WriteLog()
        {
            // WriteAllText replaces any file of the same name, which is how repeated writes within
            // one second end as a single file.
            File.WriteAllText(LogFileName, LogContent);
        }
    }

    /// <summary>
    /// Jen doplnek k obycejnemu certifikatu. Slouzi k tomu, aby se mohlo snaze pridat do OL zadany certifikat, misto toho ktery je ulozen v UserSettings
    /// </summary>

    public class TElX509CertificateX
    {
        /// <summary>
        /// Wraps a certificate for display; each property reads the wrapped certificate again on
        /// every access, so nothing is cached.
        /// </summary>
        private SBX509.TElX509Certificate m_TElX509Certificate;

        public TElX509CertificateX(SBX509.TElX509Certificate cert)
        {
            this.m_TElX509Certificate = cert;
        }

        public string _SerialNumber
        {
            get
            {
                // The serial number is formatted by the library helper as a hexadecimal string.
                return SecurePackLibrary.Cert.SerialNumToHexadecimalString(m_TElX509Certificate.SerialNumber);
            }
        }

        public string _Thumbprint
        {
            get
            {
                // A space goes before every even index and the leading one is trimmed, so "A1B2C3"
                // becomes "A1 B2 C3".
                string Thumb = SecurePackLibrary.Cert.GetCertThumbprint(m_TElX509Certificate);
                StringBuilder str = new StringBuilder();
                for (int i = 0; i < Thumb.Length; i++)
                {
                    if (i % 2 == 0) str.Append(" ");
                    str.Append(Thumb[i]);
                }
                return str.ToString().Trim();
            }
        }

        public string _Subject
        {
            get
            {
                // Subject and issuer values are the common name and organization fields, not full
                // distinguished names.
                return m_TElX509Certificate.SubjectName.CommonName;
            }
        }
        public string _Country
        {
            get
            {
                return m_TElX509Certificate.SubjectName.Country;
            }
        }
        public string _Organization
        {
            get
            {
                return m_TElX509Certificate.SubjectName.Organization;
            }
        }

        public DateTime _ValidFrom
        {
            get
            {
                return m_TElX509Certificate.ValidFrom;
            }
        }

        public DateTime _ValidTo
        {
            get
            {
                return m_TElX509Certificate.ValidTo;
            }
        }

        public string _Issuer
        {
            get
            {
                return m_TElX509Certificate.IssuerName.CommonName;
            }
        }

        public string _IssuerOrganization
        {
            get
            {
                return m_TElX509Certificate.IssuerName.Organization;
            }
        }

        public SBX509.TElX509Certificate _Certificate
        {
            get
            {
                // Returns the wrapped certificate itself, as passed to the constructor.
                return m_TElX509Certificate;
            }
        }
    }
}
