/*
 * Maps rows of the dbo.CustomCACert table to objects for LINQ to SQL, holding a user login, a
 * thumbprint, a qualified flag and the certificate text. Each of the five setters compares the new
 * value with the stored one and does nothing if they match. Otherwise it raises PropertyChanging,
 * writes the field, then raises PropertyChanged with the property name, so a listening change
 * tracker sees the entity before and after the edit.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace DBSqlLibrary.DB
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CustomCACert")]
	public class CustomCACert : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is reused for every PropertyChanging
		/// event, so no allocation happens per change, but listeners cannot tell from it which
		/// property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _UserLogin;
		
		private string _Thumbprint;
		
		private bool _IsQualified;
		
		private string _Cert;

		public CustomCACert()
		{
		}
		
		/// <summary>
		/// The database assigns this identity value, so an insert does not send it;
		/// AutoSync.OnInsert reads the new value back into _ID after the row is inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				// Assigning the value already held raises no events, so the entity is not reported
				// as changed; for strings, != compares content, not references.
				if ((this._ID != value))
				{
					// PropertyChanging must fire before the field is written so a listener can
					// still read the old state.
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserLogin", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string UserLogin
		{
			get
			{
				return this._UserLogin;
			}
			set
			{
				if ((this._UserLogin != value))
				{
					this.SendPropertyChanging();
					this._UserLogin = value;
					this.SendPropertyChanged("UserLogin");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Thumbprint", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string Thumbprint
		{
			get
			{
				return this._Thumbprint;
			}
			set
			{
				if ((this._Thumbprint != value))
				{
					this.SendPropertyChanging();
					this._Thumbprint = value;
					this.SendPropertyChanged("Thumbprint");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsQualified", DbType="Bit NOT NULL")]
		public bool IsQualified
		{
			get
			{
				return this._IsQualified;
			}
			set
			{
				if ((this._IsQualified != value))
				{
					this.SendPropertyChanging();
					this._IsQualified = value;
					this.SendPropertyChanged("IsQualified");
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves this Text column out of the optimistic concurrency check on
		/// update, so a concurrent change to Cert alone is not detected as a conflict.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cert", DbType="Text NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Cert
		{
			get
			{
				return this._Cert;
			}
			set
			{
				if ((this._Cert != value))
				{
					this.SendPropertyChanging();
					this._Cert = value;
					this.SendPropertyChanged("Cert");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// With no subscribers the event is null and nothing is raised.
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
