using AutorizovanaKonverze.Global.Utils;
using System;
using System.Xml.Serialization;

namespace AutorizovanaKonverze.Global.Service
{
    /// <summary>
    /// Struktura pro serializaci dat do formátu XML, obsahuje položky pro ověřovací doložku.
    /// </summary>
    [Serializable]
    [XmlRoot("Dolozka")]
    public sealed class Dolozka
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
        /// Informace o ověřeném elektronickém podpisu.
        /// </summary>
        public string Overeni_el;
        /// <summary>
        /// Při listinné konverzi informace o ověřeném logovém elektornickém úředním razítku.
        /// </summary>
        public string Overeni_le;
        /// <summary>
        /// Ověřovací doložka.
        /// </summary>
        public string Overovaci_dolozka;
        /// <summary>
        /// Počet listů vzniklý na základě konverze.
        /// </summary>
        public string pocet_listu;
        /// <summary>
        /// Datum a čas, kdy byla ověřovací doložka podepsána.
        /// </summary>
        public DateTime Datum_vyhotoveni_overovaci_dolozky;
        /// <summary>
        /// Informace ohledně ochranných prvků.
        /// </summary>
        public string Ochrane_prvky;
    }
}
