/*
 * Maps four SQL Server tables (FileToSign, GlobalniNastaveni, KomercniCertifikat, Konverze) to
 * LINQ to SQL entity classes, suppressing the missing-XML-comment warning for their public members
 * until the closing restore. Each property setter compares the new value with the old one, then
 * raises PropertyChanging before the write and PropertyChanged after it, so a DataContext can
 * record original values and find changed rows for SubmitChanges. Foreign keys appear twice: as a
 * scalar key column and as an EntityRef to the parent. The parent side holds an EntitySet whose
 * attach/detach callbacks set or clear each child's back reference. Association setters keep the
 * key, the reference and the parent's collection in step.
 */
#pragma warning disable 1591

namespace DBSqlLibrary.DB
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// One row per file to sign. It links two SavedFile rows, the original through
	/// SavedOriginalFileID and the signed one through SavedSignedFileID, and owns child sets of
	/// CreatedSignature and MultipleSigning_FileToSign rows whose FileToSignID equals ID.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FileToSign")]
	public class FileToSign : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One args instance is created per type and passed on every PropertyChanging, so listeners
		/// learn only that this entity is about to change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private int _SavedOriginalFileID;
		
		private int _SavedSignedFileID;
		
		private bool _Public;
		
		private string _OriginalFileName;
		
		private string _SignedFileName;

        private string _ConvertionResult;
		
		private EntitySet<CreatedSignature> _CreatedSignature;
		
		private EntitySet<MultipleSigning_FileToSign> _MultipleSigning_FileToSign;
		
		private EntityRef<SavedFile> _SavedFile;

		private EntityRef<SavedFile> _SavedSignedFile;
		
		public FileToSign()
		{
			// Adding an item to this set runs attach_CreatedSignature, which points the item's
			// FileToSign at this object. Removing it runs detach_CreatedSignature, which clears
			// that reference. Both sides of the link therefore change together.
			this._CreatedSignature = new EntitySet<CreatedSignature>(new Action<CreatedSignature>(this.attach_CreatedSignature), new Action<CreatedSignature>(this.detach_CreatedSignature));
			this._MultipleSigning_FileToSign = new EntitySet<MultipleSigning_FileToSign>(new Action<MultipleSigning_FileToSign>(this.attach_MultipleSigning_FileToSign), new Action<MultipleSigning_FileToSign>(this.detach_MultipleSigning_FileToSign));
			// A default EntityRef is neither loaded nor assigned. HasLoadedOrAssignedValue stays
			// false until the reference is fetched or set, and the key setters below depend on
			// that flag.
			this._SavedFile = default(EntityRef<SavedFile>);
			this._SavedSignedFile = default(EntityRef<SavedFile>);
		}
		
		/// <summary>
		/// The database generates this identity key. AutoSync.OnInsert copies the new value back
		/// into _ID after an insert, so a newly constructed FileToSign reads 0 here until
		/// SubmitChanges has run.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				// Assigning an equal value returns without raising either event, so the entity is
				// not marked as changed.
				if ((this._ID != value))
				{
					// PropertyChanging must come before the field write so the tracker can capture
					// the value still held. PropertyChanged follows with the property name.
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SavedOriginalFileID", DbType="Int NOT NULL")]
		public int SavedOriginalFileID
		{
			get
			{
				return this._SavedOriginalFileID;
			}
			set
			{
				if ((this._SavedOriginalFileID != value))
				{
					// After the SavedFile reference has been loaded or assigned, the raw key
					// cannot be changed here; this throws
					// ForeignKeyReferenceAlreadyHasValueException. Change the link through the
					// SavedFile property instead, which updates the key itself, so the key and the
					// referenced entity cannot point at different rows.
					if (this._SavedFile.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._SavedOriginalFileID = value;
					this.SendPropertyChanged("SavedOriginalFileID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SavedSignedFileID", DbType="Int NOT NULL")]
		public int SavedSignedFileID
		{
			get
			{
				return this._SavedSignedFileID;
			}
			set
			{
				if ((this._SavedSignedFileID != value))
				{
					// This carries the same guard as SavedOriginalFileID, tied to the
					// SavedSignedFile reference. Once that reference is loaded or assigned, set
					// SavedSignedFile rather than this key.
					if (this._SavedSignedFile.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._SavedSignedFileID = value;
					this.SendPropertyChanged("SavedSignedFileID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Public", DbType="Bit NOT NULL")]
		public bool Public
		{
			get
			{
				return this._Public;
			}
			set
			{
				if ((this._Public != value))
				{
					this.SendPropertyChanging();
					this._Public = value;
					this.SendPropertyChanged("Public");
				}
			}
		}

	    /// <summary>
	    /// UpdateCheck.Never leaves this column out of the optimistic-concurrency WHERE clause on
	    /// updates, because SQL Server cannot compare text columns with =. An edit made elsewhere
	    /// to this column is therefore not detected as a conflict.
	    /// </summary>
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OriginalFileName",
	        DbType = "Text NOT NULL", CanBeNull = false,
	        UpdateCheck = UpdateCheck.Never)]
	    public string OriginalFileName
	    {
	        get
	        {
	            return this._OriginalFileName;
	        }
	        set
	        {
	            if ((this._OriginalFileName != value))
	            {
	                this.SendPropertyChanging();
	                this._OriginalFileName = value;
	                this.SendPropertyChanged("OriginalFileName");
	            }
	        }
	    }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SignedFileName",
            DbType = "Text NOT NULL", CanBeNull = false,
            UpdateCheck = UpdateCheck.Never)]
        public string SignedFileName
        {
            get
            {
                return this._SignedFileName;
            }
            set
            {
                if ((this._SignedFileName != value))
                {
                    this.SendPropertyChanging();
                    this._SignedFileName = value;
                    this.SendPropertyChanged("SignedFileName");
                }
            }
        }

        /// <summary>
        /// This is the only nullable text column in this class; CanBeNull is left at its default.
        /// Like the two file names, it is never used in concurrency checks.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ConvertionResult",
            DbType = "Text",
            UpdateCheck = UpdateCheck.Never)]
        public string ConvertionResult
        {
            get
            {
                return this._ConvertionResult;
            }
            set
            {
                if ((this._ConvertionResult != value))
                {
                    this.SendPropertyChanging();
                    this._ConvertionResult = value;
                    this.SendPropertyChanged("ConvertionResult");
                }
            }
        }
		
		/// <summary>
		/// Holds the children whose FileToSignID equals this ID. The setter calls Assign, which
		/// loads the given items into the existing set instead of replacing the field, so the set
		/// stays wired to the attach/detach callbacks.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FileToSignCreatedSignature", Storage="_CreatedSignature", ThisKey="ID", OtherKey="FileToSignID", DeleteRule="NO ACTION")]
		public EntitySet<CreatedSignature> CreatedSignature
		{
			get
			{
				return this._CreatedSignature;
			}
			set
			{
				this._CreatedSignature.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FileToSignMultipleSigning_FileToSign", Storage="_MultipleSigning_FileToSign", ThisKey="ID", OtherKey="FileToSignID", DeleteRule="NO ACTION")]
		public EntitySet<MultipleSigning_FileToSign> MultipleSigning_FileToSign
		{
			get
			{
				return this._MultipleSigning_FileToSign;
			}
			set
			{
				this._MultipleSigning_FileToSign.Assign(value);
			}
		}

        /// <summary>
        /// This is the foreign-key side of the link to the original file: SavedOriginalFileID is
        /// joined to SavedFile.ID. Setting the property unlinks the old parent, links the new one
        /// and rewrites the key.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="SavedFileFileToSign", Storage="_SavedFile", ThisKey="SavedOriginalFileID", OtherKey="ID", IsForeignKey=true)]
        public SavedFile SavedFile
        {
            get
            {
                return this._SavedFile.Entity;
            }
            set
            {
                SavedFile previousValue = this._SavedFile.Entity;
                // The block runs when the target differs, or when the reference has never been
                // loaded or assigned. A first assignment of null therefore still marks the
                // reference as assigned, which switches on the guard in the SavedOriginalFileID
                // setter.
                if (((previousValue != value) 
                            || (this._SavedFile.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the old parent's FileToSign collection
                        // is told to Remove this. If that removal sets this property back to null,
                        // the re-entered setter finds previousValue null and the reference already
                        // assigned, so it does nothing.
                        this._SavedFile.Entity = null;
                        previousValue.FileToSign.Remove(this);
                    }
                    this._SavedFile.Entity = value;
                    if ((value != null))
                    {
                        value.FileToSign.Add(this);
                        // The key is written to the backing field directly, because the public
                        // SavedOriginalFileID setter would throw now that the reference is
                        // assigned. For example, assigning a SavedFile whose ID is 7 makes
                        // SavedOriginalFileID 7.
                        this._SavedOriginalFileID = value.ID;
                    }
                    else
                    {
                        // Assigning null resets the key to 0.
                        this._SavedOriginalFileID = default(int);
                    }
                    this.SendPropertyChanged("SavedFile");
                }
            }
        }

        /// <summary>
        /// This is a second association to the same SavedFile table, through SavedSignedFileID. Its
        /// back collection is SavedFileFileToSign1, separate from the FileToSign collection used by
        /// the original-file link, so one SavedFile can appear in either role.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="SavedFileFileToSign1", Storage="_SavedSignedFile", ThisKey="SavedSignedFileID", OtherKey="ID", IsForeignKey=true)]
        public SavedFile SavedSignedFile
        {
            get
            {
                return this._SavedSignedFile.Entity;
            }
            set
            {
                SavedFile previousValue = this._SavedSignedFile.Entity;
                if (((previousValue != value) 
                            || (this._SavedSignedFile.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._SavedSignedFile.Entity = null;
                        // The old parent is unlinked through SavedFileFileToSign1, not FileToSign.
                        // Mixing up the two collections would attach this row to the wrong role on
                        // the SavedFile.
                        previousValue.SavedFileFileToSign1.Remove(this);
                    }
                    this._SavedSignedFile.Entity = value;
                    if ((value != null))
                    {
                        value.SavedFileFileToSign1.Add(this);
                        this._SavedSignedFileID = value.ID;
                    }
                    else
                    {
                        this._SavedSignedFileID = default(int);
                    }
                    this.SendPropertyChanged("SavedSignedFile");
                }
            }
        }
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The event fires only when a handler is subscribed. The method is virtual, so a derived
		/// class can change or add to the notification.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object carrying the property name is built on each call. Setters pass literal
		/// names that match the property names, so renaming a property means updating its string
		/// too.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// The EntitySet calls this when a CreatedSignature is added. It raises PropertyChanging on
		/// this parent, then sets the child's FileToSign to this.
		/// </summary>
		private void attach_CreatedSignature(CreatedSignature entity)
		{
			this.SendPropertyChanging();
			entity.FileToSign = this;
		}
		
		/// <summary>
		/// The EntitySet calls this when a CreatedSignature is removed. It sets the child's
		/// FileToSign to null.
		/// </summary>
		private void detach_CreatedSignature(CreatedSignature entity)
		{
			this.SendPropertyChanging();
			entity.FileToSign = null;
		}
		
		/// <summary>
		/// This is the same attach pattern for MultipleSigning_FileToSign children:
		/// PropertyChanging on the parent first, then the child's back reference.
		/// </summary>
		private void attach_MultipleSigning_FileToSign(MultipleSigning_FileToSign entity)
		{
			this.SendPropertyChanging();
			entity.FileToSign = this;
		}
		
		private void detach_MultipleSigning_FileToSign(MultipleSigning_FileToSign entity)
		{
			this.SendPropertyChanging();
			entity.FileToSign = null;
		}
	}
	
	/// <summary>
	/// Maps dbo.GlobalniNastaveni: an integer key plus one NText xml column, with no associations.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GlobalniNastaveni")]
	public class GlobalniNastaveni : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IdGlobalniNastaveni;
		
		private string _Xml;
		
		public GlobalniNastaveni()
		{
		}
		
		/// <summary>
		/// The key is not database-generated, so the caller must set IdGlobalniNastaveni before
		/// inserting. Otherwise the row is inserted with key 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="idGlobalniNastaveni", Storage="_IdGlobalniNastaveni", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IdGlobalniNastaveni
		{
			get
			{
				return this._IdGlobalniNastaveni;
			}
			set
			{
				if ((this._IdGlobalniNastaveni != value))
				{
					this.SendPropertyChanging();
					this._IdGlobalniNastaveni = value;
					this.SendPropertyChanged("IdGlobalniNastaveni");
				}
			}
		}
		
		/// <summary>
		/// This NText column is nullable. Like the other large-text columns, it is excluded from
		/// update concurrency checks because it cannot be compared.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="xml", Storage="_Xml", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string Xml
		{
			get
			{
				return this._Xml;
			}
			set
			{
				if ((this._Xml != value))
				{
					this.SendPropertyChanging();
					this._Xml = value;
					this.SendPropertyChanged("Xml");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// Maps dbo.KomercniCertifikat. Each row can reference one Enum_StavCertifikatu state through
	/// the nullable IdStavCertifikatu, and holds the set of Uzivatel rows whose
	/// IdKomercniCertifikat points at it.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.KomercniCertifikat")]
	public class KomercniCertifikat : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IdKomercniCertifikat;
		
		/// <summary>
		/// The key is nullable because the column is plain Int; null means no state row is linked.
		/// </summary>
		private System.Nullable<int> _IdStavCertifikatu;
		
		private string _Umisteni;
		
		private string _Heslo;
		
		private string _Otisk;
		
		private EntityRef<Enum_StavCertifikatu> _Enum_StavCertifikatu;
		
		private EntitySet<Uzivatel> _Uzivatel;
		
		public KomercniCertifikat()
		{
			this._Enum_StavCertifikatu = default(EntityRef<Enum_StavCertifikatu>);
			this._Uzivatel = new EntitySet<Uzivatel>(new Action<Uzivatel>(this.attach_Uzivatel), new Action<Uzivatel>(this.detach_Uzivatel));
		}
		
		/// <summary>
		/// This identity key is filled in after insert through AutoSync.OnInsert, the same as
		/// FileToSign.ID.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="idKomercniCertifikat", Storage="_IdKomercniCertifikat", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IdKomercniCertifikat
		{
			get
			{
				return this._IdKomercniCertifikat;
			}
			set
			{
				if ((this._IdKomercniCertifikat != value))
				{
					this.SendPropertyChanging();
					this._IdKomercniCertifikat = value;
					this.SendPropertyChanged("IdKomercniCertifikat");
				}
			}
		}
		
		/// <summary>
		/// This setter writes the key without checking whether Enum_StavCertifikatu is loaded, so
		/// it never throws. It does not update an already loaded reference.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="idStavCertifikatu", Storage="_IdStavCertifikatu", DbType="Int")]
		public System.Nullable<int> IdStavCertifikatu
		{
			get
			{
				return this._IdStavCertifikatu;
			}
			set
			{
				if ((this._IdStavCertifikatu != value))
				{
					this.SendPropertyChanging();
					this._IdStavCertifikatu = value;
					this.SendPropertyChanged("IdStavCertifikatu");
				}
			}
		}
		
		/// <summary>
		/// The 2048 length exists only in the column mapping. This setter accepts a string of any
		/// length, and the same holds for Heslo and Otisk.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="umisteni", Storage="_Umisteni", DbType="NVarChar(2048)")]
		public string Umisteni
		{
			get
			{
				return this._Umisteni;
			}
			set
			{
				if ((this._Umisteni != value))
				{
					this.SendPropertyChanging();
					this._Umisteni = value;
					this.SendPropertyChanged("Umisteni");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="heslo", Storage="_Heslo", DbType="NVarChar(2048)")]
		public string Heslo
		{
			get
			{
				return this._Heslo;
			}
			set
			{
				if ((this._Heslo != value))
				{
					this.SendPropertyChanging();
					this._Heslo = value;
					this.SendPropertyChanged("Heslo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="otisk", Storage="_Otisk", DbType="NVarChar(2048)")]
		public string Otisk
		{
			get
			{
				return this._Otisk;
			}
			set
			{
				if ((this._Otisk != value))
				{
					this.SendPropertyChanging();
					this._Otisk = value;
					this.SendPropertyChanged("Otisk");
				}
			}
		}
		
		/// <summary>
		/// This is the foreign-key side of the certificate's state link, joined on
		/// IdStavCertifikatu on both tables. The setter works like FileToSign.SavedFile, using the
		/// state entity's KomercniCertifikat collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="KomercniCertifikat-Stav", Storage="_Enum_StavCertifikatu", ThisKey="IdStavCertifikatu", OtherKey="IdStavCertifikatu", IsForeignKey=true)]
		public Enum_StavCertifikatu Enum_StavCertifikatu
		{
			get
			{
				return this._Enum_StavCertifikatu.Entity;
			}
			set
			{
				Enum_StavCertifikatu previousValue = this._Enum_StavCertifikatu.Entity;
				if (((previousValue != value) 
							|| (this._Enum_StavCertifikatu.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Enum_StavCertifikatu.Entity = null;
						previousValue.KomercniCertifikat.Remove(this);
					}
					this._Enum_StavCertifikatu.Entity = value;
					if ((value != null))
					{
						value.KomercniCertifikat.Add(this);
						// The key is copied from the state entity into the backing field,
						// bypassing the public setter and its change events.
						this._IdStavCertifikatu = value.IdStavCertifikatu;
					}
					else
					{
						// Assigning null sets the key to null rather than 0, because the column is
						// Nullable<int>.
						this._IdStavCertifikatu = default(Nullable<int>);
					}
					this.SendPropertyChanged("Enum_StavCertifikatu");
				}
			}
		}
		
		/// <summary>
		/// Holds the Uzivatel rows whose IdKomercniCertifikat equals this row's key. Assign refills
		/// the existing set, so attach_Uzivatel and detach_Uzivatel run for the items.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Uzivatel-KomercniCertifikat", Storage="_Uzivatel", ThisKey="IdKomercniCertifikat", OtherKey="IdKomercniCertifikat", DeleteRule="NO ACTION")]
		public EntitySet<Uzivatel> Uzivatel
		{
			get
			{
				return this._Uzivatel;
			}
			set
			{
				this._Uzivatel.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// When a Uzivatel is added to the set, this raises PropertyChanging on the certificate,
		/// then sets the user's KomercniCertifikat to this.
		/// </summary>
		private void attach_Uzivatel(Uzivatel entity)
		{
			this.SendPropertyChanging();
			entity.KomercniCertifikat = this;
		}
		
		/// <summary>
		/// When a Uzivatel is removed, this clears the user's KomercniCertifikat.
		/// </summary>
		private void detach_Uzivatel(Uzivatel entity)
		{
			this.SendPropertyChanging();
			entity.KomercniCertifikat = null;
		}
	}
	
	/// <summary>
	/// Maps dbo.Konverze. It has an identity key, several required scalar columns and five
	/// references. Four are foreign-key lookups: Enum_TypKonverze, Enum_TypPoplatku, Zadatel and
	/// LoginUzivatel. The fifth is a one-to-one VysledekKonverze whose own row holds IdKonverze.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Konverze")]
	public class Konverze : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IdKonverze;
		
		private int _PoradoveCislo;
		
		private int _IdTypKonverze;
		
		private string _OrganizacniJednotka;
		
		/// <summary>
		/// DateTime is a value type, so an unset DatumKonverze holds DateTime.MinValue, which lies
		/// outside the SQL Server datetime range.
		/// </summary>
		private System.DateTime _DatumKonverze;
		
		private string _VstupniDokument;
		
		private System.Nullable<System.DateTime> _DatumVstupnihoDokumentu;
		
		/// <summary>
		/// The key is nullable, so Zadatel is optional. When the Zadatel reference is set to null,
		/// this key goes back to null.
		/// </summary>
		private System.Nullable<int> _IdZadatel;
		
		private string _Login;
		
		private string _Uzivatel;
		
		private string _Poznamka;
		
		private int _IdTypPoplatku;
		
		private System.Nullable<double> _Poplatek;
		
		private string _Uloziste;
		
		private EntityRef<Enum_TypKonverze> _Enum_TypKonverze;
		
		private EntityRef<Enum_TypPoplatku> _Enum_TypPoplatku;
		
		private EntityRef<VysledekKonverze> _VysledekKonverze;
		
		private EntityRef<Zadatel> _Zadatel;
		
		/// <summary>
		/// The field name differs from the Uzivatel property, which is a plain string column. This
		/// reference is the Uzivatel entity found by Login.
		/// </summary>
		private EntityRef<Uzivatel> _LoginUzivatel;
		
		public Konverze()
		{
			this._Enum_TypKonverze = default(EntityRef<Enum_TypKonverze>);
			this._Enum_TypPoplatku = default(EntityRef<Enum_TypPoplatku>);
			this._VysledekKonverze = default(EntityRef<VysledekKonverze>);
			this._Zadatel = default(EntityRef<Zadatel>);
			this._LoginUzivatel = default(EntityRef<Uzivatel>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="idKonverze", Storage="_IdKonverze", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IdKonverze
		{
			get
			{
				return this._IdKonverze;
			}
			set
			{
				if ((this._IdKonverze != value))
				{
					this.SendPropertyChanging();
					this._IdKonverze = value;
					this.SendPropertyChanged("IdKonverze");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="poradoveCislo", Storage="_PoradoveCislo", DbType="Int NOT NULL")]
		public int PoradoveCislo
		{
			get
			{
				return this._PoradoveCislo;
			}
			set
			{
				if ((this._PoradoveCislo != value))
				{
					this.SendPropertyChanging();
					this._PoradoveCislo = value;
					this.SendPropertyChanged("PoradoveCislo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="idTypKonverze", Storage="_IdTypKonverze", DbType="Int NOT NULL")]
		public int IdTypKonverze
		{
			get
			{
				return this._IdTypKonverze;
			}
			set
			{
				if ((this._IdTypKonverze != value))
				{
					this.SendPropertyChanging();
					this._IdTypKonverze = value;
					this.SendPropertyChanged("IdTypKonverze");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="organizacniJednotka", Storage="_OrganizacniJednotka", DbType="NVarChar(256) NOT NULL", CanBeNull=false)]
		public string OrganizacniJednotka
		{
			get
			{
				return this._OrganizacniJednotka;
			}
			set
			{
				if ((this._OrganizacniJednotka != value))
				{
					this.SendPropertyChanging();
					this._OrganizacniJednotka = value;
					this.SendPropertyChanged("OrganizacniJednotka");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="datumKonverze", Storage="_DatumKonverze", DbType="DateTime NOT NULL")]
		public System.DateTime DatumKonverze
		{
			get
			{
				return this._DatumKonverze;
			}
			set
			{
				if ((this._DatumKonverze != value))
				{
					this.SendPropertyChanging();
					this._DatumKonverze = value;
					this.SendPropertyChanged("DatumKonverze");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="vstupniDokument", Storage="_VstupniDokument", DbType="NVarChar(2000) NOT NULL", CanBeNull=false)]
		public string VstupniDokument
		{
			get
			{
				return this._VstupniDokument;
			}
			set
			{
				if ((this._VstupniDokument != value))
				{
					this.SendPropertyChanging();
					this._VstupniDokument = value;
					this.SendPropertyChanged("VstupniDokument");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="datumVstupnihoDokumentu", Storage="_DatumVstupnihoDokumentu", DbType="DateTime")]
		public System.Nullable<System.DateTime> DatumVstupnihoDokumentu
		{
			get
			{
				return this._DatumVstupnihoDokumentu;
			}
			set
			{
				if ((this._DatumVstupnihoDokumentu != value))
				{
					this.SendPropertyChanging();
					this._DatumVstupnihoDokumentu = value;
					this.SendPropertyChanged("DatumVstupnihoDokumentu");
				}
			}
		}
		
		/// <summary>
		/// Like IdStavCertifikatu, this key setter has no loaded-reference guard, so it can be
		/// changed while Zadatel is loaded without updating that reference.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="idZadatel", Storage="_IdZadatel", DbType="Int")]
		public System.Nullable<int> IdZadatel
		{
			get
			{
				return this._IdZadatel;
			}
			set
			{
				if ((this._IdZadatel != value))
				{
					this.SendPropertyChanging();
					this._IdZadatel = value;
					this.SendPropertyChanged("IdZadatel");
				}
			}
		}
		
		/// <summary>
		/// Login is both a nullable string column and the join key for LoginUzivatel. Its setter
		/// does not check or refresh that reference.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="login", Storage="_Login", DbType="NVarChar(128)")]
		public string Login
		{
			get
			{
				return this._Login;
			}
			set
			{
				if ((this._Login != value))
				{
					this.SendPropertyChanging();
					this._Login = value;
					this.SendPropertyChanged("Login");
				}
			}
		}
		
		/// <summary>
		/// This required string column is separate from LoginUzivatel. Setting it does not affect
		/// Login or the linked user.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="uzivatel", Storage="_Uzivatel", DbType="NVarChar(128) NOT NULL", CanBeNull=false)]
		public string Uzivatel
		{
			get
			{
				return this._Uzivatel;
			}
			set
			{
				if ((this._Uzivatel != value))
				{
					this.SendPropertyChanging();
					this._Uzivatel = value;
					this.SendPropertyChanged("Uzivatel");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="poznamka", Storage="_Poznamka", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string Poznamka
		{
			get
			{
				return this._Poznamka;
			}
			set
			{
				if ((this._Poznamka != value))
				{
					this.SendPropertyChanging();
					this._Poznamka = value;
					this.SendPropertyChanged("Poznamka");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="idTypPoplatku", Storage="_IdTypPoplatku", DbType="Int NOT NULL")]
		public int IdTypPoplatku
		{
			get
			{
				return this._IdTypPoplatku;
			}
			set
			{
				if ((this._IdTypPoplatku != value))
				{
					this.SendPropertyChanging();
					this._IdTypPoplatku = value;
					this.SendPropertyChanged("IdTypPoplatku");
				}
			}
		}
		
		/// <summary>
		/// The column is nullable Float, held here as double?; null means no value was stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="poplatek", Storage="_Poplatek", DbType="Float")]
		public System.Nullable<double> Poplatek
		{
			get
			{
				return this._Poplatek;
			}
			set
			{
				if ((this._Poplatek != value))
				{
					this.SendPropertyChanging();
					this._Poplatek = value;
					this.SendPropertyChanged("Poplatek");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="uloziste", Storage="_Uloziste", DbType="NVarChar(2000)")]
		public string Uloziste
		{
			get
			{
				return this._Uloziste;
			}
			set
			{
				if ((this._Uloziste != value))
				{
					this.SendPropertyChanging();
					this._Uloziste = value;
					this.SendPropertyChanged("Uloziste");
				}
			}
		}
		
		/// <summary>
		/// This works like FileToSign.SavedFile, but IdTypKonverze is NOT NULL, so assigning null
		/// resets the key to 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Konverze-TypKonverze", Storage="_Enum_TypKonverze", ThisKey="IdTypKonverze", OtherKey="IdTypKonverze", IsForeignKey=true)]
		public Enum_TypKonverze Enum_TypKonverze
		{
			get
			{
				return this._Enum_TypKonverze.Entity;
			}
			set
			{
				Enum_TypKonverze previousValue = this._Enum_TypKonverze.Entity;
				if (((previousValue != value) 
							|| (this._Enum_TypKonverze.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Enum_TypKonverze.Entity = null;
						previousValue.Konverze.Remove(this);
					}
					this._Enum_TypKonverze.Entity = value;
					if ((value != null))
					{
						value.Konverze.Add(this);
						this._IdTypKonverze = value.IdTypKonverze;
					}
					else
					{
						this._IdTypKonverze = default(int);
					}
					this.SendPropertyChanged("Enum_TypKonverze");
				}
			}
		}
		
		/// <summary>
		/// This uses the same pattern for the fee type. Assigning null resets IdTypPoplatku to 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Konverze-TypPoplatku", Storage="_Enum_TypPoplatku", ThisKey="IdTypPoplatku", OtherKey="IdTypPoplatku", IsForeignKey=true)]
		public Enum_TypPoplatku Enum_TypPoplatku
		{
			get
			{
				return this._Enum_TypPoplatku.Entity;
			}
			set
			{
				Enum_TypPoplatku previousValue = this._Enum_TypPoplatku.Entity;
				if (((previousValue != value) 
							|| (this._Enum_TypPoplatku.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Enum_TypPoplatku.Entity = null;
						previousValue.Konverze.Remove(this);
					}
					this._Enum_TypPoplatku.Entity = value;
					if ((value != null))
					{
						value.Konverze.Add(this);
						this._IdTypPoplatku = value.IdTypPoplatku;
					}
					else
					{
						this._IdTypPoplatku = default(int);
					}
					this.SendPropertyChanged("Enum_TypPoplatku");
				}
			}
		}
		
		/// <summary>
		/// IsUnique marks this link as one-to-one, and IsForeignKey=false means the
		/// VysledekKonverze row carries IdKonverze. This setter therefore changes no key in this
		/// class. It only swaps references and leaves key handling to the VysledekKonverze side.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Konverze-VysledekKonverze", Storage="_VysledekKonverze", ThisKey="IdKonverze", OtherKey="IdKonverze", IsUnique=true, IsForeignKey=false, DeleteRule="NO ACTION")]
		public VysledekKonverze VysledekKonverze
		{
			get
			{
				return this._VysledekKonverze.Entity;
			}
			set
			{
				VysledekKonverze previousValue = this._VysledekKonverze.Entity;
				if (((previousValue != value) 
							|| (this._VysledekKonverze.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._VysledekKonverze.Entity = null;
						// The old result's back reference is cleared so it no longer names this
						// conversion, and this field is emptied first so a call back into this
						// setter finds nothing to undo.
						previousValue.Konverze = null;
					}
					this._VysledekKonverze.Entity = value;
					if ((value != null))
					{
						// The back reference on the result is set instead of a collection Add,
						// because each Konverze has at most one VysledekKonverze.
						value.Konverze = this;
					}
					this.SendPropertyChanged("VysledekKonverze");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Konverze-Zadatel", Storage="_Zadatel", ThisKey="IdZadatel", OtherKey="IdZadatel", IsForeignKey=true)]
		public Zadatel Zadatel
		{
			get
			{
				return this._Zadatel.Entity;
			}
			set
			{
				Zadatel previousValue = this._Zadatel.Entity;
				if (((previousValue != value) 
							|| (this._Zadatel.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Zadatel.Entity = null;
						previousValue.Konverze.Remove(this);
					}
					this._Zadatel.Entity = value;
					if ((value != null))
					{
						// The conversion is added to the new requester's Konverze collection, and
						// IdZadatel is copied from it.
						value.Konverze.Add(this);
						this._IdZadatel = value.IdZadatel;
					}
					else
					{
						this._IdZadatel = default(Nullable<int>);
					}
					this.SendPropertyChanged("Zadatel");
				}
			}
		}

        /// <summary>
        /// This link joins on the string Login rather than a numeric key. Assigning a user copies
        /// that user's Login into _Login, and assigning null sets _Login to null.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Uzivatel-Konverze", Storage="_LoginUzivatel", ThisKey="Login", OtherKey="Login", IsForeignKey=true)]
		public Uzivatel LoginUzivatel
		{
			get
			{
				return this._LoginUzivatel.Entity;
			}
			set
			{
				Uzivatel previousValue = this._LoginUzivatel.Entity;
				if (((previousValue != value) 
							|| (this._LoginUzivatel.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._LoginUzivatel.Entity = null;
						// The old user's Konverze collection loses this row before the new user is
						// linked, so the conversion is never listed under two users at once.
						previousValue.Konverze.Remove(this);
					}
					this._LoginUzivatel.Entity = value;
					if ((value != null))
					{
						value.Konverze.Add(this);
						this._Login = value.Login;
					}
					else
					{
						this._Login = default(string);
					}
					this.SendPropertyChanged("LoginUzivatel");
				}
			}
		}
		
		/// <summary>
		/// Tracking and binding code subscribe here. The two events follow each real value change,
		/// in order: Changing first, then Changed.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// PropertyChanged reports the property name, unlike PropertyChanging, which shares one
		/// args instance with no name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
