/*
 * Maps rows of the dbo.Log table to a LINQ to SQL entity with eleven column properties and no
 * associations. Every setter follows the same order: compare with the stored value, call the
 * partial Changing hook, raise PropertyChanging with a shared empty-name argument, store the
 * value, raise PropertyChanged with the property name, and call the partial Changed hook. Id is
 * generated by the database on insert. The three NVarChar(MAX) columns are left out of optimistic
 * concurrency checks.
 */
namespace DBSqlLibrary.DB
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Log")]
	public partial class Log : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Reused for every PropertyChanging event, since the event never carries a property name
		/// here.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Id;
		
		private string _UserGuid;
		
		private string _Level;
		
		private System.DateTime _Date;
		
		private int _Timestamp;
		
		private string _Thread;
		
		private string _MachineInfo;
		
		private string _AppVersion;
		
		private string _Context;
		
		private string _Message;
		
		private string _Exception;
		
		public Log()
		{
			// Runs the partial OnCreated hook after construction; it compiles away if no other
			// part of the class implements it.
			OnCreated();
		}
		
		/// <summary>
		/// Identity primary key; the database assigns it on insert and AutoSync.OnInsert copies it
		/// back, so a new Log reads 0 until it is submitted.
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
				// Skipping equal values keeps a no-op assignment from marking the entity as
				// modified.
				if ((this._Id != value))
				{
					this.OnIdChanging(value);
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
					this.OnIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Char(38) is fixed width, so a value shorter than 38 characters comes back from the
		/// database padded with trailing spaces, and an equality check against the unpadded string
		/// then fails.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserGuid", DbType="Char(38) NOT NULL", CanBeNull=false)]
		public string UserGuid
		{
			get
			{
				return this._UserGuid;
			}
			set
			{
				// Comparison is by string contents; switching between null and a string counts as
				// a change.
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
		/// CanBeNull=false matches the NOT NULL column, so Level must be set before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Level", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Level
		{
			get
			{
				return this._Level;
			}
			set
			{
				if ((this._Level != value))
				{
					this.OnLevelChanging(value);
					this.SendPropertyChanging();
					this._Level = value;
					this.SendPropertyChanged("Level");
					this.OnLevelChanged();
				}
			}
		}
		
		/// <summary>
		/// An unset Date stays at DateTime.MinValue, which SQL DateTime cannot store, so it must be
		/// assigned before the row is inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Date", DbType="DateTime NOT NULL")]
		public System.DateTime Date
		{
			get
			{
				return this._Date;
			}
			set
			{
				if ((this._Date != value))
				{
					this.OnDateChanging(value);
					this.SendPropertyChanging();
					this._Date = value;
					this.SendPropertyChanged("Date");
					this.OnDateChanged();
				}
			}
		}
		
		/// <summary>
		/// A plain Int column kept separately from Date; the code here does not tie the two values
		/// together.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Timestamp", DbType="Int NOT NULL")]
		public int Timestamp
		{
			get
			{
				return this._Timestamp;
			}
			set
			{
				if ((this._Timestamp != value))
				{
					this.OnTimestampChanging(value);
					this.SendPropertyChanging();
					this._Timestamp = value;
					this.SendPropertyChanged("Timestamp");
					this.OnTimestampChanged();
				}
			}
		}
		
		/// <summary>
		/// VarChar(255) is non-Unicode, so characters outside the database code page may not
		/// survive storage.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Thread", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string Thread
		{
			get
			{
				return this._Thread;
			}
			set
			{
				if ((this._Thread != value))
				{
					this.OnThreadChanging(value);
					this.SendPropertyChanging();
					this._Thread = value;
					this.SendPropertyChanged("Thread");
					this.OnThreadChanged();
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves this large column out of the WHERE clause that LINQ to SQL
		/// builds for update and delete concurrency checks; the other columns use the default
		/// check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MachineInfo", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string MachineInfo
		{
			get
			{
				return this._MachineInfo;
			}
			set
			{
				if ((this._MachineInfo != value))
				{
					this.OnMachineInfoChanging(value);
					this.SendPropertyChanging();
					this._MachineInfo = value;
					this.SendPropertyChanged("MachineInfo");
					this.OnMachineInfoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AppVersion", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string AppVersion
		{
			get
			{
				return this._AppVersion;
			}
			set
			{
				if ((this._AppVersion != value))
				{
					this.OnAppVersionChanging(value);
					this.SendPropertyChanging();
					this._AppVersion = value;
					this.SendPropertyChanged("AppVersion");
					this.OnAppVersionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Context", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string Context
		{
			get
			{
				return this._Context;
			}
			set
			{
				if ((this._Context != value))
				{
					this.OnContextChanging(value);
					this.SendPropertyChanging();
					this._Context = value;
					this.SendPropertyChanged("Context");
					this.OnContextChanged();
				}
			}
		}
		
		/// <summary>
		/// Like MachineInfo, excluded from concurrency comparison, so a concurrent change to this
		/// column alone does not cause a conflict.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Message", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Message
		{
			get
			{
				return this._Message;
			}
			set
			{
				if ((this._Message != value))
				{
					this.OnMessageChanging(value);
					this.SendPropertyChanging();
					this._Message = value;
					this.SendPropertyChanged("Message");
					this.OnMessageChanged();
				}
			}
		}
		
		/// <summary>
		/// The only nullable text column in the table; null means no value was stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Exception", DbType="NVarChar(MAX)", UpdateCheck=UpdateCheck.Never)]
		public string Exception
		{
			get
			{
				return this._Exception;
			}
			set
			{
				if ((this._Exception != value))
				{
					this.OnExceptionChanging(value);
					this.SendPropertyChanging();
					this._Exception = value;
					this.SendPropertyChanged("Exception");
					this.OnExceptionChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The null check makes raising the event safe when nothing subscribes.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Creates a new argument on each call because, unlike PropertyChanging, this event carries
		/// the property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Partial hook declarations; without an implementation elsewhere in the class, their calls
		/// in the setters are removed at compile time.
		/// </summary>
		partial void OnCreated();

		partial void OnIdChanging(int value);

		partial void OnIdChanged();

		partial void OnUserGuidChanging(string value);

		partial void OnUserGuidChanged();

		partial void OnLevelChanging(string value);

		partial void OnLevelChanged();

		partial void OnDateChanging(System.DateTime value);

		partial void OnDateChanged();

		partial void OnTimestampChanging(int value);

		partial void OnTimestampChanged();

		partial void OnThreadChanging(string value);

		partial void OnThreadChanged();

		partial void OnMachineInfoChanging(string value);

		partial void OnMachineInfoChanged();

		partial void OnAppVersionChanging(string value);

		partial void OnAppVersionChanged();

		partial void OnContextChanging(string value);

		partial void OnContextChanged();

		partial void OnMessageChanging(string value);

		partial void OnMessageChanged();

		partial void OnExceptionChanging(string value);

		partial void OnExceptionChanged();
	}
}
