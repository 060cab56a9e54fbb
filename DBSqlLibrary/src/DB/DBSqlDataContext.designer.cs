namespace DBSqlLibrary.DB
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.VerifiedFile")]
	public partial class VerifiedFile : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private int _MultipleVerificationID;
		
		private int _SavedFileID;
		
		private string _FileName;
		
		private bool _IsUnpaired;
		
		private int _FileResult;
		
		private EntityRef<MultipleVerification> _MultipleVerification;
		
		private EntityRef<SavedFile> _SavedFile;
		
		private EntitySet<VerifiedSignature> _VerifiedSignature;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnMultipleVerificationIDChanging(int value);
    partial void OnMultipleVerificationIDChanged();
    partial void OnSavedFileIDChanging(int value);
    partial void OnSavedFileIDChanged();
    partial void OnFileNameChanging(string value);
    partial void OnFileNameChanged();
    partial void OnIsUnpairedChanging(bool value);
    partial void OnIsUnpairedChanged();
    partial void OnFileResultChanging(int value);
    partial void OnFileResultChanged();
    #endregion
		
		public VerifiedFile()
		{
			this._MultipleVerification = default(EntityRef<MultipleVerification>);
			this._SavedFile = default(EntityRef<SavedFile>);
			this._VerifiedSignature = new EntitySet<VerifiedSignature>(new Action<VerifiedSignature>(this.attach_VerifiedSignature), new Action<VerifiedSignature>(this.detach_VerifiedSignature));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MultipleVerificationID", DbType="Int NOT NULL")]
		public int MultipleVerificationID
		{
			get
			{
				return this._MultipleVerificationID;
			}
			set
			{
				if ((this._MultipleVerificationID != value))
				{
					if (this._MultipleVerification.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnMultipleVerificationIDChanging(value);
					this.SendPropertyChanging();
					this._MultipleVerificationID = value;
					this.SendPropertyChanged("MultipleVerificationID");
					this.OnMultipleVerificationIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SavedFileID", DbType="Int NOT NULL")]
		public int SavedFileID
		{
			get
			{
				return this._SavedFileID;
			}
			set
			{
				if ((this._SavedFileID != value))
				{
					if (this._SavedFile.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnSavedFileIDChanging(value);
					this.SendPropertyChanging();
					this._SavedFileID = value;
					this.SendPropertyChanged("SavedFileID");
					this.OnSavedFileIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FileName", DbType="Text NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string FileName
		{
			get
			{
				return this._FileName;
			}
			set
			{
				if ((this._FileName != value))
				{
					this.OnFileNameChanging(value);
					this.SendPropertyChanging();
					this._FileName = value;
					this.SendPropertyChanged("FileName");
					this.OnFileNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsUnpaired", DbType="Bit NOT NULL")]
		public bool IsUnpaired
		{
			get
			{
				return this._IsUnpaired;
			}
			set
			{
				if ((this._IsUnpaired != value))
				{
					this.OnIsUnpairedChanging(value);
					this.SendPropertyChanging();
					this._IsUnpaired = value;
					this.SendPropertyChanged("IsUnpaired");
					this.OnIsUnpairedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FileResult", DbType="Int NOT NULL")]
		public int FileResult
		{
			get
			{
				return this._FileResult;
			}
			set
			{
				if ((this._FileResult != value))
				{
					this.OnFileResultChanging(value);
					this.SendPropertyChanging();
					this._FileResult = value;
					this.SendPropertyChanged("FileResult");
					this.OnFileResultChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="MultipleVerificationVerifiedFile", Storage="_MultipleVerification", ThisKey="MultipleVerificationID", OtherKey="ID", IsForeignKey=true)]
		public MultipleVerification MultipleVerification
		{
			get
			{
				return this._MultipleVerification.Entity;
			}
			set
			{
				MultipleVerification previousValue = this._MultipleVerification.Entity;
				if (((previousValue != value) 
							|| (this._MultipleVerification.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._MultipleVerification.Entity = null;
						previousValue.VerifiedFile.Remove(this);
					}
					this._MultipleVerification.Entity = value;
					if ((value != null))
					{
						value.VerifiedFile.Add(this);
						this._MultipleVerificationID = value.ID;
					}
					else
					{
						this._MultipleVerificationID = default(int);
					}
					this.SendPropertyChanged("MultipleVerification");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="SavedFileVerifiedFile", Storage="_SavedFile", ThisKey="SavedFileID", OtherKey="ID", IsForeignKey=true)]
		public SavedFile SavedFile
		{
			get
			{
				return this._SavedFile.Entity;
			}
			set
			{
				SavedFile previousValue = this._SavedFile.Entity;
				if (((previousValue != value) 
							|| (this._SavedFile.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._SavedFile.Entity = null;
						previousValue.VerifiedFile.Remove(this);
					}
					this._SavedFile.Entity = value;
					if ((value != null))
					{
						value.VerifiedFile.Add(this);
						this._SavedFileID = value.ID;
					}
					else
					{
						this._SavedFileID = default(int);
					}
					this.SendPropertyChanged("SavedFile");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="VerifiedFileVerifiedSignature", Storage="_VerifiedSignature", ThisKey="ID", OtherKey="VerifiedFileID", DeleteRule="NO ACTION")]
		public EntitySet<VerifiedSignature> VerifiedSignature
		{
			get
			{
				return this._VerifiedSignature;
			}
			set
			{
				this._VerifiedSignature.Assign(value);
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
		
		private void attach_VerifiedSignature(VerifiedSignature entity)
		{
			this.SendPropertyChanging();
			entity.VerifiedFile = this;
		}
		
		private void detach_VerifiedSignature(VerifiedSignature entity)
		{
			this.SendPropertyChanging();
			entity.VerifiedFile = null;
		}
	}


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.VerifiedSignature")]
	public partial class VerifiedSignature : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private System.Nullable<int> _SavedFileID;
		
		private int _VerifiedFileID;
		
		private bool _IsSignatureNotTimestamp;
		
		private bool _IsIntegrity;
		
		private int _VerificationResult;
		
		private System.Nullable<System.DateTime> _NextVerificationTime;
		
		private string _FileName;
		
		private System.Nullable<int> _VerifiedSignatureID;
		
		private System.DateTime _VerifiedCreationTime;
		
		private bool _IsDetached;
		
		private EntityRef<SavedFile> _SavedFile;
		
		private EntityRef<VerifiedFile> _VerifiedFile;
		
		private EntitySet<VerifiedCert> _VerifiedCert;
		
		private EntityRef<VerifiedSignature> _VerifiedSignatureVerifiedSignature;
		
		private EntitySet<VerifiedSignature> _VerifiedSignatureVerifiedSignature1;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnSavedFileIDChanging(System.Nullable<int> value);
    partial void OnSavedFileIDChanged();
    partial void OnVerifiedFileIDChanging(int value);
    partial void OnVerifiedFileIDChanged();
    partial void OnIsSignatureNotTimestampChanging(bool value);
    partial void OnIsSignatureNotTimestampChanged();
    partial void OnIsIntegrityChanging(bool value);
    partial void OnIsIntegrityChanged();
    partial void OnVerificationResultChanging(int value);
    partial void OnVerificationResultChanged();
    partial void OnNextVerificationTimeChanging(System.Nullable<System.DateTime> value);
    partial void OnNextVerificationTimeChanged();
    partial void OnFileNameChanging(string value);
    partial void OnFileNameChanged();
    partial void OnVerifiedSignatureIDChanging(System.Nullable<int> value);
    partial void OnVerifiedSignatureIDChanged();
    partial void OnVerifiedCreationTimeChanging(System.DateTime value);
    partial void OnVerifiedCreationTimeChanged();
    partial void OnIsDetachedChanging(bool value);
    partial void OnIsDetachedChanged();
    #endregion
		
		public VerifiedSignature()
		{
			this._SavedFile = default(EntityRef<SavedFile>);
			this._VerifiedFile = default(EntityRef<VerifiedFile>);
			this._VerifiedCert = new EntitySet<VerifiedCert>(new Action<VerifiedCert>(this.attach_VerifiedCert), new Action<VerifiedCert>(this.detach_VerifiedCert));
			this._VerifiedSignatureVerifiedSignature = default(EntityRef<VerifiedSignature>);
			this._VerifiedSignatureVerifiedSignature1 = new EntitySet<VerifiedSignature>(new Action<VerifiedSignature>(this.attach_VerifiedSignatureVerifiedSignature1), new Action<VerifiedSignature>(this.detach_VerifiedSignatureVerifiedSignature1));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SavedFileID", DbType="Int")]
		public System.Nullable<int> SavedFileID
		{
			get
			{
				return this._SavedFileID;
			}
			set
			{
				if ((this._SavedFileID != value))
				{
					if (this._SavedFile.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnSavedFileIDChanging(value);
					this.SendPropertyChanging();
					this._SavedFileID = value;
					this.SendPropertyChanged("SavedFileID");
					this.OnSavedFileIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VerifiedFileID", DbType="Int NOT NULL")]
		public int VerifiedFileID
		{
			get
			{
				return this._VerifiedFileID;
			}
			set
			{
				if ((this._VerifiedFileID != value))
				{
					if (this._VerifiedFile.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnVerifiedFileIDChanging(value);
					this.SendPropertyChanging();
					this._VerifiedFileID = value;
					this.SendPropertyChanged("VerifiedFileID");
					this.OnVerifiedFileIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsSignatureNotTimestamp", DbType="Bit NOT NULL")]
		public bool IsSignatureNotTimestamp
		{
			get
			{
				return this._IsSignatureNotTimestamp;
			}
			set
			{
				if ((this._IsSignatureNotTimestamp != value))
				{
					this.OnIsSignatureNotTimestampChanging(value);
					this.SendPropertyChanging();
					this._IsSignatureNotTimestamp = value;
					this.SendPropertyChanged("IsSignatureNotTimestamp");
					this.OnIsSignatureNotTimestampChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsIntegrity", DbType="Bit NOT NULL")]
		public bool IsIntegrity
		{
			get
			{
				return this._IsIntegrity;
			}
			set
			{
				if ((this._IsIntegrity != value))
				{
					this.OnIsIntegrityChanging(value);
					this.SendPropertyChanging();
					this._IsIntegrity = value;
					this.SendPropertyChanged("IsIntegrity");
					this.OnIsIntegrityChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VerificationResult", DbType="Int NOT NULL")]
		public int VerificationResult
		{
			get
			{
				return this._VerificationResult;
			}
			set
			{
				if ((this._VerificationResult != value))
				{
					this.OnVerificationResultChanging(value);
					this.SendPropertyChanging();
					this._VerificationResult = value;
					this.SendPropertyChanged("VerificationResult");
					this.OnVerificationResultChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NextVerificationTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> NextVerificationTime
		{
			get
			{
				return this._NextVerificationTime;
			}
			set
			{
				if ((this._NextVerificationTime != value))
				{
					this.OnNextVerificationTimeChanging(value);
					this.SendPropertyChanging();
					this._NextVerificationTime = value;
					this.SendPropertyChanged("NextVerificationTime");
					this.OnNextVerificationTimeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FileName", DbType="Text", UpdateCheck=UpdateCheck.Never)]
		public string FileName
		{
			get
			{
				return this._FileName;
			}
			set
			{
				if ((this._FileName != value))
				{
					this.OnFileNameChanging(value);
					this.SendPropertyChanging();
					this._FileName = value;
					this.SendPropertyChanged("FileName");
					this.OnFileNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VerifiedSignatureID", DbType="Int")]
		public System.Nullable<int> VerifiedSignatureID
		{
			get
			{
				return this._VerifiedSignatureID;
			}
			set
			{
				if ((this._VerifiedSignatureID != value))
				{
					if (this._VerifiedSignatureVerifiedSignature.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnVerifiedSignatureIDChanging(value);
					this.SendPropertyChanging();
					this._VerifiedSignatureID = value;
					this.SendPropertyChanged("VerifiedSignatureID");
					this.OnVerifiedSignatureIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VerifiedCreationTime", DbType="DateTime NOT NULL")]
		public System.DateTime VerifiedCreationTime
		{
			get
			{
				return this._VerifiedCreationTime;
			}
			set
			{
				if ((this._VerifiedCreationTime != value))
				{
					this.OnVerifiedCreationTimeChanging(value);
					this.SendPropertyChanging();
					this._VerifiedCreationTime = value;
					this.SendPropertyChanged("VerifiedCreationTime");
					this.OnVerifiedCreationTimeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDetached", DbType="Bit NOT NULL")]
		public bool IsDetached
		{
			get
			{
				return this._IsDetached;
			}
			set
			{
				if ((this._IsDetached != value))
				{
					this.OnIsDetachedChanging(value);
					this.SendPropertyChanging();
					this._IsDetached = value;
					this.SendPropertyChanged("IsDetached");
					this.OnIsDetachedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="SavedFileVerifiedSignature", Storage="_SavedFile", ThisKey="SavedFileID", OtherKey="ID", IsForeignKey=true)]
		public SavedFile SavedFile
		{
			get
			{
				return this._SavedFile.Entity;
			}
			set
			{
				SavedFile previousValue = this._SavedFile.Entity;
				if (((previousValue != value) 
							|| (this._SavedFile.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._SavedFile.Entity = null;
						previousValue.VerifiedSignature.Remove(this);
					}
					this._SavedFile.Entity = value;
					if ((value != null))
					{
						value.VerifiedSignature.Add(this);
						this._SavedFileID = value.ID;
					}
					else
					{
						this._SavedFileID = default(Nullable<int>);
					}
					this.SendPropertyChanged("SavedFile");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="VerifiedFileVerifiedSignature", Storage="_VerifiedFile", ThisKey="VerifiedFileID", OtherKey="ID", IsForeignKey=true)]
		public VerifiedFile VerifiedFile
		{
			get
			{
				return this._VerifiedFile.Entity;
			}
			set
			{
				VerifiedFile previousValue = this._VerifiedFile.Entity;
				if (((previousValue != value) 
							|| (this._VerifiedFile.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._VerifiedFile.Entity = null;
						previousValue.VerifiedSignature.Remove(this);
					}
					this._VerifiedFile.Entity = value;
					if ((value != null))
					{
						value.VerifiedSignature.Add(this);
						this._VerifiedFileID = value.ID;
					}
					else
					{
						this._VerifiedFileID = default(int);
					}
					this.SendPropertyChanged("VerifiedFile");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="VerifiedSignatureVerifiedCert", Storage="_VerifiedCert", ThisKey="ID", OtherKey="VerifiedSignatureID", DeleteRule="NO ACTION")]
		public EntitySet<VerifiedCert> VerifiedCert
		{
			get
			{
				return this._VerifiedCert;
			}
			set
			{
				this._VerifiedCert.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Storage="_VerifiedSignatureVerifiedSignature", ThisKey="VerifiedSignatureID", OtherKey="ID", IsForeignKey=true)]
		public VerifiedSignature VerifiedSignatureVerifiedSignature
		{
			get
			{
				return this._VerifiedSignatureVerifiedSignature.Entity;
			}
			set
			{
				VerifiedSignature previousValue = this._VerifiedSignatureVerifiedSignature.Entity;
				if (((previousValue != value) 
							|| (this._VerifiedSignatureVerifiedSignature.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._VerifiedSignatureVerifiedSignature.Entity = null;
						previousValue.VerifiedSignatureVerifiedSignature1.Remove(this);
					}
					this._VerifiedSignatureVerifiedSignature.Entity = value;
					if ((value != null))
					{
						value.VerifiedSignatureVerifiedSignature1.Add(this);
						this._VerifiedSignatureID = value.ID;
					}
					else
					{
						this._VerifiedSignatureID = default(Nullable<int>);
					}
					this.SendPropertyChanged("VerifiedSignatureVerifiedSignature");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="VerifiedSignatureVerifiedSignature", Storage="_VerifiedSignatureVerifiedSignature1", ThisKey="ID", OtherKey="VerifiedSignatureID", DeleteRule="NO ACTION")]
		public EntitySet<VerifiedSignature> VerifiedSignatureVerifiedSignature1
		{
			get
			{
				return this._VerifiedSignatureVerifiedSignature1;
			}
			set
			{
				this._VerifiedSignatureVerifiedSignature1.Assign(value);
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
		
		private void attach_VerifiedCert(VerifiedCert entity)
		{
			this.SendPropertyChanging();
			entity.VerifiedSignature = this;
		}
		
		private void detach_VerifiedCert(VerifiedCert entity)
		{
			this.SendPropertyChanging();
			entity.VerifiedSignature = null;
		}
		
		private void attach_VerifiedSignatureVerifiedSignature1(VerifiedSignature entity)
		{
			this.SendPropertyChanging();
			entity.VerifiedSignatureVerifiedSignature = this;
		}
		
		private void detach_VerifiedSignatureVerifiedSignature1(VerifiedSignature entity)
		{
			this.SendPropertyChanging();
			entity.VerifiedSignatureVerifiedSignature = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Verze")]
	public partial class Verze : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IdVerze;
		
		private string _Verze1;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIdVerzeChanging(int value);
    partial void OnIdVerzeChanged();
    partial void OnVerze1Changing(string value);
    partial void OnVerze1Changed();
    #endregion
		
		public Verze()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="idVerze", Storage="_IdVerze", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IdVerze
		{
			get
			{
				return this._IdVerze;
			}
			set
			{
				if ((this._IdVerze != value))
				{
					this.OnIdVerzeChanging(value);
					this.SendPropertyChanging();
					this._IdVerze = value;
					this.SendPropertyChanged("IdVerze");
					this.OnIdVerzeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="verze", Storage="_Verze1", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string Verze1
		{
			get
			{
				return this._Verze1;
			}
			set
			{
				if ((this._Verze1 != value))
				{
					this.OnVerze1Changing(value);
					this.SendPropertyChanging();
					this._Verze1 = value;
					this.SendPropertyChanged("Verze1");
					this.OnVerze1Changed();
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.VysledekKonverze")]
	public partial class VysledekKonverze : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _GUID;
		
		private string _Dolozka;
		
		private string _Dolozka_HTML;
		
		private string _Evidence;
		
		private int _IdKonverze;

		private bool _DocumentOpened;

		private EntityRef<Konverze> _Konverze;

		#region Extensibility Method Definitions
		partial void OnLoaded();
		partial void OnValidate(System.Data.Linq.ChangeAction action);
		partial void OnCreated();
		partial void OnDocumentOpenedChanging(bool value);
		partial void OnDocumentOpenedChanged();
		partial void OnGUIDChanging(string value);
		partial void OnGUIDChanged();
		partial void OnDolozkaChanging(string value);
		partial void OnDolozkaChanged();
		partial void OnDolozka_HTMLChanging(string value);
		partial void OnDolozka_HTMLChanged();
		partial void OnEvidenceChanging(string value);
		partial void OnEvidenceChanged();
		partial void OnIdKonverzeChanging(int value);
		partial void OnIdKonverzeChanged();
		#endregion

		public VysledekKonverze()
		{
			this._Konverze = default(EntityRef<Konverze>);
			OnCreated();
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GUID", DbType="NVarChar(64) NOT NULL", CanBeNull=false)]
		public string GUID
		{
			get
			{
				return this._GUID;
			}
			set
			{
				if ((this._GUID != value))
				{
					OnGUIDChanging(value);
					this.SendPropertyChanging();
					this._GUID = value;
					this.SendPropertyChanged("GUID");
					OnGUIDChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="dolozka", Storage="_Dolozka", DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Dolozka
		{
			get
			{
				return this._Dolozka;
			}
			set
			{
				if ((this._Dolozka != value))
				{
					this.OnDolozkaChanging(value);
					this.SendPropertyChanging();
					this._Dolozka = value;
					this.SendPropertyChanged("Dolozka");
					this.OnDolozkaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="dolozka-HTML", Storage="_Dolozka_HTML", DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Dolozka_HTML
		{
			get
			{
				return this._Dolozka_HTML;
			}
			set
			{
				if ((this._Dolozka_HTML != value))
				{
					this.OnDolozka_HTMLChanging(value);
					this.SendPropertyChanging();
					this._Dolozka_HTML = value;
					this.SendPropertyChanged("Dolozka_HTML");
					this.OnDolozka_HTMLChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="evidence", Storage="_Evidence", DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Evidence
		{
			get
			{
				return this._Evidence;
			}
			set
			{
				if ((this._Evidence != value))
				{
					this.OnEvidenceChanging(value);
					this.SendPropertyChanging();
					this._Evidence = value;
					this.SendPropertyChanged("Evidence");
					this.OnEvidenceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="idKonverze", Storage="_IdKonverze", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					this.OnIdKonverzeChanging(value);
					this.SendPropertyChanging();
					this._IdKonverze = value;
					this.SendPropertyChanged("IdKonverze");
					this.OnIdKonverzeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocumentOpened", DbType="Bit NOT NULL")]
		public bool DocumentOpened
		{
			get
			{
				return this._DocumentOpened;
			}
			set
			{
				if ((this._DocumentOpened != value))
				{
					this.OnDocumentOpenedChanging(value);
					this.SendPropertyChanging();
					this._DocumentOpened = value;
					this.SendPropertyChanged("DocumentOpened");
					this.OnDocumentOpenedChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Konverze-VysledekKonverze", Storage="_Konverze", ThisKey="IdKonverze", OtherKey="IdKonverze", IsForeignKey=true)]
		public Konverze Konverze
		{
			get
			{
				return this._Konverze.Entity;
			}
			set
			{
				Konverze previousValue = this._Konverze.Entity;
				if (((previousValue != value) 
							|| (this._Konverze.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Konverze.Entity = null;
						previousValue.VysledekKonverze = null;
					}
					this._Konverze.Entity = value;
					if ((value != null))
					{
						value.VysledekKonverze = this;
						this._IdKonverze = value.IdKonverze;
					}
					else
					{
						this._IdKonverze = default(int);
					}
					this.SendPropertyChanged("Konverze");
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Zadatel")]
	public partial class Zadatel : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IdZadatel;
		
		private string _Zadatel1;
		
		private EntitySet<Konverze> _Konverze;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIdZadatelChanging(int value);
    partial void OnIdZadatelChanged();
    partial void OnZadatel1Changing(string value);
    partial void OnZadatel1Changed();
    #endregion
		
		public Zadatel()
		{
			this._Konverze = new EntitySet<Konverze>(new Action<Konverze>(this.attach_Konverze), new Action<Konverze>(this.detach_Konverze));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="idZadatel", Storage="_IdZadatel", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IdZadatel
		{
			get
			{
				return this._IdZadatel;
			}
			set
			{
				if ((this._IdZadatel != value))
				{
					this.OnIdZadatelChanging(value);
					this.SendPropertyChanging();
					this._IdZadatel = value;
					this.SendPropertyChanged("IdZadatel");
					this.OnIdZadatelChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="zadatel", Storage="_Zadatel1", DbType="NVarChar(2048) NOT NULL", CanBeNull=false)]
		public string Zadatel1
		{
			get
			{
				return this._Zadatel1;
			}
			set
			{
				if ((this._Zadatel1 != value))
				{
					this.OnZadatel1Changing(value);
					this.SendPropertyChanging();
					this._Zadatel1 = value;
					this.SendPropertyChanged("Zadatel1");
					this.OnZadatel1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Konverze-Zadatel", Storage="_Konverze", ThisKey="IdZadatel", OtherKey="IdZadatel", DeleteRule="NO ACTION")]
		public EntitySet<Konverze> Konverze
		{
			get
			{
				return this._Konverze;
			}
			set
			{
				this._Konverze.Assign(value);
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
		
		private void attach_Konverze(Konverze entity)
		{
			this.SendPropertyChanging();
			entity.Zadatel = this;
		}
		
		private void detach_Konverze(Konverze entity)
		{
			this.SendPropertyChanging();
			entity.Zadatel = null;
		}
	}
}
#pragma warning restore 1591
