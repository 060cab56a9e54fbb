/*
 * Maps rows of dbo.UserAuditFile. Each row links one User (by UserGuid) to one AuditFile (by ID),
 * and those two foreign keys form its composite primary key; it also stores a signing time, a lock
 * flag and a note. Each key column can be set directly only until its matching reference is loaded
 * or assigned. After that it changes by assigning User or AuditFile, which copies the related key
 * into the field and registers this row in the related object's UserAuditFile collection.
 */
namespace DBSqlLibrary.DB
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UserAuditFile")]
	public partial class UserAuditFile : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Nullable: null means no signing time is stored.
		/// </summary>
		private System.Nullable<System.DateTime> _SigningTime;
		
		private string _UserGuid;
		
		private int _ID;
		
		private bool _Locked;
		
		private string _SigningNote;
		
		private EntityRef<User> _User;
		
		private EntityRef<AuditFile> _AuditFile;
		
    #region Extensability Method Definitions
    partial void OnCreated();
    partial void OnSigningTimeChanging(System.Nullable<System.DateTime> value);
    partial void OnSigningTimeChanged();
    partial void OnUserGuidChanging(string value);
    partial void OnUserGuidChanged();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnLockedChanging(bool value);
    partial void OnLockedChanged();
    partial void OnSigningNoteChanging(string value);
    partial void OnSigningNoteChanged();
    #endregion
		public UserAuditFile()
		{
			this._User = default(EntityRef<User>);
			this._AuditFile = default(EntityRef<AuditFile>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SigningTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> SigningTime
		{
			get
			{
				return this._SigningTime;
			}
			set
			{
				// Lifted comparison: null against null counts as equal, and null against a value
				// counts as a change.
				if ((this._SigningTime != value))
				{
					this.OnSigningTimeChanging(value);
					this.SendPropertyChanging();
					this._SigningTime = value;
					this.SendPropertyChanged("SigningTime");
					this.OnSigningTimeChanged();
				}
			}
		}
		
		/// <summary>
		/// Part of the composite key together with ID. Neither column is generated, so both must be
		/// set, directly or through the references, before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserGuid", DbType="NVarChar(1024) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
					if (this._User.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnUserGuidChanging(value);
					this.SendPropertyChanging();
					this._UserGuid = value;
					this.SendPropertyChanged("UserGuid");
					this.OnUserGuidChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					// ID refers to the AuditFile row, so this setter is guarded by _AuditFile, not
					// _User.
					if (this._AuditFile.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Locked", DbType="Bit NOT NULL")]
		public bool Locked
		{
			get
			{
				return this._Locked;
			}
			set
			{
				if ((this._Locked != value))
				{
					this.OnLockedChanging(value);
					this.SendPropertyChanging();
					this._Locked = value;
					this.SendPropertyChanged("Locked");
					this.OnLockedChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) is left out of concurrency checks on update, so a concurrent change to the
		/// note is not detected.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SigningNote", DbType="NVarChar(MAX)", UpdateCheck=UpdateCheck.Never)]
		public string SigningNote
		{
			get
			{
				return this._SigningNote;
			}
			set
			{
				if ((this._SigningNote != value))
				{
					this.OnSigningNoteChanging(value);
					this.SendPropertyChanging();
					this._SigningNote = value;
					this.SendPropertyChanged("SigningNote");
					this.OnSigningNoteChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Participator 2", Storage="_User", ThisKey="UserGuid", OtherKey="UserGuid", IsForeignKey=true)]
		public User User
		{
			get
			{
				return this._User.Entity;
			}
			set
			{
				// Example: moving this row from user A to user B first removes it from
				// A.UserAuditFile, whose detach callback sets User to null; that call finds Entity
				// already null and stops. It then adds the row to B.UserAuditFile, whose attach
				// callback sets User to B; that call finds B already stored and stops. Finally
				// _UserGuid takes B's UserGuid.
				User previousValue = this._User.Entity;
				if (((previousValue != value) 
							|| (this._User.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._User.Entity = null;
						previousValue.UserAuditFile.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						value.UserAuditFile.Add(this);
						this._UserGuid = value.UserGuid;
					}
					else
					{
						this._UserGuid = default(string);
					}
					this.SendPropertyChanged("User");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Participator1", Storage="_AuditFile", ThisKey="ID", OtherKey="ID", IsForeignKey=true)]
		public AuditFile AuditFile
		{
			get
			{
				return this._AuditFile.Entity;
			}
			set
			{
				AuditFile previousValue = this._AuditFile.Entity;
				if (((previousValue != value) 
							|| (this._AuditFile.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._AuditFile.Entity = null;
						previousValue.UserAuditFile.Remove(this);
					}
					this._AuditFile.Entity = value;
					if ((value != null))
					{
						// Registers this row in the AuditFile's own UserAuditFile collection; User
						// and AuditFile both keep a collection with that name.
						value.UserAuditFile.Add(this);
						this._ID = value.ID;
					}
					else
					{
						this._ID = default(int);
					}
					this.SendPropertyChanged("AuditFile");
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
}
