using AutorizovanaKonverze.Global.Service;
using System.Xml.Serialization;

namespace AutorizovanaKonverze.Global
{
    /// <summary>
    /// Root element name is fixed by XmlRoot, so renaming the class does not change the stored XML.
    /// </summary>
    [XmlRoot("ConversionGlobalSettings")]
    public class ConversionGlobalSettingsXml
    {
        public bool integrate;
        public string serviceUrl;
        public string checkUrl;
        public string conversionELdefaultFolder;
        public string conversionLEdefaultFolder;
        public string conversionELstorageFolder;
        public string conversionELbackupFolder;
        public string conversionLEstorageFolder;
        public string conversionLEbackupFolder;
    }
}
