using AutorizovanaKonverze.Global.Service;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AutorizovanaKonverze.Global
{
    /// <summary>
    /// Record of one document in a conversion, filled in step by step and checked by IsValid before
    /// registration.
    /// </summary>
    public class cFileInfo
    {
        public string FileName { get; set; }
        public string FullPath;//Cesta k souboru
        public string registerGuid;
        public string registerNumber;
        public string GUID { get; set; }//Guid, pod kterým je registrován v databázi
        public int PagesCount;//Pocet stran v dokumentu
        public int SheetsCount;//Pocet listu v dokumentu
        public eFileState State;//Status prace s dokumentem
        public string ErrorMessage;//Chybová zpráva v případě neuspěšné konverze nebo špatného připojení k databázi
        public string sState { get; set; } //Status konverze textem
        public string Dolozka;//Doložka z engine
        public List<string> ProtectiveMarks;
        public string anotherProtectiveMarks;//Jiná doložka zadaná uživatelem
        public DateTime? SignitureDate;//Datum ověřovacího podpisu
        public DateTime ConversionDate;//Datum konverze
        public string InputLabel;//Označení vstupního dokumentu
        public string OU;//Název ou
        public string note;

        /// <summary>
        /// Validita informací - jestli je soubor připraven pro registraci
        /// </summary>
        /// <returns>True - pokud je soubor připraven pro registraci</returns>
        public bool IsValid()
        {
            // A document counts as ready only with at least one page, at least one sheet and a
            // non-empty input label.
            return (PagesCount > 0 && SheetsCount > 0 && !string.IsNullOrEmpty(InputLabel));
        }

        /// <summary>
        /// Získání seznamu označení dokumentu
        /// </summary>
        /// <returns>Seznam označení majících platnost v daném dokumentu oddělených čárkou</returns>
        public string GetMarks()
        {
            // With no marks at all the result is the fixed text "bez zjišťovacího prvku" rather
            // than an empty string.
            string result = String.Empty;
            if (ProtectiveMarks != null && ProtectiveMarks.Count > 0)
            {
                result = String.Join(", ", ProtectiveMarks.ToArray());
                // Every "Jiné" in the joined list gets the user's text appended, e.g. "A, Jiné"
                // with "X" becomes "A, Jiné - X"; with no user text it stays as is.
                if (result.Contains("Jiné") && anotherProtectiveMarks != null) result = result.Replace("Jiné", "Jiné - " + anotherProtectiveMarks);
            }
            else
            {
                result = "bez zjišťovacího prvku";
            }
            return result;
        }
    }
}
