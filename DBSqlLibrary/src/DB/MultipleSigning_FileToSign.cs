/*
 * Maps dbo.MultipleSigning_FileToSign, a link table whose composite primary key is
 * MultipleSigningID plus FileToSignID, each also a foreign key. The MultipleSigning and FileToSign
 * reference setters remove this row from the old parent's MultipleSigning_FileToSign set, add it
 * to the new one, and copy the parent's ID into the key field. The raw key setters throw once the
 * matching reference has been loaded or assigned, so keys may be set directly only before either
 * reference is used.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MultipleSigning_FileToSign")]
	public partial class MultipleSigning_FileToSign : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// First half of the composite key; together with _FileToSignID it identifies the row.
		/// </summary>
		private int _MultipleSigningID;
		
		private int _FileToSignID;
		
		private EntityRef<FileToSign> _FileToSign;

		private EntityRef<MultipleSigning> _MultipleSigning;

		public MultipleSigning_FileToSign()
		{
			// Both references start with nothing loaded or assigned, which is what lets the key
			// setters accept direct values at first.
			this._FileToSign = default(EntityRef<FileToSign>);
			this._MultipleSigning = default(EntityRef<MultipleSigning>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MultipleSigningID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int MultipleSigningID
		{
			get
			{
				return this._MultipleSigningID;
			}
			set
			{
				if ((this._MultipleSigningID != value))
				{
					// Once the MultipleSigning reference holds a value, changing the key directly
					// would disagree with it, so the setter throws
					// ForeignKeyReferenceAlreadyHasValueException instead.
					if (this._MultipleSigning.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnMultipleSigningIDChanging(value);
					this.SendPropertyChanging();
					this._MultipleSigningID = value;
					this.SendPropertyChanged("MultipleSigningID");
					this.OnMultipleSigningIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FileToSignID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int FileToSignID
		{
			get
			{
				return this._FileToSignID;
			}
			set
			{
				if ((this._FileToSignID != value))
				{
					// Same rule as for MultipleSigningID: after FileToSign is loaded or assigned,
					// this key can change only through that reference.
					if (this._FileToSign.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnFileToSignIDChanging(value);
					this.SendPropertyChanging();
					this._FileToSignID = value;
					this.SendPropertyChanged("FileToSignID");
					this.OnFileToSignIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FileToSignMultipleSigning_FileToSign", Storage="_FileToSign", ThisKey="FileToSignID", OtherKey="ID", IsForeignKey=true)]
		public FileToSign FileToSign
		{
			get
			{
				return this._FileToSign.Entity;
			}
			set
			{
				FileToSign previousValue = this._FileToSign.Entity;
				// Also proceeds when the reference was never loaded or assigned, so a first
				// assignment of null still records that a value was assigned.
				if (((previousValue != value) 
							|| (this._FileToSign.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clears this side before removing from the old file's collection, so a
						// callback from that collection that writes this property back finds null
						// and returns at the guard.
						this._FileToSign.Entity = null;
						previousValue.MultipleSigning_FileToSign.Remove(this);
					}
					this._FileToSign.Entity = value;
					if ((value != null))
					{
						value.MultipleSigning_FileToSign.Add(this);
						// The key follows the reference; for example, assigning a FileToSign with
						// ID 12 sets FileToSignID to 12.
						this._FileToSignID = value.ID;
					}
					else
					{
						// Null resets the key to 0 because the column is Int NOT NULL.
						this._FileToSignID = default(int);
					}
					this.SendPropertyChanged("FileToSign");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="MultipleSigningMultipleSigning_FileToSign", Storage="_MultipleSigning", ThisKey="MultipleSigningID", OtherKey="ID", IsForeignKey=true)]
		public MultipleSigning MultipleSigning
        {
			get
			{
				return this._MultipleSigning.Entity;
			}
			set
			{
				MultipleSigning previousValue = this._MultipleSigning.Entity;
				if (((previousValue != value) 
							|| (this._MultipleSigning.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._MultipleSigning.Entity = null;
						previousValue.MultipleSigning_FileToSign.Remove(this);
					}
					this._MultipleSigning.Entity = value;
					if ((value != null))
					{
						value.MultipleSigning_FileToSign.Add(this);
						// Copies the parent's ID; if the parent is new and unsaved, its ID is
						// still 0 at this point.
						this._MultipleSigningID = value.ID;
					}
					else
					{
						this._MultipleSigningID = default(int);
					}
					this.SendPropertyChanged("MultipleSigning");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises PropertyChanging with the shared empty-name argument, and only when someone
		/// subscribes.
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
		/// Partial hooks that compile away unless another part of the class implements them.
		/// </summary>
		partial void OnCreated();

		partial void OnMultipleSigningIDChanging(int value);

		partial void OnMultipleSigningIDChanged();

		partial void OnFileToSignIDChanging(int value);

		partial void OnFileToSignIDChanged();
	}
}
