/*
 * LINQ to SQL entity classes for three tables: a link row joining a user group to a user by a
 * two-column key, a role lookup that owns a set of users, and a user record with optional
 * certificate links, a role link and a set of Konverze rows. Every property setter follows the
 * same order: compare with the stored value, raise PropertyChanging, write the field, then raise
 * PropertyChanged with the property name. LINQ to SQL relies on PropertyChanging to capture
 * original values before an edit. Reference setters keep both ends of a relation in step by
 * updating the other side's EntitySet and copying its key into the local foreign-key field.
 * EntitySet add and remove callbacks set the back-reference on the other side.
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
	/// Each row is identified by the pair UserGuid and ID; both parts are also foreign keys, so the
	/// scalar setters and the reference setters below guard each other.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UserGroupUser")]
	public class UserGroupUser : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed to every PropertyChanging
		/// call, so no new args object is allocated per change; listeners get no property name from
		/// it.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _UserGuid;
		
		private int _ID;

		private EntityRef<UserGroup> _UserGroup;
		
		private EntityRef<User> _User;
		
		public UserGroupUser()
		{
			this._UserGroup = default(EntityRef<UserGroup>);
			this._User = default(EntityRef<User>);
		}
		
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
					// Once the User reference has been loaded or assigned, the key may only change
					// through the User property, which copies the key itself; writing the scalar
					// directly would let the key and the reference disagree, so it throws instead.
					if (this._User.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._UserGuid = value;
					this.SendPropertyChanged("UserGuid");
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
					// Same guard as UserGuid, tied to the UserGroup reference: after that
					// reference is set, ID can only change by assigning a different group.
					if (this._UserGroup.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserGroupParticipator1", Storage="_UserGroup", ThisKey="ID", OtherKey="ID", IsForeignKey=true)]
		public UserGroup UserGroup
		{
			get
			{
				return this._UserGroup.Entity;
			}
			set
			{
				UserGroup previousValue = this._UserGroup.Entity;
				// The second test lets a first assignment, even of null, go through while the
				// reference is still unloaded, so it becomes marked as assigned and the events
				// still fire.
				if (((previousValue != value) 
							|| (this._UserGroup.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The stored reference is cleared before the previous group's set is told
						// to remove this row. If that removal calls back into this setter with
						// null, previousValue already reads null, the reference already counts as
						// assigned, and the call changes nothing instead of recursing.
						this._UserGroup.Entity = null;
						previousValue.UserGroupUser.Remove(this);
					}
					this._UserGroup.Entity = value;
					if ((value != null))
					{
						// Adds this row to the new group's set, then writes the key straight into
						// the field; going through the ID setter would throw, because the
						// reference now counts as assigned. Example: assigning a group whose ID is
						// 7 leaves _ID at 7.
						value.UserGroupUser.Add(this);
						this._ID = value.ID;
					}
					else
					{
						// Clearing the group resets the key part to 0, not to a missing value,
						// since the column is a non-null int.
						this._ID = default(int);
					}
					this.SendPropertyChanged("UserGroup");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserGroupParticipator2", Storage="_User", ThisKey="UserGuid", OtherKey="UserGuid", IsForeignKey=true)]
		public User User
		{
			get
			{
				return this._User.Entity;
			}
			set
			{
				// Mirrors the UserGroup setter for the other half of the key; clearing the user
				// sets UserGuid to null even though the column is NOT NULL.
				User previousValue = this._User.Entity;
				if (((previousValue != value) 
							|| (this._User.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._User.Entity = null;
						previousValue.UserGroupUser.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						value.UserGroupUser.Add(this);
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

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// The check makes raising safe when nobody has subscribed; every setter calls this
				// before it writes its field.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UserRoleEnum")]
	public class UserRoleEnum : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Primary key of the role row; the User set is matched to users through this value.
		/// </summary>
		private int _IdRole;
		
		private string _Role;
		
		private EntitySet<User> _User;

		public UserRoleEnum()
		{
			// The callbacks run when a user is added to or removed from the set and point that
			// user's reference at this role or clear it.
			this._User = new EntitySet<User>(attach_User, detach_User);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdRole", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					this.SendPropertyChanging();
					this._IdRole = value;
					this.SendPropertyChanged("IdRole");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Role", DbType="NVarChar(64) NOT NULL", CanBeNull=false)]
		public string Role
		{
			get
			{
				return this._Role;
			}
			set
			{
				if ((this._Role != value))
				{
					this.SendPropertyChanging();
					this._Role = value;
					this.SendPropertyChanged("Role");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserUserRole", Storage="_User", ThisKey="IdRole", OtherKey="IdRole", DeleteRule="NO ACTION")]
		public EntitySet<User> User
		{
			get
			{
				return this._User;
			}
			set
			{
				// Assign replaces the set's whole contents with the given users; the getter always
				// returns the same set instance, made in the constructor.
				this._User.Assign(value);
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
		
		private void attach_User(User entity)
		{
			this.SendPropertyChanging();
			// Raises PropertyChanging on this role before setting the user's back-reference, so
			// both ends of the relation agree after an Add.
			entity.UserRoleEnum = this;
		}
		
		private void detach_User(User entity)
		{
			this.SendPropertyChanging();
			// On removal the user's reference to a role is cleared; what happens to that user's
			// key column is left to the user's own setter.
			entity.UserRoleEnum = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Uzivatel")]
	public class Uzivatel : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _Jmeno;
		
		private string _Login;
		
		private int _Role;
		
		private string _Heslo;
		
		private string _CzechpointLogin;
		
		private string _CzechpointHeslo;
		
		private bool _AutoLogin;
		
		/// <summary>
		/// Null means no qualified certificate is linked; the KvalifikovanyCertifikat reference
		/// below fills this key.
		/// </summary>
		private System.Nullable<int> _IdKvalifikovanyCertifikat;
		
		private System.Nullable<int> _IdKomercniCertifikat;
		
		private bool _ELKonverze;
		
		private bool _LEKonverze;
		
		private EntityRef<KomercniCertifikat> _KomercniCertifikat;
		
		/// <summary>
		/// Konverze rows are matched to this user by Login, the primary key, with attach and detach
		/// callbacks set in the constructor.
		/// </summary>
		private EntitySet<Konverze> _Konverze;
		
		private EntityRef<KvalifikovanyCertifikat> _KvalifikovanyCertifikat;
		
		private EntityRef<Enum_UzivatelskaRole> _Enum_UzivatelskaRole;
		/// <summary>
		/// Only the set needs building here; the three single references start empty and unloaded.
		/// </summary>
		public Uzivatel()
		{
			this._KomercniCertifikat = default(EntityRef<KomercniCertifikat>);
			this._Konverze = new EntitySet<Konverze>(new Action<Konverze>(this.attach_Konverze), new Action<Konverze>(this.detach_Konverze));
			this._KvalifikovanyCertifikat = default(EntityRef<KvalifikovanyCertifikat>);
			this._Enum_UzivatelskaRole = default(EntityRef<Enum_UzivatelskaRole>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="jmeno", Storage="_Jmeno", DbType="NVarChar(128) NOT NULL", CanBeNull=false)]
		public string Jmeno
		{
			get
			{
				return this._Jmeno;
			}
			set
			{
				if ((this._Jmeno != value))
				{
					this.SendPropertyChanging();
					this._Jmeno = value;
					this.SendPropertyChanged("Jmeno");
				}
			}
		}
		
		/// <summary>
		/// Login is the primary key and also the join key for the Konverze set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="login", Storage="_Login", DbType="NVarChar(128) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="role", Storage="_Role", DbType="Int NOT NULL")]
		public int Role
		{
			get
			{
				return this._Role;
			}
			set
			{
				if ((this._Role != value))
				{
					this.SendPropertyChanging();
					this._Role = value;
					this.SendPropertyChanged("Role");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="czechpointLogin", Storage="_CzechpointLogin", DbType="NVarChar(256) NOT NULL", CanBeNull=false)]
		public string CzechpointLogin
		{
			get
			{
				return this._CzechpointLogin;
			}
			set
			{
				if ((this._CzechpointLogin != value))
				{
					this.SendPropertyChanging();
					this._CzechpointLogin = value;
					this.SendPropertyChanged("CzechpointLogin");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="czechpointHeslo", Storage="_CzechpointHeslo", DbType="NVarChar(256) NOT NULL", CanBeNull=false)]
		public string CzechpointHeslo
		{
			get
			{
				return this._CzechpointHeslo;
			}
			set
			{
				if ((this._CzechpointHeslo != value))
				{
					this.SendPropertyChanging();
					this._CzechpointHeslo = value;
					this.SendPropertyChanged("CzechpointHeslo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="autoLogin", Storage="_AutoLogin", DbType="Bit NOT NULL")]
		public bool AutoLogin
		{
			get
			{
				return this._AutoLogin;
			}
			set
			{
				if ((this._AutoLogin != value))
				{
					this.SendPropertyChanging();
					this._AutoLogin = value;
					this.SendPropertyChanged("AutoLogin");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="idKvalifikovanyCertifikat", Storage="_IdKvalifikovanyCertifikat", DbType="Int")]
		public System.Nullable<int> IdKvalifikovanyCertifikat
		{
			get
			{
				return this._IdKvalifikovanyCertifikat;
			}
			set
			{
				// Comparison on nullable ints treats two nulls as equal and null against a number
				// as different, so setting null over 5 raises both events and null over null
				// raises none.
				if ((this._IdKvalifikovanyCertifikat != value))
				{
					this.SendPropertyChanging();
					this._IdKvalifikovanyCertifikat = value;
					this.SendPropertyChanged("IdKvalifikovanyCertifikat");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="idKomercniCertifikat", Storage="_IdKomercniCertifikat", DbType="Int")]
		public System.Nullable<int> IdKomercniCertifikat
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ELKonverze", DbType="Bit NOT NULL")]
		public bool ELKonverze
		{
			get
			{
				return this._ELKonverze;
			}
			set
			{
				if ((this._ELKonverze != value))
				{
					this.SendPropertyChanging();
					this._ELKonverze = value;
					this.SendPropertyChanged("ELKonverze");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LEKonverze", DbType="Bit NOT NULL")]
		public bool LEKonverze
		{
			get
			{
				return this._LEKonverze;
			}
			set
			{
				if ((this._LEKonverze != value))
				{
					this.SendPropertyChanging();
					this._LEKonverze = value;
					this.SendPropertyChanged("LEKonverze");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Uzivatel-KomercniCertifikat", Storage="_KomercniCertifikat", ThisKey="IdKomercniCertifikat", OtherKey="IdKomercniCertifikat", IsForeignKey=true)]
		public KomercniCertifikat KomercniCertifikat
		{
			get
			{
				return this._KomercniCertifikat.Entity;
			}
			set
			{
				KomercniCertifikat previousValue = this._KomercniCertifikat.Entity;
				// Same pattern as the other reference setters: unlink from the previous
				// certificate's Uzivatel set, link to the new one and copy its key.
				if (((previousValue != value) 
							|| (this._KomercniCertifikat.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._KomercniCertifikat.Entity = null;
						previousValue.Uzivatel.Remove(this);
					}
					this._KomercniCertifikat.Entity = value;
					if ((value != null))
					{
						value.Uzivatel.Add(this);
						// Example: assigning a certificate whose IdKomercniCertifikat is 12 stores
						// 12 in the local key without going through the IdKomercniCertifikat
						// setter, so no extra property events fire for the key.
						this._IdKomercniCertifikat = value.IdKomercniCertifikat;
					}
					else
					{
						// Clearing the certificate sets the nullable key to null, so the column is
						// stored as empty.
						this._IdKomercniCertifikat = default(Nullable<int>);
					}
					this.SendPropertyChanged("KomercniCertifikat");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Uzivatel-Konverze", Storage="_Konverze", ThisKey="Login", OtherKey="Login", DeleteRule="NO ACTION")]
		public EntitySet<Konverze> Konverze
		{
			get
			{
				return this._Konverze;
			}
			set
			{
				// Replaces all Konverze linked to this user; each added row is attached through
				// attach_Konverze.
				this._Konverze.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Uzivatel-KvalifikovanyCertifikat", Storage="_KvalifikovanyCertifikat", ThisKey="IdKvalifikovanyCertifikat", OtherKey="IdKvalifikovanyCertifikat", IsForeignKey=true)]
		public KvalifikovanyCertifikat KvalifikovanyCertifikat
		{
			get
			{
				return this._KvalifikovanyCertifikat.Entity;
			}
			set
			{
				KvalifikovanyCertifikat previousValue = this._KvalifikovanyCertifikat.Entity;
				if (((previousValue != value) 
							|| (this._KvalifikovanyCertifikat.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._KvalifikovanyCertifikat.Entity = null;
						previousValue.Uzivatel.Remove(this);
					}
					this._KvalifikovanyCertifikat.Entity = value;
					if ((value != null))
					{
						value.Uzivatel.Add(this);
						this._IdKvalifikovanyCertifikat = value.IdKvalifikovanyCertifikat;
					}
					else
					{
						this._IdKvalifikovanyCertifikat = default(Nullable<int>);
					}
					this.SendPropertyChanged("KvalifikovanyCertifikat");
				}
			}
		}
		
		/// <summary>
		/// The Role column is the foreign key here, matched to IdUzivatelskaRole on the other side,
		/// so Role and this reference always move together when set through this property.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Uzivatel-Role", Storage="_Enum_UzivatelskaRole", ThisKey="Role", OtherKey="IdUzivatelskaRole", IsForeignKey=true)]
		public Enum_UzivatelskaRole Enum_UzivatelskaRole
		{
			get
			{
				return this._Enum_UzivatelskaRole.Entity;
			}
			set
			{
				Enum_UzivatelskaRole previousValue = this._Enum_UzivatelskaRole.Entity;
				if (((previousValue != value) 
							|| (this._Enum_UzivatelskaRole.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Enum_UzivatelskaRole.Entity = null;
						previousValue.Uzivatel.Remove(this);
					}
					this._Enum_UzivatelskaRole.Entity = value;
					if ((value != null))
					{
						value.Uzivatel.Add(this);
						// Example: assigning a role whose IdUzivatelskaRole is 2 sets Role to 2;
						// clearing the reference sets Role to 0.
						this._Role = value.IdUzivatelskaRole;
					}
					else
					{
						this._Role = default(int);
					}
					this.SendPropertyChanged("Enum_UzivatelskaRole");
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
		
		private void attach_Konverze(Konverze entity)
		{
			this.SendPropertyChanging();
			// Sets the back-reference on the added Konverze through its LoginUzivatel property,
			// after raising PropertyChanging on this user.
			entity.LoginUzivatel = this;
		}
		
		private void detach_Konverze(Konverze entity)
		{
			this.SendPropertyChanging();
			// Clears the removed row's link to this user, so its side of the relation no longer
			// points here.
			entity.LoginUzivatel = null;
		}
	}
}
#pragma warning restore 1591
