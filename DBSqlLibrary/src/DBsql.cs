/*
 * Maps SQL Server tables to LINQ to SQL entity classes and adds a two-part version number type.
 * MeldeVik is the DataContext. It reads the table, column and association mapping from the
 * attributes on the entity classes through one shared AttributeMappingSource, and each of its
 * table properties returns that context's Table<T>. Each entity keeps its column values in private
 * fields and raises PropertyChanging before and PropertyChanged after every real change, which
 * lets the context track edits until SubmitChanges. Foreign key columns and their entity
 * references are kept in step: setting a reference rewrites the key and updates the other side's
 * EntitySet, while writing the raw key throws once the reference has a value. DbVer parses
 * "major.minor" strings and orders them numerically.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlClient;
namespace DBSqlLibrary
{
    /// <summary>
    /// Holds a version as two integers compared field by field, so 1.10 sorts after 1.9, which a
    /// plain string comparison would not do. Major and Minor are public mutable fields, so a DbVer
    /// held in a sorted collection must not be changed while it is there.
    /// </summary>
    public class DbVer : IComparable<DbVer>, IComparable
    {
        /// <summary>
        /// Leaves both parts at 0, i.e. version 0.0; TryParse creates its result through this
        /// constructor and then fills the fields.
        /// </summary>
        public DbVer()
        {
        }

        /// <summary>
        /// Parses a "major.minor" string, but any failure leaves both fields at their default 0, so
        /// "abc" or "1.2.3" give 0.0 with no exception. Callers who must tell a bad string from a
        /// real 0.0 should call TryParse instead. A null string throws NullReferenceException from
        /// Split inside TryParse.
        /// </summary>
        public DbVer(string version)
        {
            DbVer ver;
            if (TryParse(version, out ver))
            {
                // A constructor cannot replace this, so the parsed parts are copied out of the
                // temporary instance one by one.
                Major = ver.Major;
                Minor = ver.Minor;
            }
        }

        /// <summary>
        /// Takes the numbers as given with no range check; negative parts are accepted and simply
        /// order below 0 in CompareTo.
        /// </summary>
        public DbVer(int major, int minor)
        {
            Major = major;
            Minor = minor;
        }

        /// <summary>
        /// Public fields rather than properties, which is what lets TryParse pass them straight to
        /// Int32.TryParse as out arguments.
        /// </summary>
        public int Major;
        public int Minor;

        /// <summary>
        /// Accepts exactly two dot-separated integers: "3.7" gives Major 3, Minor 7 and true, while
        /// "3" or "3.7.1" split into 1 or 3 parts and return false with ver still null. A null
        /// version throws NullReferenceException at Split.
        /// </summary>
        public static bool TryParse(string version, out DbVer ver)
        {
            ver = null;
            string[] strVer = version.Split('.');
            if (strVer.Length == 2)
            {
                // ver is created before the numbers are checked, so a two-part string with a bad
                // part, such as "3.x", returns false yet leaves ver non-null with Major 3 and
                // Minor 0; test the return value, not ver.
                ver = new DbVer();
                // The && short-circuits: if the first part fails, Int32.TryParse has set Major to
                // 0 and Minor is never parsed. Int32.TryParse also allows surrounding spaces and a
                // sign, so " 3.-1" gives 3 and -1, and rejects parts outside the int range, so
                // "99999999999.1" returns false.
                if (Int32.TryParse(strVer[0], out ver.Major) && Int32.TryParse(strVer[1], out ver.Minor))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Inverse of TryParse for plain numbers, e.g. Major 2 and Minor 5 give "2.5"; a string
        /// parsed from "02.05" comes back as "2.5" because leading zeros and spaces are not kept.
        /// </summary>
        public override string ToString()
        {
            return Major.ToString() + "." + Minor.ToString();
        }

        /// <summary>
        /// Orders by Major first, then Minor, both numerically: 2.1 against 1.9 returns 1 because
        /// the Major parts decide, while 1.3 against 1.10 returns -1 because 3 &lt; 10. Only -1, 0
        /// or 1 are returned. A null ver throws NullReferenceException as soon as its fields are
        /// read.
        /// </summary>
        public int CompareTo(DbVer ver)
        {

            if (this.Major == ver.Major && this.Minor == ver.Minor)
            {
                return 0;
            }
            else if (this.Major > ver.Major || (this.Major == ver.Major && this.Minor > ver.Minor))
            {
                return 1;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Non-generic form used by untyped sorting such as ArrayList.Sort; it repeats the ordering
        /// of CompareTo(DbVer) line for line, so a change to one must be made to the other as well.
        /// </summary>
        public int CompareTo(object obj)
        {
            // A null obj fails the is test, so null as well as any non-DbVer argument ends in the
            // ArgumentException below.
            if (obj is DbVer)
            {
                DbVer ver = (DbVer)obj;
                if (this.Major == ver.Major && this.Minor == ver.Minor)
                {
                    return 0;
                }
                else if (this.Major > ver.Major || (this.Major == ver.Major && this.Minor > ver.Minor))
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
            throw new ArgumentException("Object is not a Ver");
        }
    }
}

namespace DBSqlLibrary.DB
{
    /// <summary>
    /// LINQ to SQL unit of work over the database named in the attribute: queries run through the
    /// table properties, and changes made to the entities it tracks reach the database only when
    /// SubmitChanges is called on the same instance.
    /// </summary>
    [System.Data.Linq.Mapping.DatabaseAttribute(Name = "SecurePackDB")]
    public class MeldeVik : System.Data.Linq.DataContext
    {
        
        /// <summary>
        /// Built once and shared by every instance created through the first two constructors, so
        /// the mapping attributes of the entity classes are read into a model once and then reused.
        /// </summary>
        private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

        #region Konstruktory
        /// <summary>
        /// The string goes to DataContext, which accepts either a connection string or a database
        /// file path.
        /// </summary>
        public MeldeVik(string connection) :
                base(connection, mappingSource)
        {
        }

        /// <summary>
        /// Reuses a caller-supplied IDbConnection, for example one shared with other commands,
        /// together with the shared attribute mapping.
        /// </summary>
        public MeldeVik(IDbConnection connection) :
                        base(connection, mappingSource)
        {
        }

        /// <summary>
        /// The mappingSource parameter hides the static field, so this overload and the next use
        /// the caller's mapping, for example an XmlMappingSource, instead of the attributes.
        /// </summary>
        public MeldeVik(string connection, MappingSource mappingSource) :
                        base(connection, mappingSource)
        {
        }

        public MeldeVik(IDbConnection connection, MappingSource mappingSource) :
                        base(connection, mappingSource)
        {
        }
        #endregion

        /// <summary>
        /// GetTable returns the table held by this context, so entities read through these
        /// properties are tracked by this MeldeVik instance and submitted only with it.
        /// </summary>
        public System.Data.Linq.Table<Audit> Audit
        {
            get
            {
                // GetTable runs on every access but stays cheap, since DataContext keeps one
                // Table<T> per entity type and returns it again.
                return this.GetTable<Audit>();
            }
        }
        
        public System.Data.Linq.Table<AuditFile> AuditFile
        {
            get
            {
                return this.GetTable<AuditFile>();
            }
        }
        
        /// <summary>
        /// The table properties differ only in T; each is a query root, and a LINQ query built on
        /// it goes to the database only when it is enumerated.
        /// </summary>
        public System.Data.Linq.Table<CertificateRequests> CertificateRequests
        {
            get
            {
                return this.GetTable<CertificateRequests>();
            }
        }
        
        public System.Data.Linq.Table<CreatedSignature> CreatedSignature
        {
            get
            {
                return this.GetTable<CreatedSignature>();
            }
        }
        
        public System.Data.Linq.Table<CustomCACert> CustomCACert
        {
            get
            {
                return this.GetTable<CustomCACert>();
            }
        }
        
        public System.Data.Linq.Table<Database_version> Database_version
        {
            get
            {
                return this.GetTable<Database_version>();
            }
        }
        
        public System.Data.Linq.Table<DetachedSignatureFile> DetachedSignatureFile
        {
            get
            {
                return this.GetTable<DetachedSignatureFile>();
            }
        }
        
        public System.Data.Linq.Table<Enum_StavCertifikatu> Enum_StavCertifikatu
        {
            get
            {
                return this.GetTable<Enum_StavCertifikatu>();
            }
        }
        
        public System.Data.Linq.Table<Enum_TypKonverze> Enum_TypKonverze
        {
            get
            {
                return this.GetTable<Enum_TypKonverze>();
            }
        }
        
        public System.Data.Linq.Table<Enum_TypPoplatku> Enum_TypPoplatku
        {
            get
            {
                return this.GetTable<Enum_TypPoplatku>();
            }
        }
        
        public System.Data.Linq.Table<Enum_UzivatelskaRole> Enum_UzivatelskaRole
        {
            get
            {
                return this.GetTable<Enum_UzivatelskaRole>();
            }
        }
        
        public System.Data.Linq.Table<FileToSign> FileToSign
        {
            get
            {
                return this.GetTable<FileToSign>();
            }
        }
        
        public System.Data.Linq.Table<GlobalniNastaveni> GlobalniNastaveni
        {
            get
            {
                return this.GetTable<GlobalniNastaveni>();
            }
        }
        
        public System.Data.Linq.Table<KomercniCertifikat> KomercniCertifikat
        {
            get
            {
                return this.GetTable<KomercniCertifikat>();
            }
        }
        
        public System.Data.Linq.Table<Konverze> Konverze
        {
            get
            {
                return this.GetTable<Konverze>();
            }
        }
        
        public System.Data.Linq.Table<KvalifikovanyCertifikat> KvalifikovanyCertifikat
        {
            get
            {
                return this.GetTable<KvalifikovanyCertifikat>();
            }
        }
        
        public System.Data.Linq.Table<Log> Log
        {
            get
            {
                return this.GetTable<Log>();
            }
        }
        
        public System.Data.Linq.Table<MultipleSigning> MultipleSigning
        {
            get
            {
                return this.GetTable<MultipleSigning>();
            }
        }
        
        public System.Data.Linq.Table<MultipleSigning_FileToSign> MultipleSigning_FileToSign
        {
            get
            {
                return this.GetTable<MultipleSigning_FileToSign>();
            }
        }
        
        public System.Data.Linq.Table<MultipleVerification> MultipleVerification
        {
            get
            {
                return this.GetTable<MultipleVerification>();
            }
        }
        
        public System.Data.Linq.Table<SavedFile> SavedFile
        {
            get
            {
                return this.GetTable<SavedFile>();
            }
        }
        
        public System.Data.Linq.Table<User> User
        {
            get
            {
                return this.GetTable<User>();
            }
        }
        
        public System.Data.Linq.Table<UserAuditFile> UserAuditFile
        {
            get
            {
                return this.GetTable<UserAuditFile>();
            }
        }
        
        public System.Data.Linq.Table<UserGroup> UserGroup
        {
            get
            {
                return this.GetTable<UserGroup>();
            }
        }
        
        public System.Data.Linq.Table<UserGroupUser> UserGroupUser
        {
            get
            {
                return this.GetTable<UserGroupUser>();
            }
        }
        
        public System.Data.Linq.Table<UserRoleEnum> UserRoleEnum
        {
            get
            {
                return this.GetTable<UserRoleEnum>();
            }
        }
        
        public System.Data.Linq.Table<Uzivatel> Uzivatel
        {
            get
            {
                return this.GetTable<Uzivatel>();
            }
        }
        
        public System.Data.Linq.Table<VerifiedCert> VerifiedCert
        {
            get
            {
                return this.GetTable<VerifiedCert>();
            }
        }
        
        public System.Data.Linq.Table<VerifiedFile> VerifiedFile
        {
            get
            {
                return this.GetTable<VerifiedFile>();
            }
        }
        
        public System.Data.Linq.Table<VerifiedSignature> VerifiedSignature
        {
            get
            {
                return this.GetTable<VerifiedSignature>();
            }
        }
        
        public System.Data.Linq.Table<Verze> Verze
        {
            get
            {
                return this.GetTable<Verze>();
            }
        }
        
        public System.Data.Linq.Table<VysledekKonverze> VysledekKonverze
        {
            get
            {
                return this.GetTable<VysledekKonverze>();
            }
        }
        
        /// <summary>
        /// InsertOnSubmit, DeleteOnSubmit and queries on any of these tables all work on this one
        /// context's change set, so entities must not be mixed between MeldeVik instances.
        /// </summary>
        public System.Data.Linq.Table<Zadatel> Zadatel
        {
            get
            {
                return this.GetTable<Zadatel>();
            }
        }
    }


    /// <summary>
    /// Maps dbo.Audit: each row names its creating User through UserGuid and owns the AuditFile
    /// rows whose IDAudit equals its ID. The constructor sets up both association holders before
    /// any property can be used.
    /// </summary>
    [Table(Name = "dbo.Audit")]
    public class Audit : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One args instance is shared by every Audit and reused for each PropertyChanging event,
        /// so no object is allocated per change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _ID;

        private string _UserGuid;

        private string _Title;

        private System.DateTime _CreationDate;

        /// <summary>
        /// Holds the loaded or assigned User; while HasLoadedOrAssignedValue is false, UserGuid can
        /// still be written directly.
        /// </summary>
        private EntityRef<User> _User;

        /// <summary>
        /// Holds the AuditFile rows whose IDAudit equals this ID; its attach and detach callbacks
        /// keep each file's Audit reference matching its membership.
        /// </summary>
        private EntitySet<AuditFile> _AuditFile;

        public Audit()
        {
            // default(EntityRef<User>) has no entity and no loader, so User reads null until the
            // context materialises the row or code assigns a user.
            this._User = default(EntityRef<User>);
            // Passing attach_AuditFile and detach_AuditFile means Add and Remove on the set also
            // set or clear each file's Audit, so the relation can be built from either side.
            this._AuditFile = new EntitySet<AuditFile>(new Action<AuditFile>(this.attach_AuditFile), new Action<AuditFile>(this.detach_AuditFile));
        }

        /// <summary>
        /// The database assigns ID on insert, and AutoSync.OnInsert reads it back after
        /// SubmitChanges; before that a new Audit has ID 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // Events fire only on a real change, so setting the current value again raises
                // nothing.
                if ((this._ID != value))
                {
                    // PropertyChanging has to come before the field is written, because LINQ to
                    // SQL change tracking uses it to copy an entity's original values; raised
                    // afterwards, the original would already be lost.
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Key that points to User.UserGuid; the setter accepts null even though the column is NOT
        /// NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UserGuid", DbType = "NVarChar(1024) NOT NULL", CanBeNull = false)]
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
                    // Once User has been loaded or assigned, the key may change only through User,
                    // so writing it directly throws rather than letting the key and the loaded
                    // User disagree. Example: after audit.User = u, assigning audit.UserGuid a
                    // different string throws.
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
        /// UpdateCheck.Never leaves Title out of the WHERE clause of optimistic-concurrency
        /// updates, so a concurrent change to Title alone does not raise a ChangeConflictException.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Title", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public string Title
        {
            get
            {
                return this._Title;
            }
            set
            {
                if ((this._Title != value))
                {
                    this.SendPropertyChanging();
                    this._Title = value;
                    this.SendPropertyChanged("Title");
                }
            }
        }

        /// <summary>
        /// DateTime NOT NULL: an unset DateTime (year 1) is below the range of the SQL Server
        /// datetime type, so CreationDate has to be given a real value before insert.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CreationDate", DbType = "DateTime NOT NULL")]
        public System.DateTime CreationDate
        {
            get
            {
                return this._CreationDate;
            }
            set
            {
                if ((this._CreationDate != value))
                {
                    this.SendPropertyChanging();
                    this._CreationDate = value;
                    this.SendPropertyChanged("CreationDate");
                }
            }
        }

        /// <summary>
        /// Navigation to the creating User, joined on UserGuid at both ends; IsForeignKey marks
        /// this end as the one that stores the key.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "AuditCreator", Storage = "_User", ThisKey = "UserGuid", OtherKey = "UserGuid", IsForeignKey = true)]
        public User User
        {
            get
            {
                return this._User.Entity;
            }
            set
            {
                User previousValue = this._User.Entity;
                // Goes ahead when the user differs or when the reference was never loaded or
                // assigned, so even a first assignment of null marks the reference as assigned and
                // from then on locks UserGuid.
                if (((previousValue != value) 
                            || (this._User.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before leaving the old user's Audit set, so if
                        // that removal calls back into this setter with null, it finds the
                        // reference already null and assigned and returns without repeating the
                        // work.
                        this._User.Entity = null;
                        previousValue.Audit.Remove(this);
                    }
                    this._User.Entity = value;
                    if ((value != null))
                    {
                        // Joining the new user's set keeps both sides in step; the key is then
                        // written straight into the field, bypassing the UserGuid setter, which
                        // would throw now that the reference is assigned.
                        value.Audit.Add(this);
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
        /// One-to-many side of the relation that AuditFile.Audit maps from the other end, joined on
        /// ID = IDAudit; removing an Audit from the context does not remove its files from the
        /// context.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Contains", Storage = "_AuditFile", ThisKey = "ID", OtherKey = "IDAudit", DeleteRule = "NO ACTION")]
        public EntitySet<AuditFile> AuditFile
        {
            get
            {
                return this._AuditFile;
            }
            set
            {
                // Assign replaces the contents of the existing set rather than swapping in a new
                // set object, so the attach and detach callbacks stay wired.
                this._AuditFile.Assign(value);
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Protected virtual so a derived entity can change how notifications are raised; the
        /// scalar setters, association setters and attach/detach callbacks all go through this
        /// method and SendPropertyChanged.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// A new args object carries the property name, so listeners learn which property changed,
        /// unlike the shared args sent before the change.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Runs when a file is added to this set; setting its Audit goes through AuditFile.Audit,
        /// which also copies this ID into the file's IDAudit.
        /// </summary>
        private void attach_AuditFile(AuditFile entity)
        {
            this.SendPropertyChanging();
            entity.Audit = this;
        }

        /// <summary>
        /// Runs when a file is removed; setting its Audit to null resets the file's IDAudit to 0,
        /// so the file has no parent until it is reassigned.
        /// </summary>
        private void detach_AuditFile(AuditFile entity)
        {
            this.SendPropertyChanging();
            entity.Audit = null;
        }
    }

    /// <summary>
    /// Maps dbo.AuditFile: a file kept as two byte columns, original and current, that belongs to
    /// one Audit through IDAudit and is referenced by DetachedSignatureFile and UserAuditFile rows
    /// through its ID.
    /// </summary>
    [Table(Name = "dbo.AuditFile")]
    public class AuditFile : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _ID;

        /// <summary>
        /// Binary defines == and != by content, so assigning bytes equal to the current content
        /// raises no events.
        /// </summary>
        private Binary _ContentOriginal;

        private Binary _ContentCurrent;

        private string _MIMEType;

        private int _IDAudit;

        private string _FileName;

        private string _FileExtension;

        private EntitySet<DetachedSignatureFile> _DetachedSignatureFile;

        private EntityRef<Audit> _Audit;

        private EntitySet<UserAuditFile> _UserAuditFile;

        public AuditFile()
        {
            this._DetachedSignatureFile = new EntitySet<DetachedSignatureFile>(new Action<DetachedSignatureFile>(this.attach_DetachedSignatureFile), new Action<DetachedSignatureFile>(this.detach_DetachedSignatureFile));
            // The Audit reference starts empty, so IDAudit can be set by number until Audit is
            // loaded or assigned.
            this._Audit = default(EntityRef<Audit>);
            this._UserAuditFile = new EntitySet<UserAuditFile>(new Action<UserAuditFile>(this.attach_UserAuditFile), new Action<UserAuditFile>(this.detach_UserAuditFile));
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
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
        /// UpdateCheck.Never keeps this VarBinary(MAX) column out of concurrency checks, so an
        /// update does not send the whole original file back in its WHERE clause.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ContentOriginal", DbType = "VarBinary(MAX) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public Binary ContentOriginal
        {
            get
            {
                return this._ContentOriginal;
            }
            set
            {
                if ((this._ContentOriginal != value))
                {
                    this.SendPropertyChanging();
                    this._ContentOriginal = value;
                    this.SendPropertyChanged("ContentOriginal");
                }
            }
        }

        /// <summary>
        /// Mapped the same way as ContentOriginal but stored in its own column, so changing one
        /// never touches the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ContentCurrent", DbType = "VarBinary(MAX) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public Binary ContentCurrent
        {
            get
            {
                return this._ContentCurrent;
            }
            set
            {
                if ((this._ContentCurrent != value))
                {
                    this.SendPropertyChanging();
                    this._ContentCurrent = value;
                    this.SendPropertyChanged("ContentCurrent");
                }
            }
        }

        /// <summary>
        /// VarChar rather than NVarChar, so the MIME type is stored as single-byte text and is
        /// limited to 256 characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MIMEType", DbType = "VarChar(256) NOT NULL", CanBeNull = false)]
        public string MIMEType
        {
            get
            {
                return this._MIMEType;
            }
            set
            {
                if ((this._MIMEType != value))
                {
                    this.SendPropertyChanging();
                    this._MIMEType = value;
                    this.SendPropertyChanged("MIMEType");
                }
            }
        }

        /// <summary>
        /// Key that points to Audit.ID; like UserGuid on Audit, it can be written directly only
        /// until the Audit reference is loaded or assigned.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IDAudit", DbType = "Int NOT NULL")]
        public int IDAudit
        {
            get
            {
                return this._IDAudit;
            }
            set
            {
                if ((this._IDAudit != value))
                {
                    if (this._Audit.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._IDAudit = value;
                    this.SendPropertyChanged("IDAudit");
                }
            }
        }

        /// <summary>
        /// FileName and FileExtension are stored separately, and nothing here keeps them consistent
        /// with each other or with MIMEType.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FileName", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public string FileName
        {
            get
            {
                return this._FileName;
            }
            set
            {
                if ((this._FileName != value))
                {
                    this.SendPropertyChanging();
                    this._FileName = value;
                    this.SendPropertyChanged("FileName");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FileExtension", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public string FileExtension
        {
            get
            {
                return this._FileExtension;
            }
            set
            {
                if ((this._FileExtension != value))
                {
                    this.SendPropertyChanging();
                    this._FileExtension = value;
                    this.SendPropertyChanged("FileExtension");
                }
            }
        }

        /// <summary>
        /// Holds the DetachedSignatureFile rows whose IDAuditFile equals this ID; the attach and
        /// detach callbacks below set or clear their AuditFile reference.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "AuditFileDetachedSignatureFile", Storage = "_DetachedSignatureFile", ThisKey = "ID", OtherKey = "IDAuditFile", DeleteRule = "NO ACTION")]
        public EntitySet<DetachedSignatureFile> DetachedSignatureFile
        {
            get
            {
                return this._DetachedSignatureFile;
            }
            set
            {
                this._DetachedSignatureFile.Assign(value);
            }
        }

        /// <summary>
        /// Many-to-one end of the Contains association mapped from Audit.AuditFile; the setter
        /// follows the same steps as Audit.User: clear the old reference, leave the old set, take
        /// the new reference, join its set and copy its key.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Contains", Storage = "_Audit", ThisKey = "IDAudit", OtherKey = "ID", IsForeignKey = true)]
        public Audit Audit
        {
            get
            {
                return this._Audit.Entity;
            }
            set
            {
                Audit previousValue = this._Audit.Entity;
                if (((previousValue != value) 
                            || (this._Audit.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Audit.Entity = null;
                        previousValue.AuditFile.Remove(this);
                    }
                    this._Audit.Entity = value;
                    if ((value != null))
                    {
                        value.AuditFile.Add(this);
                        // value.ID is read when the assignment happens, so for an Audit not yet
                        // inserted this stores 0.
                        this._IDAudit = value.ID;
                    }
                    else
                    {
                        this._IDAudit = default(int);
                    }
                    this.SendPropertyChanged("Audit");
                }
            }
        }

        /// <summary>
        /// Joined on ID = ID, so a UserAuditFile row belongs here when its own ID equals this
        /// file's ID, which means the two rows share one key value.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Participator1", Storage = "_UserAuditFile", ThisKey = "ID", OtherKey = "ID", DeleteRule = "NO ACTION")]
        public EntitySet<UserAuditFile> UserAuditFile
        {
            get
            {
                return this._UserAuditFile;
            }
            set
            {
                this._UserAuditFile.Assign(value);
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
        /// Runs on Add to DetachedSignatureFile and points the new member's AuditFile reference at
        /// this file, so membership and reference agree.
        /// </summary>
        private void attach_DetachedSignatureFile(DetachedSignatureFile entity)
        {
            this.SendPropertyChanging();
            entity.AuditFile = this;
        }

        private void detach_DetachedSignatureFile(DetachedSignatureFile entity)
        {
            this.SendPropertyChanging();
            entity.AuditFile = null;
        }

        /// <summary>
        /// UserAuditFile rows are linked the same way as detached signatures: adding one sets its
        /// AuditFile to this file, removing one sets it to null.
        /// </summary>
        private void attach_UserAuditFile(UserAuditFile entity)
        {
            this.SendPropertyChanging();
            entity.AuditFile = this;
        }

        private void detach_UserAuditFile(UserAuditFile entity)
        {
            this.SendPropertyChanging();
            entity.AuditFile = null;
        }
    }

    /// <summary>
    /// Maps dbo.CertificateRequests with no associations: UserGuid_FK is a plain column, so its
    /// setter never throws and nothing here checks it against User.
    /// </summary>
    [Table(Name = "dbo.CertificateRequests")]
    public class CertificateRequests : INotifyPropertyChanging, INotifyPropertyChanged
    {

        private int _ID_PK;
        private string _UserGuid_FK;
        /// <summary>
        /// Nullable DateTime for a nullable column; the != in the setter treats two nulls as equal
        /// and a null against a date as a change.
        /// </summary>
        private System.Nullable<System.DateTime> _RequestDate;
        private string _RequestNumber;

        public CertificateRequests()
        {
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ID_PK", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID_PK
        {
            get
            {
                return this._ID_PK;
            }
            set
            {
                if ((this._ID_PK != value))
                {
                    this.SendPropertyChanging();
                    this._ID_PK = value;
                    this.SendPropertyChanged("ID_PK");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UserGuid_FK", DbType = "NVarChar(38) NOT NULL", CanBeNull = false)]
        public string UserGuid_FK
        {
            get
            {
                return this._UserGuid_FK;
            }
            set
            {
                if ((this._UserGuid_FK != value))
                {
                    this.SendPropertyChanging();
                    this._UserGuid_FK = value;
                    this.SendPropertyChanged("UserGuid_FK");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RequestDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> RequestDate
        {
            get
            {
                return this._RequestDate;
            }
            set
            {
                if ((this._RequestDate != value))
                {
                    this.SendPropertyChanging();
                    this._RequestDate = value;
                    this.SendPropertyChanged("RequestDate");
                }
            }
        }

        /// <summary>
        /// Text rather than a number column, so leading zeros and separators in a request number
        /// are stored as given.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RequestNumber", DbType = "NVarChar(255) NOT NULL", CanBeNull = false)]
        public string RequestNumber
        {
            get
            {
                return this._RequestNumber;
            }
            set
            {
                if ((this._RequestNumber != value))
                {
                    this.SendPropertyChanging();
                    this._RequestNumber = value;
                    this.SendPropertyChanged("RequestNumber");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Declared after the events, but as a static field it is initialised before
        /// SendPropertyChanging first reads it, so the order does not matter.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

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

    /// <summary>
    /// Maps dbo.CreatedSignature, which links a FileToSign, a MultipleSigning and, optionally, a
    /// SavedFile through three keys; the setters below keep each key in step with its reference.
    /// </summary>
    [Table(Name = "dbo.CreatedSignature")]
    public class CreatedSignature : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _ID;

        /// <summary>
        /// Nullable because the SavedFile link is optional; the other two keys are int and NOT
        /// NULL.
        /// </summary>
        private System.Nullable<int> _SavedFileID;

        private int _FileToSignID;

        private bool _IsSignatureNotTimestamp;

        private int _SigningResult;

        private int _MultipleSigningID;

        private string _FileName;

        private EntityRef<FileToSign> _FileToSign;

        private EntityRef<MultipleSigning> _MultipleSigning;

        private EntityRef<SavedFile> _SavedFile;

        /// <summary>
        /// All three references start unloaded and unassigned, so each key can be set by number
        /// until its reference is touched. The class owns no collections, so it needs no attach or
        /// detach callbacks.
        /// </summary>
        public CreatedSignature()
        {
            this._FileToSign = default(EntityRef<FileToSign>);
            this._MultipleSigning = default(EntityRef<MultipleSigning>);
            this._SavedFile = default(EntityRef<SavedFile>);
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SavedFileID", DbType = "Int")]
        public System.Nullable<int> SavedFileID
        {
            get
            {
                return this._SavedFileID;
            }
            set
            {
                // Nullable comparison: null to 5 and 5 to null both count as changes, while null
                // to null does not.
                if ((this._SavedFileID != value))
                {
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FileToSignID", DbType = "Int NOT NULL")]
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
                    if (this._FileToSign.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._FileToSignID = value;
                    this.SendPropertyChanged("FileToSignID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsSignatureNotTimestamp", DbType = "Bit NOT NULL")]
        public bool IsSignatureNotTimestamp
        {
            get
            {
                return this._IsSignatureNotTimestamp;
            }
            set
            {
                if ((this._IsSignatureNotTimestamp != value))
                {
                    this.SendPropertyChanging();
                    this._IsSignatureNotTimestamp = value;
                    this.SendPropertyChanged("IsSignatureNotTimestamp");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SigningResult", DbType = "Int NOT NULL")]
        public int SigningResult
        {
            get
            {
                return this._SigningResult;
            }
            set
            {
                if ((this._SigningResult != value))
                {
                    this.SendPropertyChanging();
                    this._SigningResult = value;
                    this.SendPropertyChanged("SigningResult");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MultipleSigningID", DbType = "Int NOT NULL")]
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
                    if (this._MultipleSigning.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._MultipleSigningID = value;
                    this.SendPropertyChanged("MultipleSigningID");
                }
            }
        }

        /// <summary>
        /// Text column with no CanBeNull=false, so FileName may be null; UpdateCheck.Never is
        /// needed because SQL Server cannot compare text values with = in a WHERE clause.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FileName", DbType = "Text", UpdateCheck = UpdateCheck.Never)]
        public string FileName
        {
            get
            {
                return this._FileName;
            }
            set
            {
                if ((this._FileName != value))
                {
                    this.SendPropertyChanging();
                    this._FileName = value;
                    this.SendPropertyChanged("FileName");
                }
            }
        }

        /// <summary>
        /// Navigation to the source FileToSign; the setter clears the old reference, leaves the old
        /// set, takes the new one, joins its CreatedSignature set and copies its ID.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "FileToSignCreatedSignature", Storage = "_FileToSign", ThisKey = "FileToSignID", OtherKey = "ID", IsForeignKey = true)]
        public FileToSign FileToSign
        {
            get
            {
                return this._FileToSign.Entity;
            }
            set
            {
                FileToSign previousValue = this._FileToSign.Entity;
                if (((previousValue != value) 
                            || (this._FileToSign.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._FileToSign.Entity = null;
                        previousValue.CreatedSignature.Remove(this);
                    }
                    this._FileToSign.Entity = value;
                    if ((value != null))
                    {
                        value.CreatedSignature.Add(this);
                        this._FileToSignID = value.ID;
                    }
                    else
                    {
                        // With no FileToSign the key falls back to 0, because an int cannot hold
                        // null.
                        this._FileToSignID = default(int);
                    }
                    this.SendPropertyChanged("FileToSign");
                }
            }
        }

        /// <summary>
        /// Same pattern for the MultipleSigning run, keyed by MultipleSigningID; assigning an
        /// unsaved run copies its current ID of 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "MultipleSigningCreatedSignature", Storage = "_MultipleSigning", ThisKey = "MultipleSigningID", OtherKey = "ID", IsForeignKey = true)]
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
                        previousValue.CreatedSignature.Remove(this);
                    }
                    this._MultipleSigning.Entity = value;
                    if ((value != null))
                    {
                        value.CreatedSignature.Add(this);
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

        /// <summary>
        /// Optional link: setting SavedFile to null sets SavedFileID to null rather than 0, which
        /// the nullable column accepts.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "SavedFileCreatedSignature", Storage = "_SavedFile", ThisKey = "SavedFileID", OtherKey = "ID", IsForeignKey = true)]
        public SavedFile SavedFile
        {
            get
            {
                return this._SavedFile.Entity;
            }
            set
            {
                SavedFile previousValue = this._SavedFile.Entity;
                if (((previousValue != value) 
                            || (this._SavedFile.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._SavedFile.Entity = null;
                        previousValue.CreatedSignature.Remove(this);
                    }
                    this._SavedFile.Entity = value;
                    if ((value != null))
                    {
                        value.CreatedSignature.Add(this);
                        this._SavedFileID = value.ID;
                    }
                    else
                    {
                        this._SavedFileID = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("SavedFile");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Same notification pair as the other entities; the context's change tracking needs
        /// PropertyChanging to arrive before each field write.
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
