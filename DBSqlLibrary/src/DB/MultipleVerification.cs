/*
 * Maps dbo.MultipleVerification to a LINQ to SQL entity that refers to itself: the nullable
 * MultipleVerificationID points at another row's ID. MultipleVerificationMultipleVerification is
 * that parent reference, and MultipleVerificationMultipleVerification1 is the set of rows pointing
 * back to this one. The parent setter and the children set's attach and detach callbacks update
 * each other, so linking from either side updates both. A second set holds VerifiedFile children
 * joined on their MultipleVerificationID. Scalar setters follow the same guard, hook and
 * notification sequence.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MultipleVerification")]
	public partial class MultipleVerification : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared argument for every PropertyChanging event, which never names the property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		/// <summary>
		/// Nullable self-reference key: null means this row has no parent row.
		/// </summary>
		private System.Nullable<int> _MultipleVerificationID;
		
		private System.DateTime _Time;
		
		private string _Description;
		
		private int _TimeType;
		
		private string _UserGuid;
		
		/// <summary>
		/// Parent side of the self-association, backed by MultipleVerificationID.
		/// </summary>
		private EntityRef<MultipleVerification> _MultipleVerificationMultipleVerification;

		/// <summary>
		/// Child side of the same self-association: rows whose MultipleVerificationID equals this
		/// ID.
		/// </summary>
		private EntitySet<MultipleVerification> _MultipleVerificationMultipleVerification1;

		private EntitySet<VerifiedFile> _VerifiedFile;

		public MultipleVerification()
		{
			// The reference starts with no loaded or assigned value, so the key may be set
			// directly until the parent reference is first used.
			this._MultipleVerificationMultipleVerification = default(EntityRef<MultipleVerification>);
			this._MultipleVerificationMultipleVerification1 = new EntitySet<MultipleVerification>(new Action<MultipleVerification>(this.attach_MultipleVerificationMultipleVerification1), new Action<MultipleVerification>(this.detach_MultipleVerificationMultipleVerification1));
			this._VerifiedFile = new EntitySet<VerifiedFile>(new Action<VerifiedFile>(this.attach_VerifiedFile), new Action<VerifiedFile>(this.detach_VerifiedFile));
			OnCreated();
		}
		
		/// <summary>
		/// Identity key; children copy this value into their MultipleVerificationID, and it is 0
		/// until the row is inserted.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MultipleVerificationID", DbType="Int")]
		public System.Nullable<int> MultipleVerificationID
		{
			get
			{
				return this._MultipleVerificationID;
			}
			set
			{
				// Comparison is on Nullable values: null against 5 counts as a change, and null
				// against null does not.
				if ((this._MultipleVerificationID != value))
				{
					// After the parent reference has a value, a direct key change would contradict
					// it, so the setter throws ForeignKeyReferenceAlreadyHasValueException.
					if (this._MultipleVerificationMultipleVerification.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnMultipleVerificationIDChanging(value);
					this.SendPropertyChanging();
					this._MultipleVerificationID = value;
					this.SendPropertyChanged("MultipleVerificationID");
					this.OnMultipleVerificationIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Time", DbType="DateTime NOT NULL")]
		public System.DateTime Time
		{
			get
			{
				return this._Time;
			}
			set
			{
				if ((this._Time != value))
				{
					this.OnTimeChanging(value);
					this.SendPropertyChanging();
					this._Time = value;
					this.SendPropertyChanged("Time");
					this.OnTimeChanged();
				}
			}
		}
		
		/// <summary>
		/// Text columns cannot be compared in a SQL WHERE clause, so this one is excluded from
		/// concurrency checks.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="Text NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
					this.OnDescriptionChanging(value);
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
					this.OnDescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeType", DbType="Int NOT NULL")]
		public int TimeType
		{
			get
			{
				return this._TimeType;
			}
			set
			{
				if ((this._TimeType != value))
				{
					this.OnTimeTypeChanging(value);
					this.SendPropertyChanging();
					this._TimeType = value;
					this.SendPropertyChanged("TimeType");
					this.OnTimeTypeChanged();
				}
			}
		}
		
		/// <summary>
		/// Variable-width NVarChar(38) with CanBeNull=false; it must hold a string before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserGuid", DbType="NVarChar(38) NOT NULL", CanBeNull=false)]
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
					this.OnUserGuidChanging(value);
					this.SendPropertyChanging();
					this._UserGuid = value;
					this.SendPropertyChanged("UserGuid");
					this.OnUserGuidChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Storage="_MultipleVerificationMultipleVerification", ThisKey="MultipleVerificationID", OtherKey="ID", IsForeignKey=true)]
		public MultipleVerification MultipleVerificationMultipleVerification
		{
			get
			{
				return this._MultipleVerificationMultipleVerification.Entity;
			}
			set
			{
				MultipleVerification previousValue = this._MultipleVerificationMultipleVerification.Entity;
				// Proceeds on a different parent or when nothing was loaded or assigned yet, so an
				// initial null still marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._MultipleVerificationMultipleVerification.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clears this side before leaving the old parent's children set, so the
						// detach callback that writes this property back to null finds it already
						// null and stops at the guard.
						this._MultipleVerificationMultipleVerification.Entity = null;
						previousValue.MultipleVerificationMultipleVerification1.Remove(this);
					}
					this._MultipleVerificationMultipleVerification.Entity = value;
					if ((value != null))
					{
						// Adding to the new parent's children triggers that parent's attach
						// callback, which assigns this property again; the guard then sees the
						// same value and returns.
						value.MultipleVerificationMultipleVerification1.Add(this);
						// Keeps the key in line with the reference; for example, a parent with ID
						// 7 gives this row MultipleVerificationID 7.
						this._MultipleVerificationID = value.ID;
					}
					else
					{
						// A null parent sets the key to null, not 0, because the column is
						// nullable.
						this._MultipleVerificationID = default(Nullable<int>);
					}
					this.SendPropertyChanged("MultipleVerificationMultipleVerification");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="MultipleVerificationMultipleVerification", Storage="_MultipleVerificationMultipleVerification1", ThisKey="ID", OtherKey="MultipleVerificationID", DeleteRule="NO ACTION")]
		public EntitySet<MultipleVerification> MultipleVerificationMultipleVerification1
		{
			get
			{
				return this._MultipleVerificationMultipleVerification1;
			}
			set
			{
				// Assign replaces the set's contents, and the constructor's callbacks re-point
				// each added or removed child.
				this._MultipleVerificationMultipleVerification1.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="MultipleVerificationVerifiedFile", Storage="_VerifiedFile", ThisKey="ID", OtherKey="MultipleVerificationID", DeleteRule="NO ACTION")]
		public EntitySet<VerifiedFile> VerifiedFile
		{
			get
			{
				return this._VerifiedFile;
			}
			set
			{
				// Same replacement for VerifiedFile children; the callbacks set or clear each
				// file's MultipleVerification.
				this._VerifiedFile.Assign(value);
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
		/// Runs when a row is added to the children set and makes that row name this entity as its
		/// parent.
		/// </summary>
		private void attach_MultipleVerificationMultipleVerification1(MultipleVerification entity)
		{
			this.SendPropertyChanging();
			entity.MultipleVerificationMultipleVerification = this;
		}
		
		private void detach_MultipleVerificationMultipleVerification1(MultipleVerification entity)
		{
			// Runs on removal; setting the child's parent to null also sets its
			// MultipleVerificationID to null.
			this.SendPropertyChanging();
			entity.MultipleVerificationMultipleVerification = null;
		}
		
		private void attach_VerifiedFile(VerifiedFile entity)
		{
			this.SendPropertyChanging();
			// Adding a VerifiedFile points its MultipleVerification at this entity, keeping both
			// sides consistent.
			entity.MultipleVerification = this;
		}
		
		private void detach_VerifiedFile(VerifiedFile entity)
		{
			this.SendPropertyChanging();
			entity.MultipleVerification = null;
		}

		/// <summary>
		/// Partial hooks that compile away unless another part of the class implements them.
		/// </summary>
		partial void OnCreated();

		partial void OnIDChanging(int value);

		partial void OnIDChanged();

		partial void OnMultipleVerificationIDChanging(System.Nullable<int> value);

		partial void OnMultipleVerificationIDChanged();

		partial void OnTimeChanging(System.DateTime value);

		partial void OnTimeChanged();

		partial void OnDescriptionChanging(string value);

		partial void OnDescriptionChanged();

		partial void OnTimeTypeChanging(int value);

		partial void OnTimeTypeChanged();

		partial void OnUserGuidChanging(string value);

		partial void OnUserGuidChanged();
	}
}
