using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace SecurePack
{
    // The int values are stored (settings, signing and verification books): keep them.
    // A second name of the same value is marked XmlIgnore, so settings keep the first name.

    public enum HashAlgorithm
    {
        [Description("SHA-1")]
        SHA1 = 0,
        [Description("SHA-256")]
        SHA256 = 1,
        [Description("SHA-384")]
        SHA384 = 2,
        [Description("SHA-512")]
        SHA512 = 3
    }

    public enum TimeType
    {
        [Description("Čas počítače")]
        LocalMachine = 0,
        [Description("Čas NTP serveru")]
        NTP = 1,
        /// <summary>
        /// The settings panel stores this when NTP is not ticked: the local clock.
        /// </summary>
        [Description("Čas počítače"), XmlIgnore]
        DEFAULT = LocalMachine
    }

    public enum PDFConversionType
    {
        None = 0,
        [XmlIgnore]
        Undefined = None,
        [Description("Microsoft Office")]
        MSOffice = 1,
        [Description("OpenOffice")]
        OpenOffice = 2
    }

    public enum FileDestinationType
    {
        OverrideOriginal2 = 0,
        BackupOriginal2 = 1,
        ChooseCustomDestination = 2,
        [XmlIgnore]
        OVERRIDE_ORIGINAL = OverrideOriginal2,
        [XmlIgnore]
        KEEP_BACKUP_OF_ORIGINAL = BackupOriginal2,
        [XmlIgnore]
        USE_CUSTOM_DESTINATION = ChooseCustomDestination
    }

    public enum XMLSignatureType
    {
        [Description("Obalený podpis (enveloped)")]
        Enveloped = 0,
        [Description("Obalující podpis (enveloping)")]
        Enveloping = 1
    }

    public enum XMLCanonicalizationMethod
    {
        [Description("Bez komentářů")]
        Canon = 0,
        [Description("S komentáři")]
        CanonComment = 1,
        [Description("Bez komentářů (verze 1.1)")]
        Canon1_1 = 2,
        [Description("S komentáři (verze 1.1)")]
        CanonComment1_1 = 3,
        [Description("Bez komentářů (exkluzivní)")]
        WithoutCommentsExclusive = 4,
        [Description("S komentáři (exkluzivní)")]
        WithCommentsExclusive = 5,
        [Description("Bez komentářů"), XmlIgnore]
        WithoutComments = Canon,
        [Description("S komentáři"), XmlIgnore]
        WithComments = CanonComment
    }

    public enum PDFSignatureType
    {
        [Description("Neviditelný podpis")]
        Invisible = 0,
        [Description("Viditelný podpis s datem")]
        Visible = 1,
        [Description("Viditelný podpis se jménem")]
        VisibleName = 2,
        MDP = 3,
        [Description("Viditelný podpis s datem"), XmlIgnore]
        VisibleDate = Visible
    }

    /// <summary>
    /// How the client authenticates to the time-stamp authority; none is the default.
    /// </summary>
    public enum AuthentificationMode
    {
        none = 0,
        certificate = 1,
        basic = 2
    }

    public static class EnumExtensions
    {
        /// <summary>
        /// The Description attribute of the value, or its name when it has none.
        /// </summary>
        public static string ToStringDescription(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attribute = field == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            return attribute == null ? value.ToString() : attribute.Description;
        }
    }
}
