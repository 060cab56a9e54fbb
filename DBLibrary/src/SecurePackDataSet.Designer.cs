using System;
using System.Data;
using System.Linq;
using Mono.Data.Sqlite;

namespace DBLibrary
{
    /// <summary>
    /// Typed tables and rows of the program's database (schema in SecurePackDB.sql). The order of the
    /// parameters of each Add...Row is the order of the table's columns after the key; a parent row
    /// passed there gives its key (column 0) to the column.
    /// </summary>
    public partial class SecurePackDataSet : DataSet
    {
        public partial class MultipleSigningDataTable : TypedTableBase<MultipleSigningRow>
        {
            public MultipleSigningDataTable()
            {
                this.TableName = "MultipleSigning";
                this.Columns.Add("ID", typeof(int));
                this.Columns.Add("Time", typeof(DateTime));
                this.Columns.Add("Description", typeof(string));
                this.Columns.Add("ConvertToPDF", typeof(bool));
                this.Columns.Add("TimeType", typeof(int));
                this.Columns.Add("UserGuid", typeof(string));
                this.Columns.Add("Signer", typeof(string));
                this.Columns.Add("Encrypt", typeof(bool));
                this.Columns.Add("CUZKNumber", typeof(string));
            }

            public MultipleSigningRow AddMultipleSigningRow(DateTime Time, string Description, bool ConvertToPDF, int TimeType, string UserGuid, string Signer, bool Encrypt, string CUZKNumber)
            {
                MultipleSigningRow row = (MultipleSigningRow)this.NewRow();
                row.ItemArray = new object[] { null, Time, Description, ConvertToPDF, TimeType, UserGuid, Signer, Encrypt, CUZKNumber };
                this.Rows.Add(row);
                return row;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new MultipleSigningRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(MultipleSigningRow);
            }
        }

        public partial class MultipleSigning_FileToSignDataTable : TypedTableBase<MultipleSigning_FileToSignRow>
        {
            public MultipleSigning_FileToSignDataTable()
            {
                this.TableName = "MultipleSigning_FileToSign";
                this.Columns.Add("MultipleSigningID", typeof(int));
                this.Columns.Add("FileToSignID", typeof(int));
            }

            public MultipleSigning_FileToSignRow AddMultipleSigning_FileToSignRow(MultipleSigningRow parentMultipleSigningRow, FileToSignRow parentFileToSignRow)
            {
                MultipleSigning_FileToSignRow row = (MultipleSigning_FileToSignRow)this.NewRow();
                row.ItemArray = new object[] { parentMultipleSigningRow?[0], parentFileToSignRow?[0] };
                this.Rows.Add(row);
                return row;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new MultipleSigning_FileToSignRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(MultipleSigning_FileToSignRow);
            }
        }

        public partial class FileToSignDataTable : TypedTableBase<FileToSignRow>
        {
            public FileToSignDataTable()
            {
                this.TableName = "FileToSign";
                this.Columns.Add("ID", typeof(int));
                this.Columns.Add("SavedOriginalFileID", typeof(int));
                this.Columns.Add("SavedSignedFileID", typeof(int));
                this.Columns.Add("Public", typeof(bool));
                this.Columns.Add("OriginalFileName", typeof(string));
                this.Columns.Add("SignedFileName", typeof(string));
                this.Columns.Add("ConvertionResult", typeof(string));
            }

            public FileToSignRow AddFileToSignRow(SavedFileRow parentSavedFileRowBySavedOriginalFileID, SavedFileRow parentSavedFileRowBySavedSignedFileID, bool Public, string OriginalFileName, string SignedFileName, string ConvertionResult)
            {
                FileToSignRow row = (FileToSignRow)this.NewRow();
                row.ItemArray = new object[] { null, parentSavedFileRowBySavedOriginalFileID?[0], parentSavedFileRowBySavedSignedFileID?[0], Public, OriginalFileName, SignedFileName, ConvertionResult };
                this.Rows.Add(row);
                return row;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FileToSignRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(FileToSignRow);
            }
        }

        public partial class CreatedSignatureDataTable : TypedTableBase<CreatedSignatureRow>
        {
            public CreatedSignatureDataTable()
            {
                this.TableName = "CreatedSignature";
                this.Columns.Add("ID", typeof(int));
                this.Columns.Add("SavedFileID", typeof(int));
                this.Columns.Add("FileToSignID", typeof(int));
                this.Columns.Add("IsSignatureNotTimestamp", typeof(bool));
                this.Columns.Add("SigningResult", typeof(int));
                this.Columns.Add("MultipleSigningID", typeof(int));
                this.Columns.Add("FileName", typeof(string));
            }

            public CreatedSignatureRow AddCreatedSignatureRow(SavedFileRow parentSavedFileRow, FileToSignRow parentFileToSignRow, bool IsSignatureNotTimestamp, int SigningResult, MultipleSigningRow parentMultipleSigningRow, string FileName)
            {
                CreatedSignatureRow row = (CreatedSignatureRow)this.NewRow();
                row.ItemArray = new object[] { null, parentSavedFileRow?[0], parentFileToSignRow?[0], IsSignatureNotTimestamp, SigningResult, parentMultipleSigningRow?[0], FileName };
                this.Rows.Add(row);
                return row;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CreatedSignatureRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CreatedSignatureRow);
            }
        }

