namespace AutorizovanaKonverze.Database
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;

	/// <summary>
	/// LINQ to SQL context for the database named "Konverze"; each Table property below is a
	/// queryable view of one mapped table, and changes made through them reach the database only on
	/// SubmitChanges.
	/// </summary>
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="Konverze")]
	public class DB : System.Data.Linq.DataContext
	{
		/// <summary>
		/// Shared by the two constructors without a mapping argument so attribute metadata is built
		/// once per process rather than per context.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

		public DB(string connection) : 
				base(connection, mappingSource)
		{
		}

		public DB(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}

		/// <summary>
		/// A caller-supplied mapping source replaces the attribute mapping, so the entity
		/// attributes then no longer decide the schema.
		/// </summary>
		public DB(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}

		public DB(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}

		public System.Data.Linq.Table<Enum_StavCertifikatu> Enum_StavCertifikatu
		{
			get
			{
				// GetTable returns the context's cached table, so repeated reads of this property
				// share identity tracking.
				return this.GetTable<Enum_StavCertifikatu>();
			}
		}

		public System.Data.Linq.Table<Enum_TypKonverze> Enum_TypKonverze
		{
			get
			{
				return this.GetTable<Enum_TypKonverze>();
			}
		}

		public System.Data.Linq.Table<Enum_TypPoplatku> Enum_TypPoplatku
		{
			get
			{
				return this.GetTable<Enum_TypPoplatku>();
			}
		}

		public System.Data.Linq.Table<Enum_UzivatelskaRole> Enum_UzivatelskaRole
		{
			get
			{
				return this.GetTable<Enum_UzivatelskaRole>();
			}
		}

		public System.Data.Linq.Table<GlobalniNastaveni> GlobalniNastaveni
		{
			get
			{
				return this.GetTable<GlobalniNastaveni>();
			}
		}

		public System.Data.Linq.Table<KomercniCertifikat> KomercniCertifikat
		{
			get
			{
				return this.GetTable<KomercniCertifikat>();
			}
		}

		public System.Data.Linq.Table<Konverze1> Konverze1
		{
			get
			{
				return this.GetTable<Konverze1>();
			}
		}

		public System.Data.Linq.Table<KvalifikovanyCertifikat> KvalifikovanyCertifikat
		{
			get
			{
				return this.GetTable<KvalifikovanyCertifikat>();
			}
		}

		public System.Data.Linq.Table<Uzivatel> Uzivatel
		{
			get
			{
				return this.GetTable<Uzivatel>();
			}
		}

		public System.Data.Linq.Table<Verze> Verze
		{
			get
			{
				return this.GetTable<Verze>();
			}
		}

		public System.Data.Linq.Table<VysledekKonverze> VysledekKonverze
		{
			get
			{
				return this.GetTable<VysledekKonverze>();
			}
		}

		public System.Data.Linq.Table<Zadatel> Zadatel
		{
			get
			{
				return this.GetTable<Zadatel>();
			}
		}
	}
}
