using AutorizovanaKonverze.Global.Utils;
using System;
using System.Xml.Serialization;

namespace AutorizovanaKonverze.Global.Service
{
    /// <summary>
    /// Struktura pro serializaci dat do formátu XML, obsahuje agendu, ověřovací doložku a detaily vstupního souboru.
    /// </summary>
    [Serializable]
    [XmlRoot("ConversionInfo")]
    public sealed class ConversionInfo
    {
        /// <summary>
        /// Entita agendy.
        /// </summary>
        public Dolozka Dolozka;
        /// <summary>
        /// Entita ověřovací doložky.
        /// </summary>
        public Evidence Evidence;
        /// <summary>
        /// Detail souboru.
        /// </summary>
        public FileDetails DetailSouboru;
    }
}
