/*
 * Maps rows of the dbo.User table, keyed by a caller-supplied UserGuid string. Each row has
 * account data columns, five collections of rows that reference the user through their UserGuid
 * column, and one reference to a UserRoleEnum row through IdRole. IdRole and UserRoleEnum must
 * agree: once the reference is loaded or assigned, IdRole changes only by assigning a different
 * UserRoleEnum, which copies that row's IdRole into the field. Setters raise change events around
 * each write, and the collection callbacks keep each child's User reference pointing at the owning
 * User.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.User")]
	public partial class User : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _UserGuid;
		
		private string _FullName;
		
		private int _IdRole;
		
		private string _Login;
		
		private string _PasswordHash;
		
		private string _ForgottenPasswordHint;
		
		private System.DateTime _AccountCreatedDate;
		
		private System.DateTime _AccountLastUpdateDate;
		
		private string _Settings;
		
		private string _Email;
		
		private bool _IsAuditor;
		
		private bool _IsBlocked;
		
		private EntitySet<Audit> _Audit;
		
		private EntitySet<UserAuditFile> _UserAuditFile;
		
		private EntitySet<DetachedSignatureFile> _DetachedSignatureFile;
		
		private EntitySet<UserGroup> _UserGroup;
		
		private EntitySet<UserGroupUser> _UserGroupUser;
		
		/// <summary>
		/// Starts with no loaded or assigned value. That state is what lets IdRole be set directly
		/// on a new object.
		/// </summary>
		private EntityRef<UserRoleEnum> _UserRoleEnum;
		
    #region Extensability Method Definitions
    partial void OnCreated();
    partial void OnUserGuidChanging(string value);
    partial void OnUserGuidChanged();
    partial void OnFullNameChanging(string value);
    partial void OnFullNameChanged();
    partial void OnIdRoleChanging(int value);
    partial void OnIdRoleChanged();
    partial void OnLoginChanging(string value);
    partial void OnLoginChanged();
    partial void OnPasswordHashChanging(string value);
    partial void OnPasswordHashChanged();
    partial void OnForgottenPasswordHintChanging(string value);
    partial void OnForgottenPasswordHintChanged();
    partial void OnAccountCreatedDateChanging(System.DateTime value);
    partial void OnAccountCreatedDateChanged();
    partial void OnAccountLastUpdateDateChanging(System.DateTime value);
    partial void OnAccountLastUpdateDateChanged();
    partial void OnSettingsChanging(string value);
    partial void OnSettingsChanged();
    partial void OnEmailChanging(string value);
    partial void OnEmailChanged();
    partial void OnIsAuditorChanging(bool value);
    partial void OnIsAuditorChanged();
    partial void OnIsBlockedChanging(bool value);
    partial void OnIsBlockedChanged();
    #endregion
		public User()
		{
			this._Audit = new EntitySet<Audit>(new Action<Audit>(this.attach_Audit), new Action<Audit>(this.detach_Audit));
			this._UserAuditFile = new EntitySet<UserAuditFile>(new Action<UserAuditFile>(this.attach_UserAuditFile), new Action<UserAuditFile>(this.detach_UserAuditFile));
			this._DetachedSignatureFile = new EntitySet<DetachedSignatureFile>(new Action<DetachedSignatureFile>(this.attach_DetachedSignatureFile), new Action<DetachedSignatureFile>(this.detach_DetachedSignatureFile));
			this._UserGroup = new EntitySet<UserGroup>(new Action<UserGroup>(this.attach_UserGroup), new Action<UserGroup>(this.detach_UserGroup));
			this._UserGroupUser = new EntitySet<UserGroupUser>(new Action<UserGroupUser>(this.attach_UserGroupUser), new Action<UserGroupUser>(this.detach_UserGroupUser));
			// The explicit default leaves the reference unassigned, so IdRole stays writable until
			// UserRoleEnum is set.
			this._UserRoleEnum = default(EntityRef<UserRoleEnum>);
			OnCreated();
		}
		
		/// <summary>
		/// The primary key is not generated by the database. The caller must set it before insert,
		/// and it is limited to 1024 characters.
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
					this.OnUserGuidChanging(value);
					this.SendPropertyChanging();
					this._UserGuid = value;
					this.SendPropertyChanged("UserGuid");
					this.OnUserGuidChanged();
				}
			}
		}

        /// <summary>
        /// Uses the short Column alias; the mapping is the same as the fully qualified
        /// ColumnAttribute on the other columns.
        /// </summary>
        [Column(Storage = "_FullName", DbType = "NVarChar(128) NOT NULL", CanBeNull = false)]
        public string FullName
        {
			get
			{
				return this._FullName;
			}
			set
			{
				if ((this._FullName != value))
				{
					this.OnFullNameChanging(value);
					this.SendPropertyChanging();
					this._FullName = value;
					this.SendPropertyChanged("FullName");
					this.OnFullNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdRole", DbType="Int NOT NULL")]
		public int IdRole
		{
			get
			{
				return this._IdRole;
			}
			set
			{
				if ((this._IdRole != value))
				{
					// Once UserRoleEnum has been loaded or assigned, changing the key directly
					// would leave the reference pointing at a row with a different IdRole, so the
					// library exception is thrown instead. Change the role by assigning
					// UserRoleEnum. Example: after UserRoleEnum is set to a row with IdRole 2,
					// setting IdRole = 3 throws, while setting IdRole = 2 fails the inequality
					// test and does nothing.
					if (this._UserRoleEnum.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnIdRoleChanging(value);
					this.SendPropertyChanging();
					this._IdRole = value;
					this.SendPropertyChanged("IdRole");
					this.OnIdRoleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Login", DbType="NVarChar(128) NOT NULL", CanBeNull=false)]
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
					this.OnLoginChanging(value);
					this.SendPropertyChanging();
					this._Login = value;
					this.SendPropertyChanged("Login");
					this.OnLoginChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PasswordHash", DbType="NVarChar(2048) NOT NULL", CanBeNull=false)]
		public string PasswordHash
		{
			get
			{
				return this._PasswordHash;
			}
			set
			{
				if ((this._PasswordHash != value))
				{
					this.OnPasswordHashChanging(value);
					this.SendPropertyChanging();
					this._PasswordHash = value;
					this.SendPropertyChanged("PasswordHash");
					this.OnPasswordHashChanged();
				}
			}
		}
		
		/// <summary>
		/// NText columns are left out of concurrency checks because SQL Server cannot compare ntext
		/// values in an update's WHERE clause. A concurrent change to this column is therefore not
		/// detected.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ForgottenPasswordHint", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string ForgottenPasswordHint
		{
			get
			{
				return this._ForgottenPasswordHint;
			}
			set
			{
				if ((this._ForgottenPasswordHint != value))
				{
					this.OnForgottenPasswordHintChanging(value);
					this.SendPropertyChanging();
					this._ForgottenPasswordHint = value;
					this.SendPropertyChanged("ForgottenPasswordHint");
					this.OnForgottenPasswordHintChanged();
				}
			}
		}
		
		/// <summary>
		/// A DateTime cannot be null here; an unset value is DateTime.MinValue, which is outside
		/// the SQL Server datetime range and fails at submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountCreatedDate", DbType="DateTime NOT NULL")]
		public System.DateTime AccountCreatedDate
		{
			get
			{
				return this._AccountCreatedDate;
			}
			set
			{
				if ((this._AccountCreatedDate != value))
				{
					this.OnAccountCreatedDateChanging(value);
					this.SendPropertyChanging();
					this._AccountCreatedDate = value;
					this.SendPropertyChanged("AccountCreatedDate");
					this.OnAccountCreatedDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountLastUpdateDate", DbType="DateTime NOT NULL")]
		public System.DateTime AccountLastUpdateDate
		{
			get
			{
				return this._AccountLastUpdateDate;
			}
			set
			{
				if ((this._AccountLastUpdateDate != value))
				{
					this.OnAccountLastUpdateDateChanging(value);
					this.SendPropertyChanging();
					this._AccountLastUpdateDate = value;
					this.SendPropertyChanged("AccountLastUpdateDate");
					this.OnAccountLastUpdateDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Settings", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string Settings
		{
			get
			{
				return this._Settings;
			}
			set
			{
				if ((this._Settings != value))
				{
					this.OnSettingsChanging(value);
					this.SendPropertyChanging();
					this._Settings = value;
					this.SendPropertyChanged("Settings");
					this.OnSettingsChanged();
				}
			}
		}
		
		/// <summary>
		/// This column may be null in the database, unlike the other NVarChar columns of this
		/// class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Email", DbType="NVarChar(2048)")]
		public string Email
		{
			get
			{
				return this._Email;
			}
			set
			{
				if ((this._Email != value))
				{
					this.OnEmailChanging(value);
					this.SendPropertyChanging();
					this._Email = value;
					this.SendPropertyChanged("Email");
					this.OnEmailChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsAuditor", DbType="Bit NOT NULL")]
		public bool IsAuditor
		{
			get
			{
				return this._IsAuditor;
			}
			set
			{
				if ((this._IsAuditor != value))
				{
					this.OnIsAuditorChanging(value);
					this.SendPropertyChanging();
					this._IsAuditor = value;
					this.SendPropertyChanged("IsAuditor");
					this.OnIsAuditorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsBlocked", DbType="Bit NOT NULL")]
		public bool IsBlocked
		{
			get
			{
				return this._IsBlocked;
			}
			set
			{
				if ((this._IsBlocked != value))
				{
					this.OnIsBlockedChanging(value);
					this.SendPropertyChanging();
					this._IsBlocked = value;
					this.SendPropertyChanged("IsBlocked");
					this.OnIsBlockedChanged();
				}
			}
		}
		
		/// <summary>
		/// Holds Audit rows whose UserGuid equals this user's UserGuid; both sides use the same
		/// column name.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="AuditCreator", Storage="_Audit", ThisKey="UserGuid", OtherKey="UserGuid", DeleteRule="NO ACTION")]
		public EntitySet<Audit> Audit
		{
			get
			{
				return this._Audit;
			}
			set
			{
				this._Audit.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Participator 2", Storage="_UserAuditFile", ThisKey="UserGuid", OtherKey="UserGuid", DeleteRule="NO ACTION")]
		public EntitySet<UserAuditFile> UserAuditFile
		{
			get
			{
				return this._UserAuditFile;
			}
			set
			{
				this._UserAuditFile.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserDetachedSignatureFile", Storage="_DetachedSignatureFile", ThisKey="UserGuid", OtherKey="UserGuid", DeleteRule="NO ACTION")]
		public EntitySet<DetachedSignatureFile> DetachedSignatureFile
		{
			get
			{
				return this._DetachedSignatureFile;
			}
			set
			{
				this._DetachedSignatureFile.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserGroupCreator", Storage="_UserGroup", ThisKey="UserGuid", OtherKey="UserGuid", DeleteRule="NO ACTION")]
		public EntitySet<UserGroup> UserGroup
		{
			get
			{
				return this._UserGroup;
			}
			set
			{
				this._UserGroup.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserGroupParticipator2", Storage="_UserGroupUser", ThisKey="UserGuid", OtherKey="UserGuid", DeleteRule="NO ACTION")]
		public EntitySet<UserGroupUser> UserGroupUser
		{
			get
			{
				return this._UserGroupUser;
			}
			set
			{
				this._UserGroupUser.Assign(value);
			}
		}
		
		/// <summary>
		/// IsForeignKey marks this side as the holder of the key: IdRole in this row refers to
		/// IdRole in a UserRoleEnum row.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserUserRole", Storage="_UserRoleEnum", ThisKey="IdRole", OtherKey="IdRole", IsForeignKey=true)]
		public UserRoleEnum UserRoleEnum
		{
			get
			{
				return this._UserRoleEnum.Entity;
			}
			set
			{
				UserRoleEnum previousValue = this._UserRoleEnum.Entity;
				// The body runs when the target differs or when the reference was never loaded or
				// assigned. Example: on a new User, assigning null finds previous null equal to
				// value, but HasLoadedOrAssignedValue is false. The body then records the
				// reference as assigned and sets _IdRole to 0, and after that IdRole can no longer
				// be set directly.
				if (((previousValue != value) 
							|| (this._UserRoleEnum.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the removal from the old role's
						// collection. If that collection's detach callback sets this property back
						// to null, the re-entrant call finds no change and returns.
						this._UserRoleEnum.Entity = null;
						previousValue.User.Remove(this);
					}
					// The new value is stored before Add for the same reason: a re-entrant call
					// from the new collection's attach callback finds it already in place.
					this._UserRoleEnum.Entity = value;
					if ((value != null))
					{
						value.User.Add(this);
						// Writes the field rather than the IdRole property, because the property
						// would throw now that the reference holds a value.
						this._IdRole = value.IdRole;
					}
					else
					{
						// A null role resets the key to 0.
						this._IdRole = default(int);
					}
					this.SendPropertyChanged("UserRoleEnum");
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
		
		/// <summary>
		/// Invoked by _Audit when an Audit is added. It raises this object's changing notification
		/// and sets the child's User to this instance.
		/// </summary>
		private void attach_Audit(Audit entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		/// <summary>
		/// Invoked when an Audit leaves the collection; it clears the child's User reference.
		/// </summary>
		private void detach_Audit(Audit entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_UserAuditFile(UserAuditFile entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_UserAuditFile(UserAuditFile entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_DetachedSignatureFile(DetachedSignatureFile entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_DetachedSignatureFile(DetachedSignatureFile entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_UserGroup(UserGroup entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_UserGroup(UserGroup entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		/// <summary>
		/// A UserGroupUser row carries both a User and a UserGroup reference. This callback sets
		/// the first; UserGroup.attach_UserGroupUser sets the second.
		/// </summary>
		private void attach_UserGroupUser(UserGroupUser entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_UserGroupUser(UserGroupUser entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
	}
}
