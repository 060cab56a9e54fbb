/*
 * Maps the dbo.MultipleSigning table to a LINQ to SQL entity that owns two one-to-many
 * collections: CreatedSignature rows and MultipleSigning_FileToSign link rows, both joined on
 * their MultipleSigningID to this ID. Column setters share one notification sequence: an equality
 * guard, the partial Changing hook, PropertyChanging, the store, PropertyChanged, and the partial
 * Changed hook. The collections are EntitySets whose attach and detach callbacks set or clear each
 * child's MultipleSigning reference. This keeps child membership and the child's own pointer
 * consistent when code adds to or removes from either set. ID is filled in by the database on
 * insert.
 */
namespace DBSqlLibrary.DB
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MultipleSigning")]
	public partial class MultipleSigning : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance serves every PropertyChanging event because the event is always raised with
		/// an empty property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private System.DateTime _Time;
		
		private string _Description;
		
		private bool _ConvertToPDF;
		
		private int _TimeType;
		
		private string _UserGuid;
		
		private string _Signer;
		
		private bool _Encrypt;
		
		private string _CUZKNumber;

        #region Relations

		/// <summary>
		/// Children whose MultipleSigningID equals this ID; the set loads them from the database
		/// when it is first read.
		/// </summary>
		private EntitySet<CreatedSignature> _CreatedSignature;

        private EntitySet<MultipleSigning_FileToSign> _MultipleSigning_FileToSign;

        #endregion
        /// <summary>
        /// Both sets are created before OnCreated runs, so a hook implementation can use them
        /// safely.
        /// </summary>
        public MultipleSigning()
		{
            // The attach and detach delegates run on Add and Remove, so adding a CreatedSignature
            // here also sets its MultipleSigning to this entity.
            this._CreatedSignature = new EntitySet<CreatedSignature>(new Action<CreatedSignature>(this.attach_CreatedSignature), new Action<CreatedSignature>(this.detach_CreatedSignature));
           this._MultipleSigning_FileToSign = new EntitySet<MultipleSigning_FileToSign>(new Action<MultipleSigning_FileToSign>(this.attach_MultipleSigning_FileToSign), new Action<MultipleSigning_FileToSign>(this.detach_MultipleSigning_FileToSign));
            OnCreated();
		}
		
		/// <summary>
		/// Identity key; a new entity reads 0 until insert, after which AutoSync.OnInsert copies
		/// back the generated value that children's MultipleSigningID refers to.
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
				// An equal value skips every hook and event, so the change tracker sees no
				// modification.
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		/// <summary>
		/// DateTime NOT NULL; if never set, the value stays at DateTime.MinValue, which SQL
		/// DateTime cannot store.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Time", DbType="DateTime NOT NULL")]
		public System.DateTime Time
		{
			get
			{
				return this._Time;
			}
			set
			{
				if ((this._Time != value))
				{
					this.OnTimeChanging(value);
					this.SendPropertyChanging();
					this._Time = value;
					this.SendPropertyChanged("Time");
					this.OnTimeChanged();
				}
			}
		}
		
		/// <summary>
		/// Text columns cannot be compared in a SQL WHERE clause, so UpdateCheck.Never keeps this
		/// column out of the concurrency check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="Text NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this.OnDescriptionChanging(value);
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
					this.OnDescriptionChanged();
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL maps directly to bool, which defaults to false when not set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConvertToPDF", DbType="Bit NOT NULL")]
		public bool ConvertToPDF
		{
			get
			{
				return this._ConvertToPDF;
			}
			set
			{
				if ((this._ConvertToPDF != value))
				{
					this.OnConvertToPDFChanging(value);
					this.SendPropertyChanging();
					this._ConvertToPDF = value;
					this.SendPropertyChanged("ConvertToPDF");
					this.OnConvertToPDFChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored as a raw Int; the shown code puts no range on it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeType", DbType="Int NOT NULL")]
		public int TimeType
		{
			get
			{
				return this._TimeType;
			}
			set
			{
				if ((this._TimeType != value))
				{
					this.OnTimeTypeChanging(value);
					this.SendPropertyChanging();
					this._TimeType = value;
					this.SendPropertyChanged("TimeType");
					this.OnTimeTypeChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(38) is variable width, so unlike a Char column the stored value is not padded.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserGuid", DbType="NVarChar(38) NOT NULL", CanBeNull=false)]
		public string UserGuid
		{
			get
			{
				return this._UserGuid;
			}
			set
			{
				if ((this._UserGuid != value))
				{
					this.OnUserGuidChanging(value);
					this.SendPropertyChanging();
					this._UserGuid = value;
					this.SendPropertyChanged("UserGuid");
					this.OnUserGuidChanged();
				}
			}
		}
		
		/// <summary>
		/// Text column, so it is also excluded from the concurrency check with UpdateCheck.Never.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Signer", DbType="Text NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Signer
		{
			get
			{
				return this._Signer;
			}
			set
			{
				if ((this._Signer != value))
				{
					this.OnSignerChanging(value);
					this.SendPropertyChanging();
					this._Signer = value;
					this.SendPropertyChanged("Signer");
					this.OnSignerChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Encrypt", DbType="Bit NOT NULL")]
		public bool Encrypt
		{
			get
			{
				return this._Encrypt;
			}
			set
			{
				if ((this._Encrypt != value))
				{
					this.OnEncryptChanging(value);
					this.SendPropertyChanging();
					this._Encrypt = value;
					this.SendPropertyChanged("Encrypt");
					this.OnEncryptChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(255) NOT NULL; CanBeNull=false means the property must hold a string before
		/// insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CUZKNumber", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string CUZKNumber
		{
			get
			{
				return this._CUZKNumber;
			}
			set
			{
				if ((this._CUZKNumber != value))
				{
					this.OnCUZKNumberChanging(value);
					this.SendPropertyChanging();
					this._CUZKNumber = value;
					this.SendPropertyChanged("CUZKNumber");
					this.OnCUZKNumberChanged();
				}
			}
		}
		
		/// <summary>
		/// DeleteRule affects only the schema that CreateDatabase would emit; deleting this entity
		/// through the DataContext does not remove its CreatedSignature rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="MultipleSigningCreatedSignature", Storage="_CreatedSignature", ThisKey="ID", OtherKey="MultipleSigningID", DeleteRule="NO ACTION")]
		public EntitySet<CreatedSignature> CreatedSignature
		{
			get
			{
				return this._CreatedSignature;
			}
			set
			{
				// Assign replaces the contents of the existing set, so the callbacks wired in the
				// constructor keep running for each item.
				this._CreatedSignature.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="MultipleSigningMultipleSigning_FileToSign", Storage="_MultipleSigning_FileToSign", ThisKey="ID", OtherKey="MultipleSigningID", DeleteRule="NO ACTION")]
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing without subscribers; a tracking DataContext subscribes so it can record
		/// original values before edits.
		/// </summary>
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

        //      Relation  event handlers

        private void attach_CreatedSignature(CreatedSignature entity)
		{
			// Runs when a CreatedSignature is added to the set; raising PropertyChanging first
			// lets the tracker capture this entity's state before the child is re-pointed.
			this.SendPropertyChanging();
			entity.MultipleSigning = this;
		}
		
		private void detach_CreatedSignature(CreatedSignature entity)
		{
			// Runs on Remove; clearing the child's reference unlinks it from this entity on the
			// child's side as well.
			this.SendPropertyChanging();
			entity.MultipleSigning = null;
		}

        private void attach_MultipleSigning_FileToSign(MultipleSigning_FileToSign entity)
        {
            // Same pairing as for CreatedSignature: adding a link row here makes that row's
            // MultipleSigning point to this entity.
            this.SendPropertyChanging();
            entity.MultipleSigning = this;
        }

        private void detach_MultipleSigning_FileToSign(MultipleSigning_FileToSign entity)
        {
            this.SendPropertyChanging();
            entity.MultipleSigning = null;
        }

		/// <summary>
		/// Partial hooks; any without an implementation elsewhere in the class compile away
		/// together with their calls.
		/// </summary>
		partial void OnCreated();

		partial void OnIDChanging(int value);

		partial void OnIDChanged();

		partial void OnTimeChanging(System.DateTime value);

		partial void OnTimeChanged();

		partial void OnDescriptionChanging(string value);

		partial void OnDescriptionChanged();

		partial void OnConvertToPDFChanging(bool value);

		partial void OnConvertToPDFChanged();

		partial void OnTimeTypeChanging(int value);

		partial void OnTimeTypeChanged();

		partial void OnUserGuidChanging(string value);

		partial void OnUserGuidChanged();

		partial void OnSignerChanging(string value);

		partial void OnSignerChanged();

		partial void OnEncryptChanging(bool value);

		partial void OnEncryptChanged();

		partial void OnCUZKNumberChanging(string value);

		partial void OnCUZKNumberChanged();
    }
}
