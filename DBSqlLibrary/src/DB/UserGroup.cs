/*
 * Maps rows of dbo.UserGroup: a database-generated ID, a name, and the UserGuid of the User linked
 * through the UserGroupCreator association. The group also holds a collection of UserGroupUser
 * rows joined on ID. Setting User copies that user's key and adds this group to the user's
 * UserGroup collection. UserGuid alone may change only until User is loaded or assigned.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UserGroup")]
	public partial class UserGroup : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _Name;
		
		private string _UserGuid;
		
		private EntityRef<User> _User;
		
		private EntitySet<UserGroupUser> _UserGroupUser;
		
    #region Extensability Method Definitions
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnNameChanging(string value);
    partial void OnNameChanged();
    partial void OnUserGuidChanging(string value);
    partial void OnUserGuidChanged();
    #endregion
		public UserGroup()
		{
			this._User = default(EntityRef<User>);
			this._UserGroupUser = new EntitySet<UserGroupUser>(new Action<UserGroupUser>(this.attach_UserGroupUser), new Action<UserGroupUser>(this.detach_UserGroupUser));
			OnCreated();
		}
		
		/// <summary>
		/// ID is 0 on a new group until the insert reads the generated value back.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this.OnNameChanging(value);
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
					this.OnNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserGuid", DbType="NVarChar(1024) NOT NULL", CanBeNull=false)]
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
					// Throws once User is loaded or assigned; change the linked user by assigning
					// User instead.
					if (this._User.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnUserGuidChanging(value);
					this.SendPropertyChanging();
					this._UserGuid = value;
					this.SendPropertyChanged("UserGuid");
					this.OnUserGuidChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserGroupCreator", Storage="_User", ThisKey="UserGuid", OtherKey="UserGuid", IsForeignKey=true)]
		public User User
		{
			get
			{
				return this._User.Entity;
			}
			set
			{
				User previousValue = this._User.Entity;
				if (((previousValue != value) 
							|| (this._User.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Example: reassigning from user A to user B. Clearing Entity first means
						// A.UserGroup.Remove, through User.detach_UserGroup, calls this setter
						// with null and finds nothing to change. Storing B before B.UserGroup.Add
						// means the call from attach_UserGroup finds B already in place.
						this._User.Entity = null;
						previousValue.UserGroup.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						value.UserGroup.Add(this);
						this._UserGuid = value.UserGuid;
					}
					else
					{
						this._UserGuid = default(string);
					}
					this.SendPropertyChanged("User");
				}
			}
		}
		
		/// <summary>
		/// Holds UserGroupUser rows whose ID equals this group's ID; the key is named ID on both
		/// sides.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserGroupParticipator1", Storage="_UserGroupUser", ThisKey="ID", OtherKey="ID", DeleteRule="NO ACTION")]
		public EntitySet<UserGroupUser> UserGroupUser
		{
			get
			{
				return this._UserGroupUser;
			}
			set
			{
				this._UserGroupUser.Assign(value);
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
		
		private void attach_UserGroupUser(UserGroupUser entity)
		{
			this.SendPropertyChanging();
			// Sets the child's UserGroup to this group. The child's User is set separately,
			// through User.attach_UserGroupUser.
			entity.UserGroup = this;
		}
		
		private void detach_UserGroupUser(UserGroupUser entity)
		{
			this.SendPropertyChanging();
			entity.UserGroup = null;
		}
	}
}
