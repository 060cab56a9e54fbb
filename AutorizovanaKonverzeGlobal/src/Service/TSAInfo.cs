namespace AutorizovanaKonverze.Global.Service
{
    /// <summary>
    /// Struktura pro serializaci dat do formátu XML, obsahuje položky pro TSA a služby pro poskytování časových razítek.
    /// </summary>
    public sealed class TSAInfo
    {
        /// <summary>
        /// Sériové číslo TSA.
        /// </summary>
        public string TSA_seriove_cislo;
        /// <summary>
        /// Vystavitel TSA.
        /// </summary>
        public string TSA_vystavitel;
        /// <summary>
        /// Datum a čas TSA.
        /// </summary>
        public string TSA_datum_a_cas;
        /// <summary>
        /// Sériové číslo TSA certifikátu.
        /// </summary>
        public string CERT_seriove_cislo;
        /// <summary>
        /// Vystavitel TSA certifikátu.
        /// </summary>
        public string CERT_vystavitel;
    }
}
