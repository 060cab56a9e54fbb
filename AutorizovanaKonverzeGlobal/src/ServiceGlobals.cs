using System;
using System.Xml.Serialization;

namespace AutorizovanaKonverze.Global
{
    /// <summary>
    /// Typ konverze: elektronicka do listinné listiná do elektronicke
    /// </summary>
    public enum eConversionType
    {
        /// <summary>
        /// None is 0, the default value of an uninitialised field, so a conversion type that was
        /// never set reads as None.
        /// </summary>
        None = 0,
        ElektronickaDoListinne = 1,
        ListinnaDoElektronicke = 2,
        // Names the callers use for the same two types.
        EL = ElektronickaDoListinne,
        ToListinna = ElektronickaDoListinne,
        ElektronickoListinna = ElektronickaDoListinne,
        ElektronickaListina = ElektronickaDoListinne,
        ActElToAnalogic = ElektronickaDoListinne,
        LEtoEL = ElektronickaDoListinne,
        ZasilateleDokumentu = ElektronickaDoListinne,
        LE = ListinnaDoElektronicke,
        ToElektronicka = ListinnaDoElektronicke,
        ListinneElektronicka = ListinnaDoElektronicke,
        CPtoCI = ListinnaDoElektronicke,
        ELtoLE = ListinnaDoElektronicke
    }


    /// <summary>
    /// Stav souboru
    /// </summary>
    public enum eFileState
    {
        /// <summary>
        /// připraven ke konverzi
        /// </summary>
        Ready = 0,
        /// <summary>
        /// probíhá konverze
        /// </summary>
        Progress = 1,
        /// <summary>
        /// konverze proběhla úspěšně
        /// </summary>
        Converted = 2,
        /// <summary>
        /// konverze selhala
        /// </summary>
        Failed = 3,
        // Names the callers use for the same states.
        NotProcessed = Ready,
        New = Ready,
        ToProcess = Progress,
        Verified = Converted,
        Error = Failed
    }
}
