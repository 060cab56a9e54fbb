#pragma warning disable 1591

namespace AutorizovanaKonverze.Database
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using System.Runtime.Serialization;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="Konverze")]
	[DataContract]
	public class Konverze1 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IdKonverze;
		
		private int _PoradoveCislo;
		
		private int _IdTypKonverze;
		
		private string _OrganizacniJednotka;
		
		private System.DateTime _DatumKonverze;
		
		private string _VstupniDokument;
		
		private System.Nullable<System.DateTime> _DatumVstupnihoDokumentu;
		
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
		
		private EntityRef<Uzivatel> _LoginUzivatel;

		private bool serializing;

		public Konverze1()
		{
			this.Initialize();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="idKonverze", Storage="_IdKonverze", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		[DataMember(Order=1)]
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
		[DataMember(Order=2)]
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
		[DataMember(Order=3)]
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
		[DataMember(Order=4)]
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
		[DataMember(Order=5)]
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
		[DataMember(Order=6)]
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
		[DataMember(Order=7)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="idZadatel", Storage="_IdZadatel", DbType="Int")]
		[DataMember(Order=8)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="login", Storage="_Login", DbType="NVarChar(128)")]
		[DataMember(Order=9)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="uzivatel", Storage="_Uzivatel", DbType="NVarChar(128) NOT NULL", CanBeNull=false)]
		[DataMember(Order=10)]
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
		[DataMember(Order=11)]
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
		[DataMember(Order=12)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="poplatek", Storage="_Poplatek", DbType="Float")]
		[DataMember(Order=13)]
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
		[DataMember(Order=14)]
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
						previousValue.Konverze1.Remove(this);
					}
					this._Enum_TypKonverze.Entity = value;
					if ((value != null))
					{
						value.Konverze1.Add(this);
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
						previousValue.Konverze1.Remove(this);
					}
					this._Enum_TypPoplatku.Entity = value;
					if ((value != null))
					{
						value.Konverze1.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Konverze-VysledekKonverze", Storage="_VysledekKonverze", ThisKey="IdKonverze", OtherKey="IdKonverze", IsUnique=true, IsForeignKey=false, DeleteRule="NO ACTION")]
		[DataMember(Order=15, EmitDefaultValue=false)]
		public VysledekKonverze VysledekKonverze
		{
			get
			{
				if ((this.serializing && !this._VysledekKonverze.HasLoadedOrAssignedValue))
					return null;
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
						previousValue.Konverze1 = null;
					}
					this._VysledekKonverze.Entity = value;
					if ((value != null))
					{
						value.Konverze1 = this;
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
						previousValue.Konverze1.Remove(this);
					}
					this._Zadatel.Entity = value;
					if ((value != null))
					{
						value.Konverze1.Add(this);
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
						previousValue.Konverze1.Remove(this);
					}
					this._LoginUzivatel.Entity = value;
					if ((value != null))
					{
						value.Konverze1.Add(this);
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
			this._Enum_TypKonverze = default(EntityRef<Enum_TypKonverze>);
			this._Enum_TypPoplatku = default(EntityRef<Enum_TypPoplatku>);
			this._VysledekKonverze = default(EntityRef<VysledekKonverze>);
			this._Zadatel = default(EntityRef<Zadatel>);
			this._LoginUzivatel = default(EntityRef<Uzivatel>);
		}

		[OnDeserializing]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context)
		{
			Initialize();
		}

		[OnSerializing]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnSerializing(StreamingContext context)
		{
			this.serializing = true;
		}

		[OnSerialized]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnSerialized(StreamingContext context)
		{
			this.serializing = false;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute()]
	[DataContract]
	public class KvalifikovanyCertifikat : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IdKvalifikovanyCertifikat;
		
		private int _IdStavCertifikatu;
		
		private string _Umisteni;
		
		private string _Heslo;
		
		private string _Otisk;
		
		private EntityRef<Enum_StavCertifikatu> _Enum_StavCertifikatu;
		
		private EntitySet<Uzivatel> _Uzivatel;

		private bool serializing;

		public KvalifikovanyCertifikat()
		{
			this.Initialize();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="idKvalifikovanyCertifikat", Storage="_IdKvalifikovanyCertifikat", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		[DataMember(Order=1)]
		public int IdKvalifikovanyCertifikat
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="idStavCertifikatu", Storage="_IdStavCertifikatu", DbType="Int NOT NULL")]
		[DataMember(Order=2)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="umisteni", Storage="_Umisteni", DbType="NVarChar(2048)")]
		[DataMember(Order=3)]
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
		[DataMember(Order=4)]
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
		[DataMember(Order=5)]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="KvalifikovanyCertifikat-Stav", Storage="_Enum_StavCertifikatu", ThisKey="IdStavCertifikatu", OtherKey="IdStavCertifikatu", IsForeignKey=true)]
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
						previousValue.KvalifikovanyCertifikat.Remove(this);
					}
					this._Enum_StavCertifikatu.Entity = value;
					if ((value != null))
					{
						value.KvalifikovanyCertifikat.Add(this);
						this._IdStavCertifikatu = value.IdStavCertifikatu;
					}
					else
					{
						this._IdStavCertifikatu = default(int);
					}
					this.SendPropertyChanged("Enum_StavCertifikatu");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Uzivatel-KvalifikovanyCertifikat", Storage="_Uzivatel", ThisKey="IdKvalifikovanyCertifikat", OtherKey="IdKvalifikovanyCertifikat", DeleteRule="NO ACTION")]
		[DataMember(Order=6, EmitDefaultValue=false)]
		public EntitySet<Uzivatel> Uzivatel
		{
			get
			{
				if ((this.serializing && this._Uzivatel.HasLoadedOrAssignedValues == false))
					return null;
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
			entity.KvalifikovanyCertifikat = this;
		}
		
		private void detach_Uzivatel(Uzivatel entity)
		{
			this.SendPropertyChanging();
			entity.KvalifikovanyCertifikat = null;
		}

		private void Initialize()
		{
			this._Enum_StavCertifikatu = default(EntityRef<Enum_StavCertifikatu>);
			this._Uzivatel = new EntitySet<Uzivatel>(new Action<Uzivatel>(this.attach_Uzivatel), new Action<Uzivatel>(this.detach_Uzivatel));
		}

		[OnDeserializing]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context)
		{
			Initialize();
		}

		[OnSerializing]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnSerializing(StreamingContext context)
		{
			this.serializing = true;
		}

		[OnSerialized]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnSerialized(StreamingContext context)
		{
			this.serializing = false;
		}
	}
}
#pragma warning restore 1591