        public partial class SavedFileDataTable : TypedTableBase<SavedFileRow>
        {
            public SavedFileDataTable()
            {
                this.TableName = "SavedFile";
                this.Columns.Add("ID", typeof(int));
                this.Columns.Add("FileGuid", typeof(string));
                this.Columns.Add("Hash", typeof(string));
            }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public SavedFileRow this[int index]
            {
                get { return (SavedFileRow)this.Rows[index]; }
            }

            public SavedFileRow AddSavedFileRow(string FileGuid, string Hash)
            {
                SavedFileRow row = (SavedFileRow)this.NewRow();
                row.ItemArray = new object[] { null, FileGuid, Hash };
                this.Rows.Add(row);
                return row;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SavedFileRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(SavedFileRow);
            }
        }

        public partial class MultipleVerificationDataTable : TypedTableBase<MultipleVerificationRow>
        {
            public MultipleVerificationDataTable()
            {
                this.TableName = "MultipleVerification";
                this.Columns.Add("ID", typeof(int));
                this.Columns.Add("MultipleVerificationID", typeof(int));
                this.Columns.Add("Time", typeof(DateTime));
                this.Columns.Add("Description", typeof(string));
                this.Columns.Add("TimeType", typeof(int));
                this.Columns.Add("UserGuid", typeof(string));
            }

            public MultipleVerificationRow AddMultipleVerificationRow(MultipleVerificationRow parentMultipleVerificationRow, DateTime Time, string Description, int TimeType, string UserGuid)
            {
                MultipleVerificationRow row = (MultipleVerificationRow)this.NewRow();
                row.ItemArray = new object[] { null, parentMultipleVerificationRow?[0], Time, Description, TimeType, UserGuid };
                this.Rows.Add(row);
                return row;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new MultipleVerificationRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(MultipleVerificationRow);
            }
        }

        public partial class VerifiedFileDataTable : TypedTableBase<VerifiedFileRow>
        {
            public VerifiedFileDataTable()
            {
                this.TableName = "VerifiedFile";
                this.Columns.Add("ID", typeof(int));
                this.Columns.Add("MultipleVerificationID", typeof(int));
                this.Columns.Add("SavedFileID", typeof(int));
                this.Columns.Add("FileName", typeof(string));
                this.Columns.Add("IsUnpaired", typeof(bool));
                this.Columns.Add("FileResult", typeof(int));
            }

            public VerifiedFileRow AddVerifiedFileRow(MultipleVerificationRow parentMultipleVerificationRow, SavedFileRow parentSavedFileRow, string FileName, bool IsUnpaired, int FileResult)
            {
                VerifiedFileRow row = (VerifiedFileRow)this.NewRow();
                row.ItemArray = new object[] { null, parentMultipleVerificationRow?[0], parentSavedFileRow?[0], FileName, IsUnpaired, FileResult };
                this.Rows.Add(row);
                return row;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new VerifiedFileRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(VerifiedFileRow);
            }
        }

        public partial class VerifiedSignatureDataTable : TypedTableBase<VerifiedSignatureRow>
        {
            public VerifiedSignatureDataTable()
            {
                this.TableName = "VerifiedSignature";
                this.Columns.Add("ID", typeof(int));
                this.Columns.Add("SavedFileID", typeof(int));
                this.Columns.Add("VerifiedFileID", typeof(int));
                this.Columns.Add("IsSignatureNotTimestamp", typeof(bool));
                this.Columns.Add("IsIntegrity", typeof(bool));
                this.Columns.Add("VerificationResult", typeof(int));
                this.Columns.Add("NextVerificationTime", typeof(DateTime));
                this.Columns.Add("FileName", typeof(string));
                this.Columns.Add("VerifiedSignatureID", typeof(int));
                this.Columns.Add("VerifiedCreationTime", typeof(DateTime));
                this.Columns.Add("IsDetached", typeof(bool));
            }

            public VerifiedSignatureRow AddVerifiedSignatureRow(SavedFileRow parentSavedFileRow, VerifiedFileRow parentVerifiedFileRow, bool IsSignatureNotTimestamp, bool IsIntegrity, int VerificationResult, DateTime NextVerificationTime, string FileName, VerifiedSignatureRow parentVerifiedSignatureRow, DateTime VerifiedCreationTime, bool IsDetached)
            {
                VerifiedSignatureRow row = (VerifiedSignatureRow)this.NewRow();
                row.ItemArray = new object[] { null, parentSavedFileRow?[0], parentVerifiedFileRow?[0], IsSignatureNotTimestamp, IsIntegrity, VerificationResult, NextVerificationTime, FileName, parentVerifiedSignatureRow?[0], VerifiedCreationTime, IsDetached };
                this.Rows.Add(row);
                return row;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new VerifiedSignatureRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(VerifiedSignatureRow);
            }
        }

