/*
 * Maps one Zadatel row for LINQ to SQL and DataContract serialization: a database-generated id,
 * the Zadatel1 text, and the set of Konverze1 rows joined on IdZadatel. Adding a conversion to the
 * set points its Zadatel reference at this object, and removing one clears it. The serializing
 * flag is true only between OnSerializing and OnSerialized and makes an unloaded set serialize as
 * absent.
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
    public class Zadatel : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IdZadatel;
		
		private string _Zadatel1;
		
		private EntitySet<Konverze1> _Konverze1;

		private bool serializing;

		public Zadatel()
		{
			this.Initialize();
		}
		
		/// <summary>
		/// The value comes from an IDENTITY column, and AutoSync.OnInsert reads it back after an
		/// insert. Until then, a new object holds 0 unless it was set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="idZadatel", Storage="_IdZadatel", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		[DataMember(Order = 1)]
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
					this.SendPropertyChanging();
					this._IdZadatel = value;
					this.SendPropertyChanged("IdZadatel");
				}
			}
		}
		
		/// <summary>
		/// Text column of up to 2048 characters that cannot be null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="zadatel", Storage="_Zadatel1", DbType="NVarChar(2048) NOT NULL", CanBeNull=false)]
		[DataMember(Order = 2)]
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
					this.SendPropertyChanging();
					this._Zadatel1 = value;
					this.SendPropertyChanged("Zadatel1");
				}
			}
		}
		
		/// <summary>
		/// Holds conversions whose IdZadatel equals this id. A null value is left out of the
		/// serialized output.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Konverze-Zadatel", Storage="_Konverze1", ThisKey="IdZadatel", OtherKey="IdZadatel", DeleteRule="NO ACTION")]
		[DataMember(Order = 3, EmitDefaultValue = false)]
		public EntitySet<Konverze1> Konverze1
		{
			get
			{
				// While serializing, an unloaded set is reported as null instead of being
				// enumerated, which would load it from the database.
				if (serializing && !this._Konverze1.HasLoadedOrAssignedValues)
				{
					return null;
				}
				return this._Konverze1;
			}
			set
			{
				// Copies the items into the existing set, so the attach and detach callbacks stay
				// in place.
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
		
		/// <summary>
		/// Runs when a conversion is added and points its Zadatel at this object after marking this
		/// one as changing.
		/// </summary>
		private void attach_Konverze1(Konverze1 entity)
		{
			this.SendPropertyChanging();
			entity.Zadatel = this;
		}
		
		private void detach_Konverze1(Konverze1 entity)
		{
			this.SendPropertyChanging();
			entity.Zadatel = null;
		}
		
		/// <summary>
		/// Called by the constructor and by OnDeserializing, because the set must exist with its
		/// callbacks before it is used.
		/// </summary>
		private void Initialize()
		{
			this._Konverze1 = new EntitySet<Konverze1>(new Action<Konverze1>(this.attach_Konverze1), new Action<Konverze1>(this.detach_Konverze1));
		}

		/// <summary>
		/// DataContract deserialization skips the constructor, so the set is rebuilt here.
		/// </summary>
		[global::System.Runtime.Serialization.OnDeserializing, EditorBrowsable(EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context)
		{
			Initialize();
		}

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
