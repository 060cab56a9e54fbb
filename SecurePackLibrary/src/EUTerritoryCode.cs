namespace SecurePackLibrary
{
    /// <summary>
    /// Territories of the EU trusted lists. The names are the SchemeTerritory codes of the
    /// pointer list (Greece is EL), so they must not be renamed.
    /// </summary>
    public enum EUTerritoryCode
    {
        UNDEFINED = 0,
        AT, BE, BG, CY, CZ, DE, DK, EE, EL, ES,
        FI, FR, HR, HU, IE, IS, IT, LI, LT, LU,
        LV, MT, NL, NO, PL, PT, RO, SE, SI, SK
    }
}
