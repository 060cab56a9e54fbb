/*
 * Maps one row of the Uzivatel table for LINQ to SQL and makes it serializable through
 * DataContract. Each scalar setter raises PropertyChanging before it writes and PropertyChanged
 * after, so the DataContext's change tracker can keep the old value. Three foreign-key references
 * (KomercniCertifikat, KvalifikovanyCertifikat, Enum_UzivatelskaRole) keep their id column and the
 * other side's collection in step. The Konverze1 set links conversions by Login through attach and
 * detach callbacks. Initialize builds these holders and runs both from the constructor and before
 * deserialization, while the serializing flag is true only between OnSerializing and OnSerialized.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;
using System.Data;
using System.Security.Cryptography;
using AutorizovanaKonverzeGlobals;
using Extensions = AutorizovanaKonverzeGlobals.Extensions;
using RegularExpressions = AutorizovanaKonverzeGlobals.RegularExpressions;

namespace AutorizovanaKonverze.Database
{
	[global::System.Data.Linq.Mapping.TableAttribute()]
    [DataContract()]
    public class Uzivatel : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args object with an empty property name is passed for every PropertyChanging
		/// event, so no per-property object is allocated; listeners cannot tell from it which
		/// property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _Jmeno;
		
		private string _Login;
		
		/// <summary>
		/// Role id; it is also the ThisKey of the Enum_UzivatelskaRole association, and that
		/// reference's setter overwrites it directly.
		/// </summary>
		private int _Role;
		
		private string _Heslo;
		
		private string _CzechpointLogin;
		
		private string _CzechpointHeslo;
		
		private bool _AutoLogin;
		
		/// <summary>
		/// Ids for the two certificate associations; null means no certificate is linked. The
		/// reference setters write these fields directly, bypassing the property setters.
		/// </summary>
		private System.Nullable<int> _IdKvalifikovanyCertifikat;
		
		private System.Nullable<int> _IdKomercniCertifikat;

        private bool _ELKonverze;

        private bool _LEKonverze;

		/// <summary>
		/// A default EntityRef starts with no loaded or assigned value, which the reference setters
		/// test for.
		/// </summary>
		private EntityRef<KomercniCertifikat> _KomercniCertifikat;
		
		private EntitySet<Konverze1> _Konverze1;
		
		private EntityRef<KvalifikovanyCertifikat> _KvalifikovanyCertifikat;
		
		private EntityRef<Enum_UzivatelskaRole> _Enum_UzivatelskaRole;

		/// <summary>
		/// The Konverze1 getter reads this flag to avoid loading related rows while the object is
		/// being serialized.
		/// </summary>
		private bool serializing;

		public Uzivatel()
		{
			this.Initialize();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="jmeno", Storage="_Jmeno", DbType="NVarChar(128) NOT NULL", CanBeNull=false)]
		[DataMember(Order = 1)]
		public string Jmeno
		{
			get
			{
				return this._Jmeno;
			}
			set
			{
				// Every setter compares first, so assigning the current value raises no events and
				// does not mark the row as changed.
				if ((this._Jmeno != value))
				{
					this.SendPropertyChanging();
					this._Jmeno = value;
					this.SendPropertyChanged("Jmeno");
				}
			}
		}
		
		/// <summary>
		/// Login is the primary key and also the ThisKey of the Konverze1 association, which
		/// matches conversions whose Login equals this value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="login", Storage="_Login", DbType="NVarChar(128) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		[DataMember(Order = 2)]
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
		[DataMember(Order = 3)]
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
		
		/// <summary>
		/// Unlike the other text columns, this one allows null and holds up to 2048 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="heslo", Storage="_Heslo", DbType="NVarChar(2048)")]
		[DataMember(Order = 4)]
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
		[DataMember(Order = 5)]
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
		[DataMember(Order = 6)]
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
		[DataMember(Order = 7)]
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
		[DataMember(Order = 8)]
		public System.Nullable<int> IdKvalifikovanyCertifikat
		{
			get
			{
				return this._IdKvalifikovanyCertifikat;
			}
			set
			{
				if ((this._IdKvalifikovanyCertifikat != value))
				{
					this.SendPropertyChanging();
					this._IdKvalifikovanyCertifikat = value;
					this.SendPropertyChanged("IdKvalifikovanyCertifikat");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="idKomercniCertifikat", Storage="_IdKomercniCertifikat", DbType="Int")]
		[DataMember(Order = 9)]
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

        /// <summary>
        /// Without a Name, the column name is taken from the member name. Both conversion flags are
        /// NOT NULL bits.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ELKonverze", DbType = "Bit NOT NULL")]
        [DataMember(Order = 10)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LEKonverze", DbType = "Bit NOT NULL")]
        [DataMember(Order = 11)]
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

		/// <summary>
		/// Setting this reference keeps three things in step: the old certificate's Uzivatel
		/// collection, the new certificate's collection, and IdKomercniCertifikat. For example,
		/// assigning a certificate whose IdKomercniCertifikat is 5 removes this user from the
		/// previous certificate, adds it to the new one and sets the id to 5. Assigning null sets
		/// the id to null. Only the KomercniCertifikat change event is raised, not one for the id.
		/// </summary>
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
				// The second condition lets the body run even for an equal value when the
				// reference was never loaded or assigned, so assigning null to an untouched
				// reference still clears the id field.
				if (((previousValue != value) 
							|| (this._KomercniCertifikat.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The entity is nulled before the old certificate's collection is called,
						// so during that call this reference already reads as null.
						this._KomercniCertifikat.Entity = null;
						previousValue.Uzivatel.Remove(this);
					}
					this._KomercniCertifikat.Entity = value;
					if ((value != null))
					{
						value.Uzivatel.Add(this);
						this._IdKomercniCertifikat = value.IdKomercniCertifikat;
					}
					else
					{
						this._IdKomercniCertifikat = default(Nullable<int>);
					}
					this.SendPropertyChanged("KomercniCertifikat");
				}
			}
		}
		
		/// <summary>
		/// Joins conversions on Login. EmitDefaultValue=false leaves a null value out of the
		/// serialized output, which the getter relies on.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Uzivatel-Konverze", Storage="_Konverze1", ThisKey="Login", OtherKey="Login", DeleteRule="NO ACTION")]
		[DataMember(Order = 12, EmitDefaultValue = false)]
		public EntitySet<Konverze1> Konverze1
		{
			get
			{
				// While serializing, an unloaded set is reported as null, so the serializer omits
				// it instead of enumerating it and triggering a deferred load from the database.
				if (serializing && !this._Konverze1.HasLoadedOrAssignedValues)
				{
					return null;
				}
				return this._Konverze1;
			}
			set
			{
				// Assign copies the given items into the existing set rather than replacing the
				// field, so the attach and detach callbacks stay in place.
				this._Konverze1.Assign(value);
			}
		}
		
		/// <summary>
		/// Works like KomercniCertifikat, keyed by IdKvalifikovanyCertifikat: null clears the id to
		/// null, and a certificate copies its id in.
		/// </summary>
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
		/// Keyed by Role against IdUzivatelskaRole. Assigning a role with IdUzivatelskaRole 3 sets
		/// Role to 3 without a Role change event. Assigning null sets Role to 0, because the column
		/// is a non-nullable int.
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
		
		/// <summary>
		/// Called before every write with the shared empty-name args, so tracking listeners are
		/// told before the value changes.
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
		
		/// <summary>
		/// Runs when a conversion is added to the set. It points the conversion's LoginUzivatel
		/// back at this user so both sides agree, after marking this user as changing.
		/// </summary>
		private void attach_Konverze1(Konverze1 entity)
		{
			this.SendPropertyChanging();
			entity.LoginUzivatel = this;
		}
		
		/// <summary>
		/// Runs when a conversion is removed from the set and clears its LoginUzivatel reference.
		/// </summary>
		private void detach_Konverze1(Konverze1 entity)
		{
			this.SendPropertyChanging();
			entity.LoginUzivatel = null;
		}
		
		/// <summary>
		/// Creates the set with its callbacks and resets the three references. It must run before
		/// any association is touched, so both the constructor and OnDeserializing call it.
		/// </summary>
		private void Initialize()
		{
			this._KomercniCertifikat = default(EntityRef<KomercniCertifikat>);
			this._Konverze1 = new EntitySet<Konverze1>(new Action<Konverze1>(this.attach_Konverze1), new Action<Konverze1>(this.detach_Konverze1));
			this._KvalifikovanyCertifikat = default(EntityRef<KvalifikovanyCertifikat>);
			this._Enum_UzivatelskaRole = default(EntityRef<Enum_UzivatelskaRole>);
		}

		/// <summary>
		/// DataContract deserialization creates the object without running its constructor, so the
		/// reference holders and the set's callbacks are created here instead.
		/// </summary>
		[global::System.Runtime.Serialization.OnDeserializing, EditorBrowsable(EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context)
		{
			Initialize();
		}

		/// <summary>
		/// Sets the flag for the Konverze1 getter until OnSerialized resets it.
		/// </summary>
		[global::System.Runtime.Serialization.OnSerializing, EditorBrowsable(EditorBrowsableState.Never)]
		public void OnSerializing(StreamingContext context)
		{
			this.serializing = true;
		}

		[global::System.Runtime.Serialization.OnSerialized, EditorBrowsable(EditorBrowsableState.Never)]
		public void OnSerialized(StreamingContext context)
		{
			this.serializing = false;
		}
	}
}
