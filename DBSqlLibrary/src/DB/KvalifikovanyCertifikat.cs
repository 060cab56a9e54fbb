/*
 * Maps rows of the dbo.KvalifikovanyCertifikat table to a LINQ to SQL entity that raises change
 * notifications so a DataContext can track edits. Each scalar property setter runs the same steps:
 * ignore an equal value, call the partial Changing hook, raise PropertyChanging, store the value,
 * raise PropertyChanged, then call the partial Changed hook. The Enum_StavCertifikatu reference
 * and the Uzivatel set keep both sides of their associations in step. Setting the reference edits
 * the other entity's KvalifikovanyCertifikat collection and copies its key into IdStavCertifikatu.
 * Adding a Uzivatel to the set, or removing one, sets or clears that Uzivatel's back-reference
 * through the attach and detach callbacks.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.KvalifikovanyCertifikat")]
	public partial class KvalifikovanyCertifikat : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by all instances because SendPropertyChanging raises PropertyChanging only with
		/// this empty property name, so listeners learn that something will change but not what.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IdKvalifikovanyCertifikat;
		
		private int _IdStavCertifikatu;
		
		private string _Umisteni;
		
		private string _Heslo;
		
		private string _Otisk;
		
		private EntityRef<Enum_StavCertifikatu> _Enum_StavCertifikatu;

		private EntitySet<Uzivatel> _Uzivatel;

		public KvalifikovanyCertifikat()
		{
			// A default EntityRef has no loaded or assigned value, so the first assignment to
			// Enum_StavCertifikatu passes the setter's guard even when the value is null.
			_Enum_StavCertifikatu = default(EntityRef<Enum_StavCertifikatu>);
			// The callbacks run when an item is added to or removed from the set, which keeps set
			// membership and each Uzivatel's KvalifikovanyCertifikat property in agreement.
			_Uzivatel = new EntitySet<Uzivatel>(new Action<Uzivatel>(this.attach_Uzivatel), new Action<Uzivatel>(this.detach_Uzivatel));
		}
		
		/// <summary>
		/// The database generates this identity value, and AutoSync.OnInsert reads it back after
		/// the insert; a new object keeps 0 until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="idKvalifikovanyCertifikat", Storage="_IdKvalifikovanyCertifikat", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IdKvalifikovanyCertifikat
		{
			get
			{
				return this._IdKvalifikovanyCertifikat;
			}
			set
			{
				// Because of this equality check, assigning the current value raises no events and
				// calls no hooks.
				if ((this._IdKvalifikovanyCertifikat != value))
				{
					this.OnIdKvalifikovanyCertifikatChanging(value);
					this.SendPropertyChanging();
					this._IdKvalifikovanyCertifikat = value;
					this.SendPropertyChanged("IdKvalifikovanyCertifikat");
					this.OnIdKvalifikovanyCertifikatChanged();
				}
			}
		}
		
		/// <summary>
		/// Key column for the Enum_StavCertifikatu association; this setter changes only the stored
		/// number, while the association setter below writes the backing field directly.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="idStavCertifikatu", Storage="_IdStavCertifikatu", DbType="Int NOT NULL")]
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
					this.OnIdStavCertifikatuChanging(value);
					this.SendPropertyChanging();
					this._IdStavCertifikatu = value;
					this.SendPropertyChanged("IdStavCertifikatu");
					this.OnIdStavCertifikatuChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="umisteni", Storage="_Umisteni", DbType="NVarChar(2048)")]
		public string Umisteni
		{
			get
			{
				return this._Umisteni;
			}
			set
			{
				// For strings, != compares contents, so assigning an equal string raises nothing.
				if ((this._Umisteni != value))
				{
					this.OnUmisteniChanging(value);
					this.SendPropertyChanging();
					this._Umisteni = value;
					this.SendPropertyChanged("Umisteni");
					this.OnUmisteniChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable NVarChar(2048) column; the setter accepts null and does not check length
		/// against the 2048 limit.
		/// </summary>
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
					this.OnHesloChanging(value);
					this.SendPropertyChanging();
					this._Heslo = value;
					this.SendPropertyChanged("Heslo");
					this.OnHesloChanged();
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
					this.OnOtiskChanging(value);
					this.SendPropertyChanging();
					this._Otisk = value;
					this.SendPropertyChanged("Otisk");
					this.OnOtiskChanged();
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
				// Proceeds when the entity differs or nothing has been loaded or assigned yet, so
				// even a first assignment of null marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._Enum_StavCertifikatu.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clears this side before removing from the old state's collection, so any
						// callback of that collection that writes this property back finds it
						// already null and stops at the guard.
						this._Enum_StavCertifikatu.Entity = null;
						previousValue.KvalifikovanyCertifikat.Remove(this);
					}
					this._Enum_StavCertifikatu.Entity = value;
					if ((value != null))
					{
						value.KvalifikovanyCertifikat.Add(this);
						// Copies the parent's key so the column matches the reference; for
						// example, a state whose IdStavCertifikatu is 3 sets this entity's key to
						// 3.
						this._IdStavCertifikatu = value.IdStavCertifikatu;
					}
					else
					{
						// Null clears the key to 0 rather than null, because the column is Int NOT
						// NULL.
						this._IdStavCertifikatu = default(int);
					}
					this.SendPropertyChanged("Enum_StavCertifikatu");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Uzivatel-KvalifikovanyCertifikat", Storage="_Uzivatel", ThisKey="IdKvalifikovanyCertifikat", OtherKey="IdKvalifikovanyCertifikat", DeleteRule="NO ACTION")]
		public EntitySet<Uzivatel> Uzivatel
		{
			get
			{
				return this._Uzivatel;
			}
			set
			{
				// Assign replaces the contents of the existing EntitySet instead of swapping the
				// instance, so the attach and detach callbacks stay wired.
				this._Uzivatel.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing when there are no subscribers; a tracking DataContext subscribes so it can
		/// capture original values before an edit.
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
		/// Runs when a Uzivatel is added to the set; pointing its back-reference here keeps that
		/// Uzivatel's reference and key aligned with this entity.
		/// </summary>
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

		/// <summary>
		/// A partial method without an implementing body compiles away, along with every call to
		/// it, unless another part of the class supplies one.
		/// </summary>
		partial void OnLoaded();

		partial void OnValidate(ChangeAction action);

		partial void OnCreated();

		partial void OnIdKvalifikovanyCertifikatChanging(int value);

		partial void OnIdKvalifikovanyCertifikatChanged();

		partial void OnIdStavCertifikatuChanging(int value);

		partial void OnIdStavCertifikatuChanged();

		partial void OnUmisteniChanging(string value);

		partial void OnUmisteniChanged();

		partial void OnHesloChanging(string value);

		partial void OnHesloChanged();

		partial void OnOtiskChanging(string value);

		partial void OnOtiskChanged();
	}
}
