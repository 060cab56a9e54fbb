using System;
using AutorizovanaKonverze.Global;
using AutorizovanaKonverze.Database;
using AutorizovanaKonverze.Global.Utils;

namespace AutorizovanaKonverze.GUI
{
    /// <summary>
    /// Keeps at most one open conversion dialog. Files opened while it is open join that dialog,
    /// provided the conversion type matches.
    /// </summary>
    public static class DialogManager
    {        
        /// <summary>
        /// Verifikace file je vyzadovana - pokud se zada, je nutne, aby uzivatel dodal referenci.
        /// Je pouzivano napr. v pripade konverze CP -> CD, kde je zarucena jednoznacnost dosazeni.
        /// U navratove konverze neni pouzita reference, kde je pro uzivatele zcela irelevantni soubor (resp. jeho reference) pro
        /// ktery se konvertuje.
        /// </summary>
        public static bool IsFileVerificationRequired = false;

        /// <summary>
        /// This is null whenever no dialog is open. The FormClosed handler resets it, which lets
        /// the next call create a new dialog.
        /// </summary>
        private static ConversionDialog conversionDialog = null;

        #region Events

        public static event EventHandler ConversionDialogClosed;        
        public static event ConversionDialog.FileVerificationEventHandler FileVerificationRequired;
        public static event EventHandler FileVerificationResultRequired;
        
        #endregion         

        #region Public methods

        /// <summary>
        /// Otevre ConversionDialog pro zadany typ konverze
        /// </summary>
        /// <param name="conversionType"></param>
        public static void ShowConversionDialog(Global.eConversionType conversionType)
        {
            // If a prerequisite is missing, an error has already been shown, so the method just
            // returns without opening anything.
            if (!CheckConversionDialogPrerequisities(conversionType))
                return;

            // This always creates a new dialog, even if one is already open, because it does not
            // check conversionDialog first.
            GetNewConverionDialog(conversionType, null);               
        }

        public static void ShowConversionDialog(eConversionType conversionType, string filePath)
        {
            if (!CheckConversionDialogPrerequisities(conversionType))
                return;

            // Adding to the open dialog is only allowed for the same conversion type. A different
            // type shows an error and the file is dropped.
            if (conversionDialog == null)
            {                
                GetNewConverionDialog(conversionType, filePath);   
            }
            else
            {
                if (conversionType == conversionDialog.ConversionType)
                    conversionDialog.AddFileToConversion(filePath);
                else
                    SystemDialogs.ShowError("Nelze kombinovat dva typy konverze");
            }
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, so the user sees only one
        /// error at a time. Only CPtoCI also needs the qualified certificate. The result is true
        /// only if every check passes.
        /// </summary>
        private static bool CheckConversionDialogPrerequisities(eConversionType conversionType)
        {
            bool checkOutcome = false;

            // The user record is read fresh on each call, so credential or certificate changes
            // take effect without a restart.
            var user = DatabaseOperation.GetUser(LoggedUser.GetLogin());            
            if (String.IsNullOrEmpty(user.CzechpointLogin))
            {
                SystemDialogs.ShowError("Přihlášený uživatel musí mít vyplněný login pro spojení s Czechpointem");
            }
            else if (String.IsNullOrEmpty(user.CzechpointHeslo))
            {
                SystemDialogs.ShowError("Přihlášený uživatel musí mít vyplněné heslo pro spojení s Czechpointem");
            }            
            else if (user.KomercniCertifikat == null || CertUtils.GetX509Certificate(user.KomercniCertifikat.Umisteni, user.KomercniCertifikat.Heslo, user.KomercniCertifikat.Otisk) == null)
            {
                SystemDialogs.ShowError("Přihlášený uživatel musí mít přiřazený komereční certifikát pro provádění konverzí");
            }
            else if (conversionType == eConversionType.CPtoCI && (user.KvalifikovanyCertifikat == null || CertUtils.GetX509Certificate(user.KvalifikovanyCertifikat.Umisteni, user.KvalifikovanyCertifikat.Heslo, user.KvalifikovanyCertifikat.Otisk) == null))
            {
                SystemDialogs.ShowError("Přihlášený uživatel musí mít přiřazený kvalifikovaný certifikát pro provádění konverzí");
            }
            else
                checkOutcome = true;


            return checkOutcome;
        }


        private static void GetNewConverionDialog(Global.eConversionType conversionType, string filePath)
        {
            if (filePath != null)
                conversionDialog = new ConversionDialog(conversionType, filePath);
            else
                conversionDialog = new ConversionDialog(conversionType);

            // The static flag is copied into the dialog when it is created. Changing it later has
            // no effect on a dialog that is already open.
            conversionDialog.IsFileVerificationRequired = IsFileVerificationRequired;

            conversionDialog.FormClosed += new System.Windows.Forms.FormClosedEventHandler(conversionDialog_FormClosed);
            conversionDialog.FileVerificationRequired += new ConversionDialog.FileVerificationEventHandler(conversionDialog_FileVerificationRequired);
            conversionDialog.FileVerificationResultRequired += new EventHandler(conversionDialog_FileVerificationResultRequired);

            // ShowDialog is modal and blocks until the dialog closes. By then FormClosed has
            // already reset conversionDialog.
            conversionDialog.ShowDialog();
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Forwards dialog events to the static subscribers. If nobody subscribes, the event is
        /// silently ignored.
        /// </summary>
        static void conversionDialog_FileVerificationRequired(Global.FileVerificationEventArgs args)
        {
            if (FileVerificationRequired != null)
            {
                FileVerificationRequired(args);
            }        
        }

        static void conversionDialog_FileVerificationResultRequired(object sender, EventArgs e)
        {
            if (FileVerificationResultRequired != null)
            {
                FileVerificationResultRequired(sender, e);
            }        
        }

        private static void conversionDialog_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            conversionDialog = null;
            if (ConversionDialogClosed != null)
            {
                // The event is raised with a null sender and null args, so handlers must not
                // dereference either one.
                ConversionDialogClosed(null, null);
            }
        }

        #endregion
    }
}
