using System;

namespace Infragistics.Shared
{
	/// <summary>
	/// Applies only to classes; each licensed component carries one instance naming itself.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Class)]
	internal sealed class UltraLicenseAttribute : UltraLicenseBaseAttribute
		{
				/// <summary>
				/// Shared by every instance and filled once by the static constructor;
				/// GetLicensedWithProducts hands out this same array.
				/// </summary>
				static readonly UltraProductInfoBase[] products;

				/// <summary>
				/// Builds the product table once per AppDomain, before the first attribute instance
				/// is used.
				/// </summary>
				static UltraLicenseAttribute()
				{
					// Major and minor are passed to every product entry and also feed the key
					// suffixes computed below.
					Version version = new Version("12.1.20121.2135");
					
					// The casts to byte keep only the low 8 bits, so a component above 255 would
					// wrap.
					byte major = (byte)version.Major;
					byte minor = (byte)version.Minor;

					// For version 12.1 this gives 12*2 + 1 + 14 - 3 - 20 = 16.
					int numericYear = (major * 2 + minor + 14 -3 -20);
					// Always three less than numericYear, so 13 for version 12.1.
					int numericQtr = numericYear - 3;  
					
					// The "00" format pads to at least two digits, so 16 becomes "16" and a value
					// of 5 would become "05".
					string year = numericYear.ToString("00");
					string qtr = numericQtr.ToString("00");


					// Each suite is listed twice per runtime folder with the same GUID. One entry
					// uses the qtr-based key and the other the year-based key, so either key form
					// matches.
					UltraProductInfoBase[] newArray = new UltraProductInfoBase[]
						{
							new UltraProductInfo("NetAdvantage Ultimate", @"Infragistics\NetAdvantage\CLR2x", "52"+qtr, new System.Guid("{B61E6CFB-CDE6-4E42-9164-0FBCBAA8A7A9}"), true, ProductType.Classic, major, minor),
							new UltraProductInfo("NetAdvantage Ultimate", @"Infragistics\NetAdvantage\CLR3x", "52"+qtr, new System.Guid("{0D4F3CEC-1B84-4990-990B-8A4B8159A8B5}"), true, ProductType.Classic, major, minor),
							new UltraProductInfo("NetAdvantage Ultimate", @"Infragistics\NetAdvantage\CLR4x", "52"+qtr, new System.Guid("{FF3F5058-C056-4108-A51A-C46E7473A380}"), true, ProductType.Classic, major, minor),
							
							new UltraProductInfo("NetAdvantage Ultimate", @"Infragistics\NetAdvantage\CLR2x", "91"+year, new System.Guid("{B61E6CFB-CDE6-4E42-9164-0FBCBAA8A7A9}"), true, ProductType.Classic, major, minor),
							new UltraProductInfo("NetAdvantage Ultimate", @"Infragistics\NetAdvantage\CLR3x", "91"+year, new System.Guid("{0D4F3CEC-1B84-4990-990B-8A4B8159A8B5}"), true, ProductType.Classic, major, minor),
							new UltraProductInfo("NetAdvantage Ultimate", @"Infragistics\NetAdvantage\CLR4x", "91"+year, new System.Guid("{FF3F5058-C056-4108-A51A-C46E7473A380}"), true, ProductType.Classic, major, minor),
							
							// .NET Suite
							new UltraProductInfo("NetAdvantage for .NET", @"Infragistics\NetAdvantage\Net\CLR2x", "53"+qtr, new System.Guid("{FCF31B8B-A325-4C88-9D25-889697B7902C}"), true, ProductType.Classic, major, minor),
							new UltraProductInfo("NetAdvantage for .NET", @"Infragistics\NetAdvantage\Net\CLR3x", "53"+qtr, new System.Guid("{5DEBFEDC-01EA-40c5-8E82-1BC473248E95}"), true, ProductType.Classic, major, minor),
							new UltraProductInfo("NetAdvantage for .NET", @"Infragistics\NetAdvantage\Net\CLR4x", "53"+qtr, new System.Guid("{1A49E383-3A27-4f13-BCEB-7D07AA077E01}"), true, ProductType.Classic, major, minor),

							new UltraProductInfo("NetAdvantage for .NET", @"Infragistics\NetAdvantage\Net\CLR2x", "92"+year, new System.Guid("{FCF31B8B-A325-4C88-9D25-889697B7902C}"), true, ProductType.Classic, major, minor),
							new UltraProductInfo("NetAdvantage for .NET", @"Infragistics\NetAdvantage\Net\CLR3x", "92"+year, new System.Guid("{5DEBFEDC-01EA-40c5-8E82-1BC473248E95}"), true, ProductType.Classic, major, minor),
							new UltraProductInfo("NetAdvantage for .NET", @"Infragistics\NetAdvantage\Net\CLR4x", "92"+year, new System.Guid("{1A49E383-3A27-4f13-BCEB-7D07AA077E01}"), true, ProductType.Classic, major, minor),
							
							new UltraProductInfo("NetAdvantage Select", @"Infragistics\NetAdvantage\Net\Full\CLR2x", "54"+qtr, new System.Guid("{65FF9BF3-D092-44AE-8DF9-7538186926DD}"), true, ProductType.Classic, major, minor),
							new UltraProductInfo("NetAdvantage Select", @"Infragistics\NetAdvantage\Net\Full\CLR3x", "54"+qtr, new System.Guid("{99BEC9DA-FA15-4a26-8095-EC3CF1DEFA2A}"), true, ProductType.Classic, major, minor),
							new UltraProductInfo("NetAdvantage Select", @"Infragistics\NetAdvantage\Net\Full\CLR4x", "54"+qtr, new System.Guid("{0EAA6A3D-8E4F-40DA-9876-6BFAC3C9659D}"), true, ProductType.Classic, major, minor),
							
							new UltraProductInfo("NetAdvantage Select", @"Infragistics\NetAdvantage\Net\Full\CLR2x", "93"+year, new System.Guid("{65FF9BF3-D092-44AE-8DF9-7538186926DD}"), true, ProductType.Classic, major, minor),
							new UltraProductInfo("NetAdvantage Select", @"Infragistics\NetAdvantage\Net\Full\CLR3x", "93"+year, new System.Guid("{99BEC9DA-FA15-4a26-8095-EC3CF1DEFA2A}"), true, ProductType.Classic, major, minor),
							new UltraProductInfo("NetAdvantage Select", @"Infragistics\NetAdvantage\Net\Full\CLR4x", "93"+year, new System.Guid("{0EAA6A3D-8E4F-40DA-9876-6BFAC3C9659D}"), true, ProductType.Classic, major, minor),

							// WinForms Suite
							new UltraProductInfo("NetAdvantage for Windows Forms", @"Infragistics\NetAdvantage\Net\Self\WinForms\CLR2x", "28"+qtr, new System.Guid("{39AE5830-084D-4b09-9C1F-57D29568324A}"), true, ProductType.Classic, major, minor),
							new UltraProductInfo("NetAdvantage for Windows Forms", @"Infragistics\NetAdvantage\Net\Self\WinForms\CLR3x", "28"+qtr, new System.Guid("{58C891AB-DD19-447f-A216-ACCC66E89C5D}"), true, ProductType.Classic, major, minor),
							new UltraProductInfo("NetAdvantage for Windows Forms", @"Infragistics\NetAdvantage\Net\Self\WinForms\CLR4x", "28"+qtr, new System.Guid("{BDA9BEE1-767F-4AB3-8BA2-A33CC3164FE4}"), true, ProductType.Classic, major, minor),

							new UltraProductInfo("NetAdvantage for Windows Forms", @"Infragistics\NetAdvantage\Net\Self\WinForms\CLR2x", "48"+year, new System.Guid("{39AE5830-084D-4b09-9C1F-57D29568324A}"), true, ProductType.Classic, major, minor),
							new UltraProductInfo("NetAdvantage for Windows Forms", @"Infragistics\NetAdvantage\Net\Self\WinForms\CLR3x", "48"+year, new System.Guid("{58C891AB-DD19-447f-A216-ACCC66E89C5D}"), true, ProductType.Classic, major, minor),
							new UltraProductInfo("NetAdvantage for Windows Forms", @"Infragistics\NetAdvantage\Net\Self\WinForms\CLR4x", "48"+year, new System.Guid("{BDA9BEE1-767F-4AB3-8BA2-A33CC3164FE4}"), true, ProductType.Classic, major, minor),
							
							// Win Suite
							new UltraProductInfo("NetAdvantage Win Client", @"Infragistics\NetAdvantage\Net\Full\WinForms\CLR2x", "57"+qtr, new System.Guid("{EC1C0DCF-1A52-4AE9-9CDC-CB3A9501AFDD}"), true, ProductType.Classic, major, minor),
							new UltraProductInfo("NetAdvantage Win Client", @"Infragistics\NetAdvantage\Net\Full\WinForms\CLR3x", "57"+qtr, new System.Guid("{1F5E9CDC-67B7-456c-AF35-9D79D498BA0A}"), true, ProductType.Classic, major, minor),
							new UltraProductInfo("NetAdvantage Win Client", @"Infragistics\NetAdvantage\Net\Full\WinForms\CLR4x", "57"+qtr, new System.Guid("{54AF595E-C8B0-4a16-8CA0-B9E936A8231F}"), true, ProductType.Classic, major, minor),

							new UltraProductInfo("NetAdvantage Win Client", @"Infragistics\NetAdvantage\Net\Full\WinForms\CLR2x", "95"+year, new System.Guid("{EC1C0DCF-1A52-4AE9-9CDC-CB3A9501AFDD}"), true, ProductType.Classic, major, minor),
							new UltraProductInfo("NetAdvantage Win Client", @"Infragistics\NetAdvantage\Net\Full\WinForms\CLR3x", "95"+year, new System.Guid("{1F5E9CDC-67B7-456c-AF35-9D79D498BA0A}"), true, ProductType.Classic, major, minor),
							new UltraProductInfo("NetAdvantage Win Client", @"Infragistics\NetAdvantage\Net\Full\WinForms\CLR4x", "95"+year, new System.Guid("{54AF595E-C8B0-4a16-8CA0-B9E936A8231F}"), true, ProductType.Classic, major, minor),
						};

					// Assigned only after the whole array is built, so the field never holds a
					// partial table.
					products = newArray;
				}


			/// <summary>
			/// Internal, so only this assembly can apply the attribute.
			/// </summary>
			internal UltraLicenseAttribute(string componentName) : base(componentName) 
				{}

			/// <summary>
			/// Returns the shared array itself, not a copy, so a caller that changes an element
			/// changes it for every instance.
			/// </summary>
			public override UltraProductInfoBase[] GetLicensedWithProducts()
				{ return products; }


		}
}
