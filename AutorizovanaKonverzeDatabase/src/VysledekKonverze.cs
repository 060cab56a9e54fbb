/*
 * Maps one conversion result row for LINQ to SQL and DataContract serialization: GUID, Dolozka
 * text in plain and HTML columns, Evidence text and a DocumentOpened flag. IdKonverze is both the
 * primary key and the foreign key to Konverze1, so a conversion has at most one result row. The
 * Konverze1 setter keeps both sides and the id in step. Scalar setters raise PropertyChanging
 * before a write and PropertyChanged after it, and an equal value changes nothing.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Data;
using System.Security.Cryptography;
using AutorizovanaKonverzeGlobals;
using Extensions = AutorizovanaKonverzeGlobals.Extensions;
using RegularExpressions = AutorizovanaKonverzeGlobals.RegularExpressions;

namespace AutorizovanaKonverze.Database
{
	[global::System.Data.Linq.Mapping.TableAttribute()]
    [DataContract()]
    public class VysledekKonverze : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args object with an empty name serves every PropertyChanging event.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _GUID;
		
		private string _Dolozka;
		
		private string _Dolozka_HTML;

        private string _Evidence;
		
		private int _IdKonverze;
		
		private bool _DocumentOpened;
		
		/// <summary>
		/// Related conversion. A default EntityRef has no loaded or assigned value, which the
		/// Konverze1 setter tests for.
		/// </summary>
		private EntityRef<Konverze1> _Konverze1;

		public VysledekKonverze()
		{
			this.Initialize();
		}
		
		/// <summary>
		/// Without a Name, the column is named after the member. It holds text of up to 64
		/// characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GUID", DbType="NVarChar(64) NOT NULL", CanBeNull=false)]
		[DataMember(Order = 1)]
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
					this.SendPropertyChanging();
					this._GUID = value;
					this.SendPropertyChanged("GUID");
				}
			}
		}
		
		/// <summary>
		/// The NText columns use UpdateCheck.Never, so they are left out of the optimistic
		/// concurrency comparison when the row is updated, since SQL Server cannot compare ntext
		/// values in a WHERE clause.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="dolozka", Storage="_Dolozka", DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 2)]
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
					this.SendPropertyChanging();
					this._Dolozka = value;
					this.SendPropertyChanged("Dolozka");
				}
			}
		}
		
		/// <summary>
		/// The column name contains a hyphen, so the property uses an underscore instead.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="dolozka-HTML", Storage="_Dolozka_HTML", DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 3)]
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
					this.SendPropertyChanging();
					this._Dolozka_HTML = value;
					this.SendPropertyChanged("Dolozka_HTML");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "evidence", Storage = "_Evidence", DbType = "NText NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 4)]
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
                    this.SendPropertyChanging();
                    this._Evidence = value;
                    this.SendPropertyChanged("Evidence");
                }
            }
        }
		
		/// <summary>
		/// Serves as the primary key and as the key of the Konverze1 reference, giving one result
		/// per conversion.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="idKonverze", Storage="_IdKonverze", DbType="Int NOT NULL", IsPrimaryKey=true)]
		[DataMember(Order = 5)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocumentOpened", DbType="Bit NOT NULL")]
		[DataMember(Order = 6)]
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
					this.SendPropertyChanging();
					this._DocumentOpened = value;
					this.SendPropertyChanged("DocumentOpened");
				}
			}
		}
		
		/// <summary>
		/// For example, assigning a conversion with IdKonverze 7 clears the previous conversion's
		/// VysledekKonverze, sets the new conversion's VysledekKonverze to this object and sets
		/// IdKonverze to 7. Assigning null sets IdKonverze to 0. This property has no DataMember,
		/// so it is not serialized.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Konverze-VysledekKonverze", Storage="_Konverze1", ThisKey="IdKonverze", OtherKey="IdKonverze", IsForeignKey=true)]
		public Konverze1 Konverze1
		{
			get
			{
				return this._Konverze1.Entity;
			}
			set
			{
				Konverze1 previousValue = this._Konverze1.Entity;
				// The second condition lets the body run for an equal value when the reference was
				// never loaded or assigned.
				if (((previousValue != value) 
							|| (this._Konverze1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old conversion is updated, so during
						// that update this side already reads as null.
						this._Konverze1.Entity = null;
						previousValue.VysledekKonverze = null;
					}
					this._Konverze1.Entity = value;
					if ((value != null))
					{
						value.VysledekKonverze = this;
						this._IdKonverze = value.IdKonverze;
					}
					else
					{
						this._IdKonverze = default(int);
					}
					this.SendPropertyChanged("Konverze1");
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
		/// The class has only a reference to reset and no set, so it needs no serializing flag or
		/// serialization callbacks beyond this one.
		/// </summary>
		private void Initialize()
		{
			this._Konverze1 = default(EntityRef<Konverze1>);
		}

		/// <summary>
		/// DataContract deserialization skips the constructor, so the reference is reset here.
		/// </summary>
		[global::System.Runtime.Serialization.OnDeserializing, EditorBrowsable(EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context)
		{
			Initialize();
		}
	}
}