        public partial class VerifiedCertDataTable : TypedTableBase<VerifiedCertRow>
        {
            public VerifiedCertDataTable()
            {
                this.TableName = "VerifiedCert";
                this.Columns.Add("ID", typeof(int));
                this.Columns.Add("VerifiedSignatureID", typeof(int));
                this.Columns.Add("SavedFileID", typeof(int));
                this.Columns.Add("ReliableCRLUpdateTime", typeof(DateTime));
                this.Columns.Add("IsNotRevoked", typeof(bool));
                this.Columns.Add("IsIntegrity", typeof(bool));
                this.Columns.Add("IsTimeValid", typeof(bool));
                this.Columns.Add("IsTrusted", typeof(bool));
                this.Columns.Add("IsQualified", typeof(bool));
                this.Columns.Add("Thumbprint", typeof(string));
                this.Columns.Add("CRLValidationResult", typeof(int));
                this.Columns.Add("CRLSignerCertThumbprint", typeof(string));
                this.Columns.Add("IsSignerCert", typeof(bool));
                this.Columns.Add("CertResult", typeof(int));
            }

            public VerifiedCertRow AddVerifiedCertRow(VerifiedSignatureRow parentVerifiedSignatureRow, SavedFileRow parentSavedFileRow, DateTime ReliableCRLUpdateTime, bool IsNotRevoked, bool IsIntegrity, bool IsTimeValid, bool IsTrusted, bool IsQualified, string Thumbprint, int CRLValidationResult, string CRLSignerCertThumbprint, bool IsSignerCert, int CertResult)
            {
                VerifiedCertRow row = (VerifiedCertRow)this.NewRow();
                row.ItemArray = new object[] { null, parentVerifiedSignatureRow?[0], parentSavedFileRow?[0], ReliableCRLUpdateTime, IsNotRevoked, IsIntegrity, IsTimeValid, IsTrusted, IsQualified, Thumbprint, CRLValidationResult, CRLSignerCertThumbprint, IsSignerCert, CertResult };
                this.Rows.Add(row);
                return row;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new VerifiedCertRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(VerifiedCertRow);
            }
        }

        public partial class CertificateRequestsDataTable : TypedTableBase<CertificateRequestsRow>
        {
            public CertificateRequestsDataTable()
            {
                this.TableName = "CertificateRequests";
                this.Columns.Add("ID_PK", typeof(int));
                this.Columns.Add("UserGuid_FK", typeof(string));
                this.Columns.Add("RequestDate", typeof(DateTime));
                this.Columns.Add("RequestNumber", typeof(string));
            }

