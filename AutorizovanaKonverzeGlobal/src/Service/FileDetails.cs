using AutorizovanaKonverze.Global.Utils;
using System;
using System.Xml.Serialization;

namespace AutorizovanaKonverze.Global.Service
{
    /// <summary>
    /// Struktura pro serializaci dat do formátu XML, obsahuje položky pro detail souboru.
    /// </summary>
    [Serializable]
    [XmlRoot("FileDetails")]
    public sealed class FileDetails
    {
        /// <summary>
        /// Jméno souboru.
        /// </summary>
        public string FileName;
        /// <summary>
        /// Počet stran souboru.
        /// </summary>
        public string PageCount;
    }
}
