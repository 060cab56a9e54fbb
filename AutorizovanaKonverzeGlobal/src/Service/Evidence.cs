using AutorizovanaKonverze.Global.Utils;
using System;
using System.Xml.Serialization;

namespace AutorizovanaKonverze.Global.Service
{
    /// <summary>
    /// Struktura pro serializaci dat do formátu XML, obsahuje položky pro agendu.
    /// </summary>
    [Serializable]
    [XmlRoot("Evidence")]
    public sealed class Evidence
    {
        /// <summary>
        /// Typ konverze.
        /// </summary>
        public string Typ_konverze;
        /// <summary>
        /// Pořadové číslo konverze.
        /// </summary>
        public string Poradove_cislo;
        /// <summary>
        /// Datum a čas provedení konverze.
        /// </summary>
        public DateTime Datum_provedeni_konverze;
        /// <summary>
        /// Oznaření vstupu konverze.
        /// </summary>
        public string Oznaceni_vstupu;
        /// <summary>
        /// Datum a čas sepsání.
        /// </summary>
        public Nullable<DateTime> Datum_sepsani;
        /// <summary>
        /// Správní poplatek.
        /// </summary>
        public string Spravni_poplatek;
        /// <summary>
        /// Osvobození.
        /// </summary>
        public string Osvobozeno;
        /// <summary>
        /// Důvod.
        /// </summary>
        public string Duvod;
        /// <summary>
        /// Číslo dokladu.
        /// </summary>
        public string Cislo_dokladu;
    }
}