            public CertificateRequestsRow AddCertificateRequestsRow(string UserGuid_FK, DateTime RequestDate, string RequestNumber)
            {
                CertificateRequestsRow row = (CertificateRequestsRow)this.NewRow();
                row.ItemArray = new object[] { null, UserGuid_FK, RequestDate, RequestNumber };
                this.Rows.Add(row);
                return row;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CertificateRequestsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CertificateRequestsRow);
            }
        }

        public partial class CustomCACertDataTable : TypedTableBase<CustomCACertRow>
        {
            public CustomCACertDataTable()
            {
                this.TableName = "CustomCACert";
                this.Columns.Add("ID", typeof(int));
                this.Columns.Add("UserLogin", typeof(string));
                this.Columns.Add("Thumbprint", typeof(string));
                this.Columns.Add("Cert", typeof(string));
                this.Columns.Add("IsQualified", typeof(bool));
            }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CustomCACertRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CustomCACertRow);
            }
        }

        /// <summary>
        /// A signing session joined with its files, their saved files and their created signatures
        /// and time stamps: one row per CreatedSignature.
        /// </summary>
        public partial class EncapsulatedMultipleSigningDataTable : TypedTableBase<EncapsulatedMultipleSigningRow>
        {
            public EncapsulatedMultipleSigningDataTable()
            {
                this.TableName = "EncapsulatedMultipleSigning";
                this.Columns.Add("MultipleSigningID", typeof(int));
                this.Columns.Add("Signer", typeof(string));
                this.Columns.Add("Time", typeof(DateTime));
                this.Columns.Add("TimeType", typeof(int));
                this.Columns.Add("Description", typeof(string));
                this.Columns.Add("ConvertToPDF", typeof(bool));
                this.Columns.Add("Encrypt", typeof(bool));
                this.Columns.Add("CUZKNumber", typeof(string));
                this.Columns.Add("FileToSignID", typeof(int));
                this.Columns.Add("OriginalFileGuid", typeof(string));
                this.Columns.Add("SignedFileGuid", typeof(string));
                this.Columns.Add("OriginalFileName", typeof(string));
                this.Columns.Add("SignedFileName", typeof(string));
                this.Columns.Add("ConvertionResult", typeof(string));
                this.Columns.Add("IsSignatureNotTimestamp", typeof(bool));
                this.Columns.Add("SigningResult", typeof(int));
                this.Columns.Add("SavedSignatureFileGuid", typeof(string));
                this.Columns.Add("CreatedSignatureFileName", typeof(string));
            }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public EncapsulatedMultipleSigningRow this[int index]
            {
                get { return (EncapsulatedMultipleSigningRow)this.Rows[index]; }
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new EncapsulatedMultipleSigningRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(EncapsulatedMultipleSigningRow);
            }
        }

        /// <summary>
        /// A verification session joined with its files, their signatures (an inner time stamp has
        /// InnerSignatureID, its outer signature) and their certificates: one row per certificate,
        /// or per signature or file that has none.
        /// </summary>
        public partial class EncapsulatedMultipleVerificationDataTable : TypedTableBase<EncapsulatedMultipleVerificationRow>
        {
            public EncapsulatedMultipleVerificationDataTable()
            {
                this.TableName = "EncapsulatedMultipleVerification";
                this.Columns.Add("MultipleVerificationID", typeof(int));
                this.Columns.Add("Time", typeof(DateTime));
                this.Columns.Add("Description", typeof(string));
                this.Columns.Add("TimeType", typeof(int));
                this.Columns.Add("VerifiedFileID", typeof(int));
                this.Columns.Add("VerifiedFileName", typeof(string));
                this.Columns.Add("VerifiedFileGuid", typeof(string));
                this.Columns.Add("VerifiedFileIsUnpaired", typeof(bool));
                this.Columns.Add("VerifiedSignatureID", typeof(int));
                this.Columns.Add("InnerSignatureID", typeof(int));
                this.Columns.Add("IsSignatureNotTimestamp", typeof(bool));
                this.Columns.Add("SignatureIsDetached", typeof(bool));
                this.Columns.Add("SignatureIsIntegrity", typeof(bool));
                this.Columns.Add("SignatureVerificationResult", typeof(int));
                this.Columns.Add("SignatureNextVerificationTime", typeof(DateTime));
                this.Columns.Add("SignatureFileName", typeof(string));
                this.Columns.Add("SignatureVerifiedCreationTime", typeof(DateTime));
                this.Columns.Add("SignatureFileGuid", typeof(string));
                this.Columns.Add("VerifiedCertID", typeof(int));
                this.Columns.Add("CertThumbprint", typeof(string));
                this.Columns.Add("CertIsNotRevoked", typeof(bool));
                this.Columns.Add("CertIsIntegrity", typeof(bool));
                this.Columns.Add("CertIsTimeValid", typeof(bool));
                this.Columns.Add("CertIsTrusted", typeof(bool));
                this.Columns.Add("CertIsQualified", typeof(bool));
                this.Columns.Add("CertReliableCRLUpdateTime", typeof(DateTime));
                this.Columns.Add("IsSignerCert", typeof(bool));
                this.Columns.Add("CertResult", typeof(int));
            }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public EncapsulatedMultipleVerificationRow this[int index]
            {
                get { return (EncapsulatedMultipleVerificationRow)this.Rows[index]; }
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new EncapsulatedMultipleVerificationRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(EncapsulatedMultipleVerificationRow);
            }
        }

        public partial class MultipleSigningRow : DataRow
        {
            internal MultipleSigningRow(DataRowBuilder rb) : base(rb) { }
        }

        public partial class MultipleSigning_FileToSignRow : DataRow
        {
            internal MultipleSigning_FileToSignRow(DataRowBuilder rb) : base(rb) { }
        }

        public partial class FileToSignRow : DataRow
        {
            internal FileToSignRow(DataRowBuilder rb) : base(rb) { }
        }

        public partial class CreatedSignatureRow : DataRow
        {
            internal CreatedSignatureRow(DataRowBuilder rb) : base(rb) { }

            public void SetSavedFileIDNull()
            {
                this["SavedFileID"] = Convert.DBNull;
            }

            public void SetFileNameNull()
            {
                this["FileName"] = Convert.DBNull;
            }
        }

        public partial class SavedFileRow : DataRow
        {
            internal SavedFileRow(DataRowBuilder rb) : base(rb) { }
        }

        public partial class MultipleVerificationRow : DataRow
        {
            internal MultipleVerificationRow(DataRowBuilder rb) : base(rb) { }
        }

        public partial class VerifiedFileRow : DataRow
        {
            internal VerifiedFileRow(DataRowBuilder rb) : base(rb) { }
        }

        public partial class VerifiedSignatureRow : DataRow
        {
            internal VerifiedSignatureRow(DataRowBuilder rb) : base(rb) { }

            public void SetNextVerificationTimeNull()
            {
                this["NextVerificationTime"] = Convert.DBNull;
            }
        }

        public partial class VerifiedCertRow : DataRow
        {
            internal VerifiedCertRow(DataRowBuilder rb) : base(rb) { }

            public void SetSavedFileIDNull()
            {
                this["SavedFileID"] = Convert.DBNull;
            }

            public void SetReliableCRLUpdateTimeNull()
            {
                this["ReliableCRLUpdateTime"] = Convert.DBNull;
            }

            public void SetCRLValidationResultNull()
            {
                this["CRLValidationResult"] = Convert.DBNull;
            }

            public void SetCRLSignerCertThumbprintNull()
            {
                this["CRLSignerCertThumbprint"] = Convert.DBNull;
            }
        }

        public partial class CertificateRequestsRow : DataRow
        {
            internal CertificateRequestsRow(DataRowBuilder rb) : base(rb) { }

            public DateTime RequestDate { get { return (DateTime)this["RequestDate"]; } }
            public string RequestNumber { get { return (string)this["RequestNumber"]; } }
        }

        public partial class CustomCACertRow : DataRow
        {
            internal CustomCACertRow(DataRowBuilder rb) : base(rb) { }

            public string Cert { get { return (string)this["Cert"]; } }
        }

        public partial class EncapsulatedMultipleSigningRow : DataRow
        {
            internal EncapsulatedMultipleSigningRow(DataRowBuilder rb) : base(rb) { }

            public int MultipleSigningID { get { return (int)this["MultipleSigningID"]; } }
            public string Signer { get { return (string)this["Signer"]; } }
            public DateTime Time { get { return (DateTime)this["Time"]; } }
            public int TimeType { get { return (int)this["TimeType"]; } }
            public string Description { get { return (string)this["Description"]; } }
            public bool ConvertToPDF { get { return (bool)this["ConvertToPDF"]; } }
            public bool Encrypt { get { return (bool)this["Encrypt"]; } }
            public string CUZKNumber { get { return (string)this["CUZKNumber"]; } }
            public int FileToSignID { get { return (int)this["FileToSignID"]; } }
            public string OriginalFileGuid { get { return (string)this["OriginalFileGuid"]; } }
            public string SignedFileGuid { get { return (string)this["SignedFileGuid"]; } }
            public string OriginalFileName { get { return (string)this["OriginalFileName"]; } }
            public string SignedFileName { get { return (string)this["SignedFileName"]; } }
            // Null when the file was not converted (the column's null value is null).
            public string ConvertionResult { get { return this["ConvertionResult"] as string; } }
            public bool IsSignatureNotTimestamp { get { return (bool)this["IsSignatureNotTimestamp"]; } }
            public int SigningResult { get { return (int)this["SigningResult"]; } }
            public string SavedSignatureFileGuid { get { return (string)this["SavedSignatureFileGuid"]; } }
            public string CreatedSignatureFileName { get { return (string)this["CreatedSignatureFileName"]; } }

            public bool IsSavedSignatureFileGuidNull()
            {
                return this.IsNull("SavedSignatureFileGuid");
            }

            public bool IsCreatedSignatureFileNameNull()
            {
                return this.IsNull("CreatedSignatureFileName");
            }
        }

        public partial class EncapsulatedMultipleVerificationRow : DataRow
        {
            internal EncapsulatedMultipleVerificationRow(DataRowBuilder rb) : base(rb) { }

            public int MultipleVerificationID { get { return (int)this["MultipleVerificationID"]; } }
            public DateTime Time { get { return (DateTime)this["Time"]; } }
            public string Description { get { return (string)this["Description"]; } }
            public int TimeType { get { return (int)this["TimeType"]; } }
            public int VerifiedFileID { get { return (int)this["VerifiedFileID"]; } }
            public string VerifiedFileName { get { return (string)this["VerifiedFileName"]; } }
            public string VerifiedFileGuid { get { return (string)this["VerifiedFileGuid"]; } }
            public bool VerifiedFileIsUnpaired { get { return (bool)this["VerifiedFileIsUnpaired"]; } }
            public int VerifiedSignatureID { get { return (int)this["VerifiedSignatureID"]; } }
            public bool IsSignatureNotTimestamp { get { return (bool)this["IsSignatureNotTimestamp"]; } }
            public bool SignatureIsDetached { get { return (bool)this["SignatureIsDetached"]; } }
            public bool SignatureIsIntegrity { get { return (bool)this["SignatureIsIntegrity"]; } }
            public int SignatureVerificationResult { get { return (int)this["SignatureVerificationResult"]; } }
            public DateTime SignatureNextVerificationTime { get { return (DateTime)this["SignatureNextVerificationTime"]; } }
            public string SignatureFileName { get { return (string)this["SignatureFileName"]; } }
            public DateTime SignatureVerifiedCreationTime { get { return (DateTime)this["SignatureVerifiedCreationTime"]; } }
            public string SignatureFileGuid { get { return (string)this["SignatureFileGuid"]; } }
            public int VerifiedCertID { get { return (int)this["VerifiedCertID"]; } }
            public string CertThumbprint { get { return (string)this["CertThumbprint"]; } }
            public bool CertIsNotRevoked { get { return (bool)this["CertIsNotRevoked"]; } }
            public bool CertIsIntegrity { get { return (bool)this["CertIsIntegrity"]; } }
            public bool CertIsTimeValid { get { return (bool)this["CertIsTimeValid"]; } }
            public bool CertIsTrusted { get { return (bool)this["CertIsTrusted"]; } }
            public bool CertIsQualified { get { return (bool)this["CertIsQualified"]; } }
            public DateTime CertReliableCRLUpdateTime { get { return (DateTime)this["CertReliableCRLUpdateTime"]; } }
            public bool IsSignerCert { get { return (bool)this["IsSignerCert"]; } }
            public int CertResult { get { return (int)this["CertResult"]; } }

            public bool IsVerifiedSignatureIDNull()
            {
                return this.IsNull("VerifiedSignatureID");
            }

            public bool IsInnerSignatureIDNull()
            {
                return this.IsNull("InnerSignatureID");
            }

            public bool IsSignatureNextVerificationTimeNull()
            {
                return this.IsNull("SignatureNextVerificationTime");
            }

            public bool IsSignatureFileNameNull()
            {
                return this.IsNull("SignatureFileName");
            }

            public bool IsSignatureFileGuidNull()
            {
                return this.IsNull("SignatureFileGuid");
            }

            public bool IsVerifiedCertIDNull()
            {
                return this.IsNull("VerifiedCertID");
            }

            public bool IsCertReliableCRLUpdateTimeNull()
            {
                return this.IsNull("CertReliableCRLUpdateTime");
            }
        }
    }
}

