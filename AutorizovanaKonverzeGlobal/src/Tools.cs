using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

/* Třída nástroje, které jsou nezávislé
 * Třídy se statickými metodami, které popisují vlastnosti známého objektu
 * NIKDY v této třídě nekontrolovat konfiurační soubor, certifikáty nebo db. Tato elementární třída pracuje pouze s udanými argumenty.
 */
namespace AutorizovanaKonverze.Global
{
    /// <summary>
    /// Static helpers that work only on their arguments.
    /// </summary>
    public static class Tools
    {
        /// <summary>
        /// Získá jméno (CN), pro které byl certifikát vydán
        /// </summary>
        /// <param name="subject">Subjekt certifikátu</param>
        /// <returns>Jméno držitele</returns>
        public static string GetIssuedFor(X500DistinguishedName subject)
        {
            return GetCommonName(subject);
        }

        /// <summary>
        /// Získá jméno (CN) vydavatele certifikátu
        /// </summary>
        /// <param name="issuer">Vydavatel certifikátu</param>
        /// <returns>Jméno vydavatele</returns>
        public static string GetIssuerName(X500DistinguishedName issuer)
        {
            return GetCommonName(issuer);
        }

        /// <summary>
        /// Takes the first "CN=" line of the decoded name, e.g. "CN=Jan Novak\r\nO=Firma" gives
        /// "Jan Novak"; a name with no CN throws from Substring.
        /// </summary>
        private static string GetCommonName(X500DistinguishedName name)
        {
            string decoded = name.Decode(X500DistinguishedNameFlags.UseNewLines);
            int start = decoded.IndexOf("CN=");
            string rest = decoded.Substring(start);
            int end = rest.IndexOf("\r\n");
            if (end < 0)
                end = rest.Length;
            // end counts from the start of "CN=", so 3 is taken off for the prefix skipped.
            return decoded.Substring(start + 3, end - 3);
        }

        /// <summary>
        /// Nahradí poslední výskyt hledaného řetězce
        /// </summary>
        public static string ReplaceLastOccurrence(this string source, string find, string replace)
        {
            // If find does not occur, index is -1 and Remove throws.
            int index = source.LastIndexOf(find);
            return source.Remove(index, find.Length).Insert(index, replace);
        }

        /// <summary>
        /// Přidá nebo odebere položky konverze v kontextové nabídce PDF souborů
        /// </summary>
        /// <param name="set">True - přidat, False - odebrat</param>
        /// <returns>True - pokud se operace podařila</returns>
        public static bool IntegrateToSystem(bool set)
        {
            return SetOrRemoveContextMenuToRegistry(set);
        }

        /// <summary>
        /// Shell entries go on ".pdf" first; if that fails nothing else is touched.
        /// </summary>
        private static bool SetOrRemoveContextMenuToRegistry(bool setOrRemove)
        {
            bool result = setOrRemove
                ? SetShellKeyToRegistry(".pdf")
                : RemoveShellKeyFromRegistry(".pdf");
            if (!result)
                return false;

            // A missing ".pdf" key after a successful step is still reported as success.
            RegistryKey pdfKey = Registry.ClassesRoot.OpenSubKey(".pdf");
            if (pdfKey == null)
                return true;

            object defaultValue = pdfKey.GetValue(null);
            if (defaultValue != null)
            {
                string baseType = defaultValue.ToString();
                // Every class key whose name starts with the ProgID from ".pdf", e.g. a ProgID and
                // its versioned variants, gets the same change; failures there are ignored.
                List<string> typeKeys = Registry.ClassesRoot.GetSubKeyNames()
                    .Where(k => k.StartsWith(baseType))
                    .ToList();
                foreach (string typeKey in typeKeys)
                {
                    if (setOrRemove)
                        SetShellKeyToRegistry(typeKey);
                    else
                        RemoveShellKeyFromRegistry(typeKey);
                }
            }
            return true;
        }

        private static bool SetShellKeyToRegistry(string fileTypeKey)
        {
            string elKeyName = "EL konverze";
            string elCaption = "EL konverze";
            string leKeyName = "LE konverze";
            string leCaption = "LE konverze";
            // The command passes the clicked file as %1 and the direction "EL" or "LE" as a second
            // argument; both are quoted so paths with spaces survive.
            string elCommand = string.Format("\"{0}\" \"%1\" \"EL\"", Application.ExecutablePath);
            string leCommand = string.Format("\"{0}\" \"%1\" \"LE\"", Application.ExecutablePath);

            RegistryKey key = null;
            try
            {
                // The file type key is created when missing, but only its shell subkey is used
                // afterwards.
                key = Registry.ClassesRoot.OpenSubKey(fileTypeKey, true);
                if (key == null)
                {
                    key = Registry.ClassesRoot.CreateSubKey(fileTypeKey);
                    if (key == null)
                        return false;
                }

                // This reassignment drops the reference to the file type key without closing it;
                // only the shell key is closed in finally.
                key = Registry.ClassesRoot.OpenSubKey(fileTypeKey + "\\shell", true);
                if (key == null)
                {
                    key = Registry.ClassesRoot.CreateSubKey(fileTypeKey + "\\shell");
                    if (key == null)
                        return false;
                }

                RegistryKey elCommandKey = key.CreateSubKey(elKeyName + "\\command");
                RegistryKey leCommandKey = key.CreateSubKey(leKeyName + "\\command");

                // Each command is written before its caption, so a failure leaves the entry
                // without a caption rather than a caption without a command.
                if (elCommandKey == null)
                    return false;
                elCommandKey.SetValue("", elCommand);
                elCommandKey.Close();
                RegistryKey elKey = key.OpenSubKey(elKeyName, true);
                if (elKey != null)
                {
                    elKey.SetValue("", elCaption);
                    elKey.Close();
                }

                if (leCommandKey == null)
                    return false;
                leCommandKey.SetValue("", leCommand);
                leCommandKey.Close();
                RegistryKey leKey = key.OpenSubKey(leKeyName, true);
                if (leKey != null)
                {
                    leKey.SetValue("", leCaption);
                    leKey.Close();
                }
            }
            catch
            {
                return false;
            }
            finally
            {
                if (key != null)
                    key.Close();
            }
            return true;
        }

        private static bool RemoveShellKeyFromRegistry(string fileTypeKey)
        {
            string elKeyName = "EL konverze";
            string leKeyName = "LE konverze";

            RegistryKey key = null;
            try
            {
                key = Registry.ClassesRoot.OpenSubKey(fileTypeKey, true);
                // A missing key or shell key means there is nothing to remove, which counts as
                // success.
                if (key == null)
                    return true;

                key = Registry.ClassesRoot.OpenSubKey(fileTypeKey + "\\shell", true);
                if (key == null)
                    return true;

                // Each entry is deleted only if present, because DeleteSubKeyTree throws on a
                // missing key.
                if (key.OpenSubKey(elKeyName, true) != null)
                    key.DeleteSubKeyTree(elKeyName);
                if (key.OpenSubKey(leKeyName, true) != null)
                    key.DeleteSubKeyTree(leKeyName);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (key != null)
                    key.Close();
            }
            return true;
        }
    }

    /// <summary>
    /// Certificate details for display and storage; state holds one of the CertStates codes.
    /// </summary>
    public class CertificateInfo
    {
        public string type { get; set; }
        public string issuedFor { get; set; }
        public string authority { get; set; }
        public DateTime validFrom { get; set; }
        public DateTime validTo { get; set; }
        public string state { get; set; }
        public string thumbprint { get; set; }
        public string path { get; set; }
        public string password { get; set; }
        public string userLogin { get; set; }
    }
}
