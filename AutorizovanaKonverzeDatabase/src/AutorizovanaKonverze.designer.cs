#pragma warning disable 1591

namespace AutorizovanaKonverze.Database
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System.Runtime.Serialization;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="enum_StavCertifikatu")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public class Enum_StavCertifikatu : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IdStavCertifikatu;
		
		private string _Stav;
		
		private EntitySet<KomercniCertifikat> _KomercniCertifikat;
		
		private EntitySet<KvalifikovanyCertifikat> _KvalifikovanyCertifikat;
		
		private bool serializing;
		
		public Enum_StavCertifikatu()
		{
			this.Initialize();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="idStavCertifikatu", Storage="_IdStavCertifikatu", DbType="Int NOT NULL", IsPrimaryKey=true)]
		[global::System.Runtime.Serialization.DataMember(Order=1)]
		public int IdStavCertifikatu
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="stav", Storage="_Stav", DbType="NVarChar(64) NOT NULL", CanBeNull=false)]
		[global::System.Runtime.Serialization.DataMember(Order=2)]
		public string Stav
		{
			get
			{
				return this._Stav;
			}
			set
			{
				if ((this._Stav != value))
				{
					this.SendPropertyChanging();
					this._Stav = value;
					this.SendPropertyChanged("Stav");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="KomercniCertifikat-Stav", Storage="_KomercniCertifikat", ThisKey="IdStavCertifikatu", OtherKey="IdStavCertifikatu", DeleteRule="NO ACTION")]
		[global::System.Runtime.Serialization.DataMember(Order=3, EmitDefaultValue=false)]
		public EntitySet<KomercniCertifikat> KomercniCertifikat
		{
			get
			{
				if ((serializing && (this._KomercniCertifikat.HasLoadedOrAssignedValues == false)))
				{
					return null;
				}
				return this._KomercniCertifikat;
			}
			set
			{
				this._KomercniCertifikat.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="KvalifikovanyCertifikat-Stav", Storage="_KvalifikovanyCertifikat", ThisKey="IdStavCertifikatu", OtherKey="IdStavCertifikatu", DeleteRule="NO ACTION")]
		[global::System.Runtime.Serialization.DataMember(Order=4, EmitDefaultValue=false)]
		public EntitySet<KvalifikovanyCertifikat> KvalifikovanyCertifikat
		{
			get
			{
				if ((serializing && (this._KvalifikovanyCertifikat.HasLoadedOrAssignedValues == false)))
				{
					return null;
				}
				return this._KvalifikovanyCertifikat;
			}
			set
			{
				this._KvalifikovanyCertifikat.Assign(value);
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
		
		
		private void attach_KomercniCertifikat(KomercniCertifikat entity)
		{
			this.SendPropertyChanging();
			entity.Enum_StavCertifikatu = this;
		}
		
		private void detach_KomercniCertifikat(KomercniCertifikat entity)
		{
			this.SendPropertyChanging();
			entity.Enum_StavCertifikatu = null;
		}
		
		private void attach_KvalifikovanyCertifikat(KvalifikovanyCertifikat entity)
		{
			this.SendPropertyChanging();
			entity.Enum_StavCertifikatu = this;
		}
		
		private void detach_KvalifikovanyCertifikat(KvalifikovanyCertifikat entity)
		{
			this.SendPropertyChanging();
			entity.Enum_StavCertifikatu = null;
		}
		
		private void Initialize()
		{
			this._KomercniCertifikat = new EntitySet<KomercniCertifikat>(new Action<KomercniCertifikat>(this.attach_KomercniCertifikat), new Action<KomercniCertifikat>(this.detach_KomercniCertifikat));
			this._KvalifikovanyCertifikat = new EntitySet<KvalifikovanyCertifikat>(new Action<KvalifikovanyCertifikat>(this.attach_KvalifikovanyCertifikat), new Action<KvalifikovanyCertifikat>(this.detach_KvalifikovanyCertifikat));
		}
		
		[global::System.Runtime.Serialization.OnDeserializingAttribute()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context)
		{
			this.Initialize();
		}
		
		[global::System.Runtime.Serialization.OnSerializingAttribute()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public void OnSerializing(StreamingContext context)
		{
			this.serializing = true;
		}
		
		[global::System.Runtime.Serialization.OnSerializedAttribute()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public void OnSerialized(StreamingContext context)
		{
			this.serializing = false;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="enum_TypKonverze")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public class Enum_TypKonverze : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IdTypKonverze;
		
		private string _Typ;
		
		private EntitySet<Konverze1> _Konverze1;
		
		private bool serializing;
		
		public Enum_TypKonverze()
		{
			this.Initialize();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="idTypKonverze", Storage="_IdTypKonverze", DbType="Int NOT NULL", IsPrimaryKey=true)]
		[global::System.Runtime.Serialization.DataMember(Order=1)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="typ", Storage="_Typ", DbType="NVarChar(128) NOT NULL", CanBeNull=false)]
		[global::System.Runtime.Serialization.DataMember(Order=2)]
		public string Typ
		{
			get
			{
				return this._Typ;
			}
			set
			{
				if ((this._Typ != value))
				{
					this.SendPropertyChanging();
					this._Typ = value;
					this.SendPropertyChanged("Typ");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Konverze-TypKonverze", Storage="_Konverze1", ThisKey="IdTypKonverze", OtherKey="IdTypKonverze", DeleteRule="NO ACTION")]
		[global::System.Runtime.Serialization.DataMember(Order=3, EmitDefaultValue=false)]
		public EntitySet<Konverze1> Konverze1
		{
			get
			{
				if ((serializing && (this._Konverze1.HasLoadedOrAssignedValues == false)))
				{
					return null;
				}
				return this._Konverze1;
			}
			set
			{
				this._Konverze1.Assign(value);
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
		
		
		private void attach_Konverze1(Konverze1 entity)
		{
			this.SendPropertyChanging();
			entity.Enum_TypKonverze = this;
		}
		
		private void detach_Konverze1(Konverze1 entity)
		{
			this.SendPropertyChanging();
			entity.Enum_TypKonverze = null;
		}
		
		private void Initialize()
		{
			this._Konverze1 = new EntitySet<Konverze1>(new Action<Konverze1>(this.attach_Konverze1), new Action<Konverze1>(this.detach_Konverze1));
		}
		
		[global::System.Runtime.Serialization.OnDeserializingAttribute()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context)
		{
			this.Initialize();
		}
		
		[global::System.Runtime.Serialization.OnSerializingAttribute()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public void OnSerializing(StreamingContext context)
		{
			this.serializing = true;
		}
		
		[global::System.Runtime.Serialization.OnSerializedAttribute()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public void OnSerialized(StreamingContext context)
		{
			this.serializing = false;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="enum_TypPoplatku")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public class Enum_TypPoplatku : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IdTypPoplatku;
		
		private string _Poplatek;
		
		private EntitySet<Konverze1> _Konverze1;
		
		private bool serializing;
		
		public Enum_TypPoplatku()
		{
			this.Initialize();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="idTypPoplatku", Storage="_IdTypPoplatku", DbType="Int NOT NULL", IsPrimaryKey=true)]
		[global::System.Runtime.Serialization.DataMember(Order=1)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="poplatek", Storage="_Poplatek", DbType="NVarChar(256) NOT NULL", CanBeNull=false)]
		[global::System.Runtime.Serialization.DataMember(Order=2)]
		public string Poplatek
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Konverze-TypPoplatku", Storage="_Konverze1", ThisKey="IdTypPoplatku", OtherKey="IdTypPoplatku", DeleteRule="NO ACTION")]
		[global::System.Runtime.Serialization.DataMember(Order=3, EmitDefaultValue=false)]
		public EntitySet<Konverze1> Konverze1
		{
			get
			{
				if ((serializing && (this._Konverze1.HasLoadedOrAssignedValues == false)))
				{
					return null;
				}
				return this._Konverze1;
			}
			set
			{
				this._Konverze1.Assign(value);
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
		
		
		private void attach_Konverze1(Konverze1 entity)
		{
			this.SendPropertyChanging();
			entity.Enum_TypPoplatku = this;
		}
		
		private void detach_Konverze1(Konverze1 entity)
		{
			this.SendPropertyChanging();
			entity.Enum_TypPoplatku = null;
		}
		
		private void Initialize()
		{
			this._Konverze1 = new EntitySet<Konverze1>(new Action<Konverze1>(this.attach_Konverze1), new Action<Konverze1>(this.detach_Konverze1));
		}
		
		[global::System.Runtime.Serialization.OnDeserializingAttribute()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context)
		{
			this.Initialize();
		}
		
		[global::System.Runtime.Serialization.OnSerializingAttribute()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public void OnSerializing(StreamingContext context)
		{
			this.serializing = true;
		}
		
		[global::System.Runtime.Serialization.OnSerializedAttribute()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public void OnSerialized(StreamingContext context)
		{
			this.serializing = false;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="enum_UzivatelskaRole")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public class Enum_UzivatelskaRole : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IdUzivatelskaRole;
		
		private string _Role;
		
		private EntitySet<Uzivatel> _Uzivatel;
		
		private bool serializing;
		
		public Enum_UzivatelskaRole()
		{
			this.Initialize();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="idUzivatelskaRole", Storage="_IdUzivatelskaRole", DbType="Int NOT NULL", IsPrimaryKey=true)]
		[global::System.Runtime.Serialization.DataMember(Order=1)]
		public int IdUzivatelskaRole
		{
			get
			{
				return this._IdUzivatelskaRole;
			}
			set
			{
				if ((this._IdUzivatelskaRole != value))
				{
					this.SendPropertyChanging();
					this._IdUzivatelskaRole = value;
					this.SendPropertyChanged("IdUzivatelskaRole");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="role", Storage="_Role", DbType="NVarChar(64) NOT NULL", CanBeNull=false)]
		[global::System.Runtime.Serialization.DataMember(Order=2)]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Uzivatel-Role", Storage="_Uzivatel", ThisKey="IdUzivatelskaRole", OtherKey="Role", DeleteRule="NO ACTION")]
		[global::System.Runtime.Serialization.DataMember(Order=3, EmitDefaultValue=false)]
		public EntitySet<Uzivatel> Uzivatel
		{
			get
			{
				if ((serializing && (this._Uzivatel.HasLoadedOrAssignedValues == false)))
				{
					return null;
				}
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
		
		
		private void attach_Uzivatel(Uzivatel entity)
		{
			this.SendPropertyChanging();
			entity.Enum_UzivatelskaRole = this;
		}
		
		private void detach_Uzivatel(Uzivatel entity)
		{
			this.SendPropertyChanging();
			entity.Enum_UzivatelskaRole = null;
		}
		
		private void Initialize()
		{
			this._Uzivatel = new EntitySet<Uzivatel>(new Action<Uzivatel>(this.attach_Uzivatel), new Action<Uzivatel>(this.detach_Uzivatel));
		}
		
		[global::System.Runtime.Serialization.OnDeserializingAttribute()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context)
		{
			this.Initialize();
		}
		
		[global::System.Runtime.Serialization.OnSerializingAttribute()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public void OnSerializing(StreamingContext context)
		{
			this.serializing = true;
		}
		
		[global::System.Runtime.Serialization.OnSerializedAttribute()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public void OnSerialized(StreamingContext context)
		{
			this.serializing = false;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute()]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public class GlobalniNastaveni : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IdGlobalniNastaveni;
		
		private string _Xml;
		
		public GlobalniNastaveni()
		{
			this.Initialize();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="idGlobalniNastaveni", Storage="_IdGlobalniNastaveni", DbType="Int NOT NULL", IsPrimaryKey=true)]
		[global::System.Runtime.Serialization.DataMember(Order=1)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="xml", Storage="_Xml", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		[global::System.Runtime.Serialization.DataMember(Order=2)]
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
		
		private void Initialize()
		{
		}
		
		[global::System.Runtime.Serialization.OnDeserializingAttribute()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context)
		{
			this.Initialize();
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute()]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public class KomercniCertifikat : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IdKomercniCertifikat;
		
		private System.Nullable<int> _IdStavCertifikatu;
		
		private string _Umisteni;
		
		private string _Heslo;
		
		private string _Otisk;
		
		private EntityRef<Enum_StavCertifikatu> _Enum_StavCertifikatu;
		
		private EntitySet<Uzivatel> _Uzivatel;
		
		private bool serializing;
		
		public KomercniCertifikat()
		{
			this.Initialize();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="idKomercniCertifikat", Storage="_IdKomercniCertifikat", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		[global::System.Runtime.Serialization.DataMember(Order=1)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="idStavCertifikatu", Storage="_IdStavCertifikatu", DbType="Int")]
		[global::System.Runtime.Serialization.DataMember(Order=2)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="umisteni", Storage="_Umisteni", DbType="NVarChar(2048)")]
		[global::System.Runtime.Serialization.DataMember(Order=3)]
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
		[global::System.Runtime.Serialization.DataMember(Order=4)]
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
		[global::System.Runtime.Serialization.DataMember(Order=5)]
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
						this._IdStavCertifikatu = value.IdStavCertifikatu;
					}
					else
					{
						this._IdStavCertifikatu = default(Nullable<int>);
					}
					this.SendPropertyChanged("Enum_StavCertifikatu");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Uzivatel-KomercniCertifikat", Storage="_Uzivatel", ThisKey="IdKomercniCertifikat", OtherKey="IdKomercniCertifikat", DeleteRule="NO ACTION")]
		[global::System.Runtime.Serialization.DataMember(Order=6, EmitDefaultValue=false)]
		public EntitySet<Uzivatel> Uzivatel
		{
			get
			{
				if ((serializing && (this._Uzivatel.HasLoadedOrAssignedValues == false)))
				{
					return null;
				}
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
		
		private void attach_Uzivatel(Uzivatel entity)
		{
			this.SendPropertyChanging();
			entity.KomercniCertifikat = this;
		}
		
		private void detach_Uzivatel(Uzivatel entity)
		{
			this.SendPropertyChanging();
			entity.KomercniCertifikat = null;
		}
		
		private void Initialize()
		{
			this._Enum_StavCertifikatu = default(EntityRef<Enum_StavCertifikatu>);
			this._Uzivatel = new EntitySet<Uzivatel>(new Action<Uzivatel>(this.attach_Uzivatel), new Action<Uzivatel>(this.detach_Uzivatel));
		}
		
		[global::System.Runtime.Serialization.OnDeserializingAttribute()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context)
		{
			this.Initialize();
		}
		
		[global::System.Runtime.Serialization.OnSerializingAttribute()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public void OnSerializing(StreamingContext context)
		{
			this.serializing = true;
		}
		
		[global::System.Runtime.Serialization.OnSerializedAttribute()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public void OnSerialized(StreamingContext context)
		{
			this.serializing = false;
		}
	}
}
#pragma warning restore 1591