namespace DBLibrary.SecurePackDataSetTableAdapters
{
    /// <summary>
    /// Base class of the table adapters: each adapter has its own connection to the database that
    /// the settings name, and its commands take their values as positional parameters.
    /// </summary>
    public abstract class SqliteTableAdapter : System.ComponentModel.Component
    {
        private SqliteConnection _connection = new SqliteConnection(Properties.Settings.Default.SecurePackDBConnectionString);
        private SqliteDataAdapter _adapter = new SqliteDataAdapter();

        internal SqliteDataAdapter Adapter
        {
            get { return this._adapter; }
        }

        /// <summary>
        /// The insert command of Update: the row's values of the given columns.
        /// </summary>
        protected void InitInsertCommand(string tableName, params string[] columns)
        {
            this._adapter.InsertCommand = this.CreateCommand("INSERT INTO " + tableName + " (" + string.Join(", ", columns)
                + ") VALUES (" + string.Join(", ", columns.Select(c => "?")) + ")");
            foreach (string column in columns)
                this._adapter.InsertCommand.Parameters.Add(new SqliteParameter { SourceColumn = column });
        }

        private SqliteCommand CreateCommand(string commandText, params object[] values)
        {
            SqliteCommand command = new SqliteCommand(commandText, this._connection);
            foreach (object value in values)
                command.Parameters.Add(new SqliteParameter { Value = value });
            return command;
        }

