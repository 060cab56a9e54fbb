/*
 * Maps rows of the dbo.Database_version table, where each row records a main and a secondary
 * version number, an optional update date and an optional description. The Id column is an
 * identity key that the database fills in. Every setter raises PropertyChanging only when the
 * value actually differs, then stores it and raises PropertyChanged with the property name, which
 * lets LINQ to SQL track which columns to update.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace DBSqlLibrary.DB
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Database_version")]
	public class Database_version : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Reused for every PropertyChanging event; its empty property name means "some property"
		/// rather than a specific one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Id;
		
		private int _Main_version;
		
		private int _Secondary_version;
		
		private System.Nullable<System.DateTime> _Date_update;
		
		private string _Description;
		
		public Database_version()
		{
		}
		
		/// <summary>
		/// Generated by the database on insert and copied back into _Id afterwards, so a value set
		/// before insert is not written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
				}
			}
		}
		
		/// <summary>
		/// The Name setting maps this property to the lowercase column main_version; renaming the
		/// property leaves the mapping intact, but renaming the column requires changing Name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="main_version", Storage="_Main_version", DbType="Int NOT NULL")]
		public int Main_version
		{
			get
			{
				return this._Main_version;
			}
			set
			{
				if ((this._Main_version != value))
				{
					this.SendPropertyChanging();
					this._Main_version = value;
					this.SendPropertyChanged("Main_version");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="secondary_version", Storage="_Secondary_version", DbType="Int NOT NULL")]
		public int Secondary_version
		{
			get
			{
				return this._Secondary_version;
			}
			set
			{
				if ((this._Secondary_version != value))
				{
					this.SendPropertyChanging();
					this._Secondary_version = value;
					this.SendPropertyChanged("Secondary_version");
				}
			}
		}
		
		/// <summary>
		/// The column is nullable, so the field is DateTime?; the lifted != treats null and a date
		/// as different and two nulls as equal, so setting null twice raises no second event.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Date_update", DbType="DateTime")]
		public System.Nullable<System.DateTime> Date_update
		{
			get
			{
				return this._Date_update;
			}
			set
			{
				if ((this._Date_update != value))
				{
					this.SendPropertyChanging();
					this._Date_update = value;
					this.SendPropertyChanged("Date_update");
				}
			}
		}
		
		/// <summary>
		/// NText values are excluded from the concurrency check on update via UpdateCheck.Never,
		/// and the nullable string may be null since CanBeNull is not set to false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="description", Storage="_Description", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised just before a field changes so the tracker can capture the original values.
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
	}
}
