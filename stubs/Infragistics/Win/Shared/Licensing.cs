// Stand-in for the Infragistics WinForms suite (v12.1), written from the callers in the tree (the
// suite's own pieces 006 and 007): the licensing types its components name. No licence is made or
// accepted: a component's LicenseManager.Validate fails, with a missing licence file as its callers expect.
using System;
using System.ComponentModel;
using System.IO;

namespace Infragistics.Shared
{
    /// <summary>
    /// A licence of the suite; the provider makes none.
    /// </summary>
    public abstract class UltraLicense : License
    {
    }

    /// <summary>
    /// A component that keeps the licence it was validated with.
    /// </summary>
    public interface IUltraLicensedComponent
    {
        UltraLicense License { get; }
    }

    /// <summary>
    /// Looks for the licence file beside the component's assembly. Without it the validation fails
    /// with FileNotFoundException; with it, no licence is accepted.
    /// </summary>
    public class UltraLicenseProvider : LicenseProvider
    {
        private const string LicenseFileName = "UltraLicense.dic";

        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            string path = Path.Combine(Path.GetDirectoryName(type.Assembly.Location) ?? string.Empty, LicenseFileName);
            if (allowExceptions && !File.Exists(path))
                throw new FileNotFoundException(LicenseFileName + " not found", path);
            return null;
        }
    }

    /// <summary>
    /// Names the licensed component; the component's assembly lists the products it comes with.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public abstract class UltraLicenseBaseAttribute : Attribute
    {
        public enum ProductType { Classic }

        protected UltraLicenseBaseAttribute(string componentName)
        {
        }

        public abstract UltraProductInfoBase[] GetLicensedWithProducts();
    }

    public abstract class UltraProductInfoBase
    {
    }

    /// <summary>
    /// One product of the licence table; the stand-in reads no licence, so the table is not consulted.
    /// </summary>
    public class UltraProductInfo : UltraProductInfoBase
    {
        public UltraProductInfo(string name, string registryPath, string keyPrefix, Guid productId, bool isSuite,
            UltraLicenseBaseAttribute.ProductType productType, byte major, byte minor)
        {
        }
    }
}