        protected int Fill(DataTable dataTable, string commandText, params object[] values)
        {
            this._adapter.SelectCommand = this.CreateCommand(commandText, values);
            return this._adapter.Fill(dataTable);
        }

        /// <summary>
        /// Runs a command on the connection, opening and closing it unless it is open already (as it
        /// is inside a RowUpdated handler).
        /// </summary>
        protected object Execute(bool scalar, string commandText, params object[] values)
        {
            SqliteCommand command = this.CreateCommand(commandText, values);
            ConnectionState previousConnectionState = this._connection.State;
            if (previousConnectionState == ConnectionState.Closed)
                this._connection.Open();
            try
            {
                return scalar ? command.ExecuteScalar() : command.ExecuteNonQuery();
            }
            finally
            {
                if (previousConnectionState == ConnectionState.Closed)
                    this._connection.Close();
            }
        }

        public virtual int Update(DataRow dataRow)
        {
            return this._adapter.Update(new DataRow[] { dataRow });
        }

        /// <summary>
        /// The key of the row last inserted on this adapter's connection.
        /// </summary>
        public virtual object Identity()
        {
            return this.Execute(true, "SELECT last_insert_rowid()");
        }
    }

    public partial class MultipleSigningTableAdapter : SqliteTableAdapter
    {
        public MultipleSigningTableAdapter()
        {
            this.InitInsertCommand("MultipleSigning", "Time", "Description", "ConvertToPDF", "TimeType", "UserGuid", "Signer", "Encrypt", "CUZKNumber");
        }
    }

    public partial class MultipleSigning_FileToSignTableAdapter : SqliteTableAdapter
    {
        public MultipleSigning_FileToSignTableAdapter()
        {
            this.InitInsertCommand("MultipleSigning_FileToSign", "MultipleSigningID", "FileToSignID");
        }
    }

    public partial class FileToSignTableAdapter : SqliteTableAdapter
    {
        public FileToSignTableAdapter()
        {
            this.InitInsertCommand("FileToSign", "SavedOriginalFileID", "SavedSignedFileID", "Public", "OriginalFileName", "SignedFileName", "ConvertionResult");
        }
    }

    public partial class CreatedSignatureTableAdapter : SqliteTableAdapter
    {
        public CreatedSignatureTableAdapter()
        {
            this.InitInsertCommand("CreatedSignature", "SavedFileID", "FileToSignID", "IsSignatureNotTimestamp", "SigningResult", "MultipleSigningID", "FileName");
        }
    }

    public partial class SavedFileTableAdapter : SqliteTableAdapter
    {
        public SavedFileTableAdapter()
        {
            this.InitInsertCommand("SavedFile", "FileGuid", "Hash");
        }

