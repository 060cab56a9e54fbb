/*
 * Maps rows of dbo.DetachedSignatureFile, each holding binary Content tied to one AuditFile and
 * one User, with a composite primary key of ID, IDAuditFile and UserGuid. The AuditFile and User
 * properties keep both ends of each link in step: assigning one removes this object from the old
 * parent's DetachedSignatureFile collection, adds it to the new one and copies the parent's key
 * into the foreign-key field. Once a parent is loaded or assigned, the raw key properties refuse
 * changes, so the key and the referenced object cannot disagree.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;

namespace DBSqlLibrary.DB
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DetachedSignatureFile")]
	public class DetachedSignatureFile : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private int _IDAuditFile;
		
		private string _UserGuid;
		
		private System.Data.Linq.Binary _Content;
		
		private bool _SignatureNotTimestamp;
		
		/// <summary>
		/// Lazy holder for the parent AuditFile; its HasLoadedOrAssignedValue flag decides whether
		/// IDAuditFile may still be set directly.
		/// </summary>
		private EntityRef<AuditFile> _AuditFile;
		
		private EntityRef<User> _User;

		public DetachedSignatureFile()
		{
			// Default EntityRef values start with nothing loaded or assigned, leaving the key
			// setters usable until a parent is attached.
			this._AuditFile = default(EntityRef<AuditFile>);
			this._User = default(EntityRef<User>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		/// <summary>
		/// Part of the composite primary key and also the foreign key matched against AuditFile.ID
		/// by the association below.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDAuditFile", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IDAuditFile
		{
			get
			{
				return this._IDAuditFile;
			}
			set
			{
				if ((this._IDAuditFile != value))
				{
					// After the AuditFile has been loaded or assigned, changing the key alone
					// would point at a different row than the held object, so the setter throws;
					// change the AuditFile property instead.
					if (this._AuditFile.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IDAuditFile = value;
					this.SendPropertyChanged("IDAuditFile");
				}
			}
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
					// Same guard as IDAuditFile: with a User already loaded or assigned, UserGuid
					// can only change through the User property.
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
		
		/// <summary>
		/// VarBinary(MAX) content is skipped in the concurrency check on update because UpdateCheck
		/// is Never.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Content", DbType="VarBinary(MAX) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary Content
		{
			get
			{
				return this._Content;
			}
			set
			{
				if ((this._Content != value))
				{
					this.SendPropertyChanging();
					this._Content = value;
					this.SendPropertyChanged("Content");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SignatureNotTimestamp", DbType="Bit NOT NULL")]
		public bool SignatureNotTimestamp
		{
			get
			{
				return this._SignatureNotTimestamp;
			}
			set
			{
				if ((this._SignatureNotTimestamp != value))
				{
					this.SendPropertyChanging();
					this._SignatureNotTimestamp = value;
					this.SendPropertyChanged("SignatureNotTimestamp");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="AuditFileDetachedSignatureFile", Storage="_AuditFile", ThisKey="IDAuditFile", OtherKey="ID", IsForeignKey=true)]
		public DBSqlLibrary.DB.AuditFile AuditFile
		{
			get
			{
				return this._AuditFile.Entity;
			}
			set
			{
				DBSqlLibrary.DB.AuditFile previousValue = this._AuditFile.Entity;
				// The second condition lets the first assignment run even when the value matches;
				// for example, setting null on a fresh object still enters, marks the reference as
				// assigned and sets _IDAuditFile to 0.
				if (((previousValue != value) 
							|| (this._AuditFile.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();

					if (previousValue != null)
					{
						// The link is cleared before the old parent's collection is updated, so
						// the old parent never sees this object pointing back at it.
						this._AuditFile.Entity = null;
						previousValue.DetachedSignatureFile.Remove(this);
					}
					
					this._AuditFile.Entity = value;

					if (value != null)
					{
						value.DetachedSignatureFile.Add(this);
						// The key is written to the field directly, because the IDAuditFile setter
						// would throw now that _AuditFile holds an assigned value.
						this._IDAuditFile = value.ID;
					}
					else
					{
						// Removing the parent resets the key to 0, which refers to no AuditFile
						// row unless one has ID 0.
						this._IDAuditFile = default(int);
					}
					this.SendPropertyChanged("AuditFile");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserDetachedSignatureFile", Storage="_User", ThisKey="UserGuid", OtherKey="UserGuid", IsForeignKey=true)]
		public DBSqlLibrary.DB.User User
		{
			get
			{
				return this._User.Entity;
			}
			set
			{
				DBSqlLibrary.DB.User previousValue = this._User.Entity;
				// Same rule as AuditFile: a repeated value is ignored only once a User has been
				// loaded or assigned.
				if (((previousValue != value) 
							|| (this._User.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();

					if (previousValue != null)
					{
						this._User.Entity = null;
						previousValue.DetachedSignatureFile.Remove(this);
					}
					
					this._User.Entity = value;

					if (value != null)
					{
						value.DetachedSignatureFile.Add(this);
						// Copied to the field directly so the UserGuid setter's guard, now tripped
						// by the assigned User, is bypassed.
						this._UserGuid = value.UserGuid;
					}
					else
					{
						// Clearing the User leaves UserGuid null, even though the mapped column is
						// NOT NULL.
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
