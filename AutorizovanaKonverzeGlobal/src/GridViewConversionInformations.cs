using System;

namespace AutorizovanaKonverze.Global
{
    /// <summary>
    /// One row of the conversion overview grid; the property names are the column bindings.
    /// </summary>
    public class GridViewConversionInformations
    {
        public int idKonverze { get; set; }
        public int poradoveCislo { get; set; }
        public string organizacniJednotka { get; set; }
        public DateTime datumKonverze { get; set; }
        public string vstupniDokument { get; set; }
        public DateTime? datumSepsani { get; set; }
        public string uzivatel { get; set; }
        public string poznamka { get; set; }
        public bool otevreno { get; set; }
    }
}