        public bool ClearBeforeFill { get; set; } = true;

        public virtual int FillByHash(SecurePackDataSet.SavedFileDataTable dataTable, string Hash)
        {
            if (this.ClearBeforeFill)
                dataTable.Clear();
            return this.Fill(dataTable, "SELECT ID, FileGuid, Hash FROM SavedFile WHERE (Hash = ?) ORDER BY ID", Hash);
        }
    }

    public partial class MultipleVerificationTableAdapter : SqliteTableAdapter
    {
        public MultipleVerificationTableAdapter()
        {
            this.InitInsertCommand("MultipleVerification", "MultipleVerificationID", "Time", "Description", "TimeType", "UserGuid");
        }
    }

    public partial class VerifiedFileTableAdapter : SqliteTableAdapter
    {
        public VerifiedFileTableAdapter()
        {
            this.InitInsertCommand("VerifiedFile", "MultipleVerificationID", "SavedFileID", "FileName", "IsUnpaired", "FileResult");
        }
    }

    public partial class VerifiedSignatureTableAdapter : SqliteTableAdapter
    {
        public VerifiedSignatureTableAdapter()
        {
            this.InitInsertCommand("VerifiedSignature", "SavedFileID", "VerifiedFileID", "IsSignatureNotTimestamp", "IsIntegrity", "VerificationResult",
                "NextVerificationTime", "FileName", "VerifiedSignatureID", "VerifiedCreationTime", "IsDetached");
        }
    }

    public partial class VerifiedCertTableAdapter : SqliteTableAdapter
    {
        public VerifiedCertTableAdapter()
        {
            this.InitInsertCommand("VerifiedCert", "VerifiedSignatureID", "SavedFileID", "ReliableCRLUpdateTime", "IsNotRevoked", "IsIntegrity", "IsTimeValid",
                "IsTrusted", "IsQualified", "Thumbprint", "CRLValidationResult", "CRLSignerCertThumbprint", "IsSignerCert", "CertResult");
        }
    }

    public partial class CertificateRequestsTableAdapter : SqliteTableAdapter
    {
        public CertificateRequestsTableAdapter()
        {
            this.InitInsertCommand("CertificateRequests", "UserGuid_FK", "RequestDate", "RequestNumber");
        }

        public virtual SecurePackDataSet.CertificateRequestsDataTable GetDataByUserGuid(string UserGuid_FK)
        {
            SecurePackDataSet.CertificateRequestsDataTable dataTable = new SecurePackDataSet.CertificateRequestsDataTable();
            this.Fill(dataTable, "SELECT ID_PK, UserGuid_FK, RequestDate, RequestNumber FROM CertificateRequests WHERE (UserGuid_FK = ?) ORDER BY ID_PK", UserGuid_FK);
            return dataTable;
        }
    }

    public partial class CustomCACertTableAdapter : SqliteTableAdapter
    {
        public virtual SecurePackDataSet.CustomCACertDataTable GetDataByUserLogin(string UserLogin, bool IsQualified)
        {
            SecurePackDataSet.CustomCACertDataTable dataTable = new SecurePackDataSet.CustomCACertDataTable();
            this.Fill(dataTable, "SELECT ID, UserLogin, Thumbprint, Cert, IsQualified FROM CustomCACert WHERE (UserLogin = ?) AND (IsQualified = ?) ORDER BY ID",
                UserLogin, IsQualified);
            return dataTable;
        }

        public virtual int? GetThumbprintNum(string UserLogin, string Thumbprint, bool IsQualified)
        {
            object returnValue = this.Execute(true, "SELECT COUNT(*) FROM CustomCACert WHERE (UserLogin = ?) AND (Thumbprint = ?) AND (IsQualified = ?)",
                UserLogin, Thumbprint, IsQualified);
            return (returnValue == null || returnValue is DBNull) ? null : new int?(Convert.ToInt32(returnValue));
        }

        public virtual int Insert(string UserLogin, string Thumbprint, string Cert, bool IsQualified)
        {
            return (int)this.Execute(false, "INSERT INTO CustomCACert (UserLogin, Thumbprint, Cert, IsQualified) VALUES (?, ?, ?, ?)",
                UserLogin, Thumbprint, Cert, IsQualified);
        }

        public virtual int DeleteCert(string UserLogin, string Thumbprint, bool IsQualified)
        {
            return (int)this.Execute(false, "DELETE FROM CustomCACert WHERE (UserLogin = ?) AND (Thumbprint = ?) AND (IsQualified = ?)",
                UserLogin, Thumbprint, IsQualified);
        }
    }

