namespace AutorizovanaKonverze.Global
{
    /// <summary>
    /// Certificate details of one signature found in a verified file.
    /// </summary>
    public class SignatureInfoForAK
    {
        public string IssuerCommonName;//Issuer jméno certifikáta na konci podpisu
        public string IssuerOrganisation;//Issuer jméno organizace certifikáta na konci podpisu
        public string SerialNumber;//Unikátní číselný kód certifikáta
    }
}
