/*
 * Maps rows of the dbo.SavedFile table for LINQ to SQL. Each row has an identity key set by the
 * database, two required text columns, and six one-to-many collections of rows whose foreign key
 * holds this row's ID. Column setters raise PropertyChanging before they write and PropertyChanged
 * after, so a tracking DataContext sees the old state first. Each collection is built in the
 * constructor with an attach and a detach callback. Adding a child makes the callback point the
 * child's back-reference at this object, and removing the child clears that reference, which keeps
 * both sides in step.
 */
namespace DBSqlLibrary.DB
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SavedFile")]
	public partial class SavedFile : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every changing notification, so
		/// no object is created per write. Listeners learn only that this object is about to
		/// change, not which member.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _FileGuid;
		
		private string _Hash;
		
		private EntitySet<CreatedSignature> _CreatedSignature;
		
		private EntitySet<FileToSign> _FileToSign;
		
		/// <summary>
		/// A second collection of FileToSign, joined on SavedSignedFileID rather than
		/// SavedOriginalFileID, so one SavedFile row can be referenced by FileToSign rows in two
		/// different roles.
		/// </summary>
		private EntitySet<FileToSign> _SavedFileFileToSign1;
		
		private EntitySet<VerifiedCert> _VerifiedCert;
		
		private EntitySet<VerifiedFile> _VerifiedFile;
		
		private EntitySet<VerifiedSignature> _VerifiedSignature;
		
    #region Extensability Method Definitions
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnFileGuidChanging(string value);
    partial void OnFileGuidChanged();
    partial void OnHashChanging(string value);
    partial void OnHashChanged();
    #endregion
		/// <summary>
		/// Every EntitySet gets its callbacks here, before OnCreated runs, so an OnCreated
		/// implementation may already add children and have their back-references set.
		/// </summary>
		public SavedFile()
		{
			this._CreatedSignature = new EntitySet<CreatedSignature>(new Action<CreatedSignature>(this.attach_CreatedSignature), new Action<CreatedSignature>(this.detach_CreatedSignature));
			this._FileToSign = new EntitySet<FileToSign>(new Action<FileToSign>(this.attach_FileToSign), new Action<FileToSign>(this.detach_FileToSign));
			this._SavedFileFileToSign1 = new EntitySet<FileToSign>(new Action<FileToSign>(this.attach_SavedFileFileToSign1), new Action<FileToSign>(this.detach_SavedFileFileToSign1));
			this._VerifiedCert = new EntitySet<VerifiedCert>(new Action<VerifiedCert>(this.attach_VerifiedCert), new Action<VerifiedCert>(this.detach_VerifiedCert));
			this._VerifiedFile = new EntitySet<VerifiedFile>(new Action<VerifiedFile>(this.attach_VerifiedFile), new Action<VerifiedFile>(this.detach_VerifiedFile));
			this._VerifiedSignature = new EntitySet<VerifiedSignature>(new Action<VerifiedSignature>(this.attach_VerifiedSignature), new Action<VerifiedSignature>(this.detach_VerifiedSignature));
			OnCreated();
		}
		
		/// <summary>
		/// Identity key. IsDbGenerated leaves the value to the database on insert, and
		/// AutoSync.OnInsert reads it back into _ID afterwards, so a new object holds 0 until it is
		/// submitted.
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
				// Writing the same value does nothing: no hooks run and no events fire. Inside,
				// the Changing hook and notification run while the field still holds the old
				// value; then the field is written, then the Changed notification and hook run.
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Required and limited to 38 characters. The database enforces the length and NOT NULL at
		/// submit; this setter does not check them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FileGuid", DbType="NVarChar(38) NOT NULL", CanBeNull=false)]
		public string FileGuid
		{
			get
			{
				return this._FileGuid;
			}
			set
			{
				// String != compares contents, so assigning an equal but distinct string instance
				// raises no events.
				if ((this._FileGuid != value))
				{
					this.OnFileGuidChanging(value);
					this.SendPropertyChanging();
					this._FileGuid = value;
					this.SendPropertyChanged("FileGuid");
					this.OnFileGuidChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Hash", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string Hash
		{
			get
			{
				return this._Hash;
			}
			set
			{
				if ((this._Hash != value))
				{
					this.OnHashChanging(value);
					this.SendPropertyChanging();
					this._Hash = value;
					this.SendPropertyChanged("Hash");
					this.OnHashChanged();
				}
			}
		}
		
		/// <summary>
		/// Holds CreatedSignature rows whose SavedFileID equals this ID. DeleteRule records NO
		/// ACTION, so deleting this row does not remove them.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="SavedFileCreatedSignature", Storage="_CreatedSignature", ThisKey="ID", OtherKey="SavedFileID", DeleteRule="NO ACTION")]
		public EntitySet<CreatedSignature> CreatedSignature
		{
			get
			{
				return this._CreatedSignature;
			}
			set
			{
				// Assign replaces the collection's contents with the given items. Removals and
				// additions go through the detach and attach callbacks, so each child's
				// back-reference follows.
				this._CreatedSignature.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="SavedFileFileToSign", Storage="_FileToSign", ThisKey="ID", OtherKey="SavedOriginalFileID", DeleteRule="NO ACTION")]
		public EntitySet<FileToSign> FileToSign
		{
			get
			{
				return this._FileToSign;
			}
			set
			{
				this._FileToSign.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Storage="_SavedFileFileToSign1", ThisKey="ID", OtherKey="SavedSignedFileID", DeleteRule="NO ACTION")]
		public EntitySet<FileToSign> SavedFileFileToSign1
		{
			get
			{
				return this._SavedFileFileToSign1;
			}
			set
			{
				this._SavedFileFileToSign1.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="SavedFileVerifiedCert", Storage="_VerifiedCert", ThisKey="ID", OtherKey="SavedFileID", DeleteRule="NO ACTION")]
		public EntitySet<VerifiedCert> VerifiedCert
		{
			get
			{
				return this._VerifiedCert;
			}
			set
			{
				this._VerifiedCert.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="SavedFileVerifiedFile", Storage="_VerifiedFile", ThisKey="ID", OtherKey="SavedFileID", DeleteRule="NO ACTION")]
		public EntitySet<VerifiedFile> VerifiedFile
		{
			get
			{
				return this._VerifiedFile;
			}
			set
			{
				this._VerifiedFile.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="SavedFileVerifiedSignature", Storage="_VerifiedSignature", ThisKey="ID", OtherKey="SavedFileID", DeleteRule="NO ACTION")]
		public EntitySet<VerifiedSignature> VerifiedSignature
		{
			get
			{
				return this._VerifiedSignature;
			}
			set
			{
				this._VerifiedSignature.Assign(value);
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
		/// Called by _CreatedSignature when an entity is added. It raises this object's changing
		/// notification, then points the child's SavedFile at this instance.
		/// </summary>
		private void attach_CreatedSignature(CreatedSignature entity)
		{
			this.SendPropertyChanging();
			entity.SavedFile = this;
		}
		
		private void detach_CreatedSignature(CreatedSignature entity)
		{
			this.SendPropertyChanging();
			entity.SavedFile = null;
		}
		
		private void attach_FileToSign(FileToSign entity)
		{
			this.SendPropertyChanging();
			entity.SavedFile = this;
		}
		
		private void detach_FileToSign(FileToSign entity)
		{
			this.SendPropertyChanging();
			entity.SavedFile = null;
		}
		
		/// <summary>
		/// Sets SavedSignedFile, not SavedFile, because this collection is keyed on
		/// SavedSignedFileID. Setting the other property would put the child in the original-file
		/// role instead.
		/// </summary>
		private void attach_SavedFileFileToSign1(FileToSign entity)
		{
			this.SendPropertyChanging();
			entity.SavedSignedFile = this;
		}
		
		/// <summary>
		/// Clears the SavedSignedFile reference that attach_SavedFileFileToSign1 set, when the
		/// child leaves the collection.
		/// </summary>
		private void detach_SavedFileFileToSign1(FileToSign entity)
		{
			this.SendPropertyChanging();
			entity.SavedSignedFile = null;
		}
		
		private void attach_VerifiedCert(VerifiedCert entity)
		{
			this.SendPropertyChanging();
			entity.SavedFile = this;
		}
		
		private void detach_VerifiedCert(VerifiedCert entity)
		{
			this.SendPropertyChanging();
			entity.SavedFile = null;
		}
		
		private void attach_VerifiedFile(VerifiedFile entity)
		{
			this.SendPropertyChanging();
			entity.SavedFile = this;
		}
		
		private void detach_VerifiedFile(VerifiedFile entity)
		{
			this.SendPropertyChanging();
			entity.SavedFile = null;
		}
		
		private void attach_VerifiedSignature(VerifiedSignature entity)
		{
			this.SendPropertyChanging();
			entity.SavedFile = this;
		}
		
		private void detach_VerifiedSignature(VerifiedSignature entity)
		{
			this.SendPropertyChanging();
			entity.SavedFile = null;
		}
	}
}