    public partial class EncapsulatedMultipleSigningTableAdapter : SqliteTableAdapter
    {
        public virtual SecurePackDataSet.EncapsulatedMultipleSigningDataTable GetDataByUserGuid(string UserGuid)
        {
            SecurePackDataSet.EncapsulatedMultipleSigningDataTable dataTable = new SecurePackDataSet.EncapsulatedMultipleSigningDataTable();
            this.Fill(dataTable, @"SELECT MultipleSigning.ID AS MultipleSigningID, MultipleSigning.Signer, MultipleSigning.Time, MultipleSigning.TimeType,
    MultipleSigning.Description, MultipleSigning.ConvertToPDF, MultipleSigning.Encrypt, MultipleSigning.CUZKNumber, FileToSign.ID AS FileToSignID,
    OriginalFile.FileGuid AS OriginalFileGuid, SignedFile.FileGuid AS SignedFileGuid, FileToSign.OriginalFileName, FileToSign.SignedFileName,
    FileToSign.ConvertionResult, CreatedSignature.IsSignatureNotTimestamp, CreatedSignature.SigningResult,
    SignatureFile.FileGuid AS SavedSignatureFileGuid, CreatedSignature.FileName AS CreatedSignatureFileName
FROM MultipleSigning
    INNER JOIN MultipleSigning_FileToSign ON MultipleSigning_FileToSign.MultipleSigningID = MultipleSigning.ID
    INNER JOIN FileToSign ON FileToSign.ID = MultipleSigning_FileToSign.FileToSignID
    INNER JOIN SavedFile AS OriginalFile ON OriginalFile.ID = FileToSign.SavedOriginalFileID
    INNER JOIN SavedFile AS SignedFile ON SignedFile.ID = FileToSign.SavedSignedFileID
    INNER JOIN CreatedSignature ON CreatedSignature.FileToSignID = FileToSign.ID
    LEFT JOIN SavedFile AS SignatureFile ON SignatureFile.ID = CreatedSignature.SavedFileID
WHERE (MultipleSigning.UserGuid = ?)
ORDER BY MultipleSigning.ID, FileToSign.ID, CreatedSignature.ID", UserGuid);
            return dataTable;
        }
    }

    public partial class EncapsulatedMultipleVerificationTableAdapter : SqliteTableAdapter
    {
        /// <summary>
        /// IsSignatureNotTimestamp is false on the rows of a file without signatures.
        /// </summary>
        public virtual SecurePackDataSet.EncapsulatedMultipleVerificationDataTable GetDataByUserGuid(string UserGuid)
        {
            SecurePackDataSet.EncapsulatedMultipleVerificationDataTable dataTable = new SecurePackDataSet.EncapsulatedMultipleVerificationDataTable();
            this.Fill(dataTable, @"SELECT MultipleVerification.ID AS MultipleVerificationID, MultipleVerification.Time, MultipleVerification.Description,
    MultipleVerification.TimeType, VerifiedFile.ID AS VerifiedFileID, VerifiedFile.FileName AS VerifiedFileName, FileOfVerifiedFile.FileGuid AS VerifiedFileGuid,
    VerifiedFile.IsUnpaired AS VerifiedFileIsUnpaired, VerifiedSignature.ID AS VerifiedSignatureID, VerifiedSignature.VerifiedSignatureID AS InnerSignatureID,
    IFNULL(VerifiedSignature.IsSignatureNotTimestamp, 0) AS IsSignatureNotTimestamp, VerifiedSignature.IsDetached AS SignatureIsDetached,
    VerifiedSignature.IsIntegrity AS SignatureIsIntegrity, VerifiedSignature.VerificationResult AS SignatureVerificationResult,
    VerifiedSignature.NextVerificationTime AS SignatureNextVerificationTime, VerifiedSignature.FileName AS SignatureFileName,
    VerifiedSignature.VerifiedCreationTime AS SignatureVerifiedCreationTime, FileOfSignature.FileGuid AS SignatureFileGuid,
    VerifiedCert.ID AS VerifiedCertID, VerifiedCert.Thumbprint AS CertThumbprint, VerifiedCert.IsNotRevoked AS CertIsNotRevoked,
    VerifiedCert.IsIntegrity AS CertIsIntegrity, VerifiedCert.IsTimeValid AS CertIsTimeValid, VerifiedCert.IsTrusted AS CertIsTrusted,
    VerifiedCert.IsQualified AS CertIsQualified, VerifiedCert.ReliableCRLUpdateTime AS CertReliableCRLUpdateTime, VerifiedCert.IsSignerCert,
    VerifiedCert.CertResult
FROM MultipleVerification
    INNER JOIN VerifiedFile ON VerifiedFile.MultipleVerificationID = MultipleVerification.ID
    INNER JOIN SavedFile AS FileOfVerifiedFile ON FileOfVerifiedFile.ID = VerifiedFile.SavedFileID
    LEFT JOIN VerifiedSignature ON VerifiedSignature.VerifiedFileID = VerifiedFile.ID
    LEFT JOIN SavedFile AS FileOfSignature ON FileOfSignature.ID = VerifiedSignature.SavedFileID
    LEFT JOIN VerifiedCert ON VerifiedCert.VerifiedSignatureID = VerifiedSignature.ID
WHERE (MultipleVerification.UserGuid = ?)
ORDER BY MultipleVerification.ID, VerifiedFile.ID, VerifiedSignature.ID, VerifiedCert.ID", UserGuid);
            return dataTable;
        }
    }
}
