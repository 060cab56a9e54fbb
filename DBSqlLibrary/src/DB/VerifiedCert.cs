/*
 * Maps one row of the dbo.VerifiedCert table to an object that LINQ to SQL can query, track and
 * save, holding a certificate's check flags, result codes and thumbprints. Every column setter
 * changes state only when the new value differs, and it raises PropertyChanging before the write
 * and PropertyChanged after it so a tracking DataContext can record the change. Two nullable
 * foreign keys link the row to a SavedFile and a VerifiedSignature. Each key is paired with an
 * EntityRef, and the association setters keep the key, the reference and the parent's VerifiedCert
 * collection in step. Once a reference is loaded or assigned, its raw key can no longer be set
 * directly.
 */
namespace DBSqlLibrary.DB
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data.SqlTypes;
    using System.Diagnostics.CodeAnalysis;
    /// <summary>
    ///     VerifiedCerts into DB
    /// </summary>
    [Table(Name="dbo.VerifiedCert")]
    public class VerifiedCert : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields
        /// </summary>
        private int _ID;
        /// <summary>
        /// Key of the linked VerifiedSignature row, where null means no link; it can be written
        /// through its own setter only while _VerifiedSignature is neither loaded nor assigned, and
        /// after that the VerifiedSignature setter keeps it in step.
        /// </summary>
        private System.Nullable<int> _VerifiedSignatureID;
        
        /// <summary>
        /// Key of the linked SavedFile row, governed by _SavedFile in the same way as
        /// _VerifiedSignatureID is by _VerifiedSignature.
        /// </summary>
        private System.Nullable<int> _SavedFileID;
        
        private System.Nullable<System.DateTime> _ReliableCRLUpdateTime;
        
        private int _CertResult;
        
        private bool _IsNotRevoked;
        
        private bool _IsIntegrity;
        
        private bool _IsTimeValid;
        
        private bool _IsTrusted;
        
        private bool _IsQualified;
        
        private string _Thumbprint;
        
        private bool _IsSignerCert;
        
        private System.Nullable<int> _CRLValidationResult;
        
        private string _CRLSignerCertThumbprint;
        
        /// <summary>
        /// Reference paired with _SavedFileID; its HasLoadedOrAssignedValue flag decides whether
        /// the SavedFileID setter still accepts changes.
        /// </summary>
        private EntityRef<SavedFile> _SavedFile;
        
        private EntityRef<VerifiedSignature> _VerifiedSignature;
        
        public VerifiedCert()
        {
            // A default EntityRef holds no entity and reports HasLoadedOrAssignedValue as false,
            // so both foreign key setters start out unlocked.
            this._SavedFile = default(EntityRef<SavedFile>);
            this._VerifiedSignature = default(EntityRef<VerifiedSignature>);
        }

        /// <summary>
        /// The database fills this identity key, and AutoSync.OnInsert reads the generated value
        /// back into _ID after the row is inserted, so a new object holds 0 until then unless it is
        /// set by hand.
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
                // Equal values skip the body, so reassigning the same value raises no events and
                // marks nothing as changed; every column setter below follows this pattern.
                if ((this._ID != value))
                {
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VerifiedSignatureID", DbType="Int")]
        public System.Nullable<int> VerifiedSignatureID
        {
            get
            {
                return this._VerifiedSignatureID;
            }
            set
            {
                // Lifted comparison: null against null counts as equal and raises nothing, while
                // null against 7 counts as a change.
                if ((this._VerifiedSignatureID != value))
                {
                    // A loaded or assigned reference owns the key, and changing the key here would
                    // leave the two disagreeing, so the change is refused and callers must assign
                    // VerifiedSignature instead.
                    if (this._VerifiedSignature.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    // PropertyChanging fires before the field is written so the change tracker can
                    // capture the original value first.
                    this.SendPropertyChanging();
                    this._VerifiedSignatureID = value;
                    this.SendPropertyChanged("VerifiedSignatureID");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SavedFileID", DbType="Int")]
        public System.Nullable<int> SavedFileID
        {
            get
            {
                return this._SavedFileID;
            }
            set
            {
                if ((this._SavedFileID != value))
                {
                    // Same lock as VerifiedSignatureID: once SavedFile is loaded or assigned, only
                    // the SavedFile setter may change this key.
                    if (this._SavedFile.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._SavedFileID = value;
                    this.SendPropertyChanged("SavedFileID");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReliableCRLUpdateTime", DbType="DateTime")]
        public System.Nullable<System.DateTime> ReliableCRLUpdateTime
        {
            get
            {
                return this._ReliableCRLUpdateTime;
            }
            set
            {
                if ((this._ReliableCRLUpdateTime != value))
                {
                    this.SendPropertyChanging();
                    this._ReliableCRLUpdateTime = value;
                    this.SendPropertyChanged("ReliableCRLUpdateTime");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CertResult", DbType="Int NOT NULL")]
        public int CertResult
        {
            get
            {
                return this._CertResult;
            }
            set
            {
                if ((this._CertResult != value))
                {
                    this.SendPropertyChanging();
                    this._CertResult = value;
                    this.SendPropertyChanged("CertResult");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsNotRevoked", DbType="Bit NOT NULL")]
        public bool IsNotRevoked
        {
            get
            {
                return this._IsNotRevoked;
            }
            set
            {
                if ((this._IsNotRevoked != value))
                {
                    this.SendPropertyChanging();
                    this._IsNotRevoked = value;
                    this.SendPropertyChanged("IsNotRevoked");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsIntegrity", DbType="Bit NOT NULL")]
        public bool IsIntegrity
        {
            get
            {
                return this._IsIntegrity;
            }
            set
            {
                if ((this._IsIntegrity != value))
                {
                    this.SendPropertyChanging();
                    this._IsIntegrity = value;
                    this.SendPropertyChanged("IsIntegrity");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsTimeValid", DbType="Bit NOT NULL")]
        public bool IsTimeValid
        {
            get
            {
                return this._IsTimeValid;
            }
            set
            {
                if ((this._IsTimeValid != value))
                {
                    this.SendPropertyChanging();
                    this._IsTimeValid = value;
                    this.SendPropertyChanged("IsTimeValid");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsTrusted", DbType="Bit NOT NULL")]
        public bool IsTrusted
        {
            get
            {
                return this._IsTrusted;
            }
            set
            {
                if ((this._IsTrusted != value))
                {
                    this.SendPropertyChanging();
                    this._IsTrusted = value;
                    this.SendPropertyChanged("IsTrusted");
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
        /// The setter itself does not reject null; the column is declared NOT NULL with at most 255
        /// characters, and CanBeNull=false records that in the mapping.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Thumbprint", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
        public string Thumbprint
        {
            get
            {
                return this._Thumbprint;
            }
            set
            {
                // String inequality compares contents, so assigning an equal but separate string
                // instance raises no events.
                if ((this._Thumbprint != value))
                {
                    this.SendPropertyChanging();
                    this._Thumbprint = value;
                    this.SendPropertyChanged("Thumbprint");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsSignerCert", DbType="Bit NOT NULL")]
        public bool IsSignerCert
        {
            get
            {
                return this._IsSignerCert;
            }
            set
            {
                if ((this._IsSignerCert != value))
                {
                    this.SendPropertyChanging();
                    this._IsSignerCert = value;
                    this.SendPropertyChanged("IsSignerCert");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CRLValidationResult", DbType="Int")]
        public System.Nullable<int> CRLValidationResult
        {
            get
            {
                return this._CRLValidationResult;
            }
            set
            {
                if ((this._CRLValidationResult != value))
                {
                    this.SendPropertyChanging();
                    this._CRLValidationResult = value;
                    this.SendPropertyChanged("CRLValidationResult");
                }
            }
        }
        
        /// <summary>
        /// Nullable counterpart of Thumbprint, also limited to 255 characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CRLSignerCertThumbprint", DbType="NVarChar(255)")]
        public string CRLSignerCertThumbprint
        {
            get
            {
                return this._CRLSignerCertThumbprint;
            }
            set
            {
                if ((this._CRLSignerCertThumbprint != value))
                {
                    this.SendPropertyChanging();
                    this._CRLSignerCertThumbprint = value;
                    this.SendPropertyChanged("CRLSignerCertThumbprint");
                }
            }
        }
        
        /// <summary>
        /// ThisKey and OtherKey join SavedFileID to SavedFile.ID, and IsForeignKey marks this class
        /// as the side that stores the key.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="SavedFileVerifiedCert", Storage="_SavedFile", ThisKey="SavedFileID", OtherKey="ID", IsForeignKey=true)]
        public SavedFile SavedFile
        {
            get
            {
                return this._SavedFile.Entity;
            }
            set
            {
                SavedFile previousValue = this._SavedFile.Entity;
                // The second test lets an assignment through even when it matches the current
                // entity, as long as the reference was never loaded or assigned; for example, a
                // row read with SavedFileID 5 but not yet loaded, then given SavedFile = null,
                // still runs the body and clears SavedFileID to null.
                if (((previousValue != value) 
                            || (this._SavedFile.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the old parent's collection is told. If
                        // that removal assigns null back to this property, previousValue is then
                        // null and the reference counts as assigned, so the nested call does
                        // nothing.
                        this._SavedFile.Entity = null;
                        previousValue.VerifiedCert.Remove(this);
                    }
                    this._SavedFile.Entity = value;
                    if ((value != null))
                    {
                        // Adding this row to the new parent's collection keeps both sides of the
                        // link consistent in memory before anything is saved.
                        value.VerifiedCert.Add(this);
                        // Writes the backing field directly, bypassing the SavedFileID setter,
                        // whose lock check would throw now that the reference is assigned.
                        this._SavedFileID = value.ID;
                    }
                    else
                    {
                        // Clearing the reference also clears the key, so the row is saved with no
                        // SavedFile link.
                        this._SavedFileID = default(Nullable<int>);
                    }
                    // Only the association name is announced, and no separate SavedFileID
                    // notification is raised even though the key field changed.
                    this.SendPropertyChanged("SavedFile");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="VerifiedSignatureVerifiedCert", Storage="_VerifiedSignature", ThisKey="VerifiedSignatureID", OtherKey="ID", IsForeignKey=true)]
        public VerifiedSignature VerifiedSignature
        {
            get
            {
                return this._VerifiedSignature.Entity;
            }
            set
            {
                VerifiedSignature previousValue = this._VerifiedSignature.Entity;
                // Same detach-then-attach sequence as SavedFile, applied to the VerifiedSignature
                // link and _VerifiedSignatureID.
                if (((previousValue != value) 
                            || (this._VerifiedSignature.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._VerifiedSignature.Entity = null;
                        previousValue.VerifiedCert.Remove(this);
                    }
                    this._VerifiedSignature.Entity = value;
                    if ((value != null))
                    {
                        value.VerifiedCert.Add(this);
                        // Direct field write for the same reason as in SavedFile: the
                        // VerifiedSignatureID setter would refuse it now that the reference is
                        // assigned.
                        this._VerifiedSignatureID = value.ID;
                    }
                    else
                    {
                        this._VerifiedSignatureID = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("VerifiedSignature");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Passes the shared args instance, so handlers receive an empty property name rather than
        /// the member that is about to change.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Unlike the changing event, each call builds new args that carry the name of the property
        /// that changed.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Shared by all instances so that no args object is allocated for each change; as a static
        /// field it is initialized before any setter can run.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
}
