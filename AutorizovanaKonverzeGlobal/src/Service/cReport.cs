namespace AutorizovanaKonverze.Global.Service
{
    /*
    * Vlastnosti třídy cReport (slouží k oboustrannému sdělování informací a k vrácení výsledku)
    * > isOk: True když je úspěšně provedena konverze; false v opačném případě
    * > ErrorMessage: popis chyby
    * > GUID: Obsahuje platný GUID pokud probíhá konverze v asynchronním režimu
    * > XML: Detail o vrácení výsledku
    */
    public class cReport
    {
        /// <summary>
        /// IsOk is false by default, so a report reads as failed until it is explicitly marked
        /// successful.
        /// </summary>
        public bool IsOk { get; set; }
        public string ErrorMessage { get; set; }
        public string GUID { get; set; }
        public string XML { get; set; }
    }
}
