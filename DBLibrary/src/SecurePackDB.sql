-- Schema of the program's database (SQLite), run by SecurePackDataSet.CreateDatabase. Tables that exist
-- are left as they are; UpdateDatabase adds the columns an older MultipleSigning table lacks.
CREATE TABLE IF NOT EXISTS SavedFile (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    FileGuid NVARCHAR(38) NOT NULL,
    Hash NVARCHAR(255) NOT NULL);

CREATE TABLE IF NOT EXISTS MultipleSigning (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Time DATETIME NOT NULL,
    Description TEXT NOT NULL,
    ConvertToPDF BIT NOT NULL,
    TimeType INT NOT NULL,
    UserGuid NVARCHAR(38) NOT NULL,
    Signer TEXT NOT NULL,
    Encrypt BIT DEFAULT 0 NOT NULL,
    CUZKNumber NVARCHAR(255) DEFAULT '' NOT NULL);

CREATE TABLE IF NOT EXISTS FileToSign (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    SavedOriginalFileID INT NOT NULL REFERENCES SavedFile (ID),
    SavedSignedFileID INT NOT NULL REFERENCES SavedFile (ID),
    Public BIT NOT NULL,
    OriginalFileName TEXT NOT NULL,
    SignedFileName TEXT NOT NULL,
    ConvertionResult TEXT);

CREATE TABLE IF NOT EXISTS MultipleSigning_FileToSign (
    MultipleSigningID INT NOT NULL REFERENCES MultipleSigning (ID),
    FileToSignID INT NOT NULL REFERENCES FileToSign (ID),
    PRIMARY KEY (MultipleSigningID, FileToSignID));

CREATE TABLE IF NOT EXISTS CreatedSignature (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    SavedFileID INT REFERENCES SavedFile (ID),
    FileToSignID INT NOT NULL REFERENCES FileToSign (ID),
    IsSignatureNotTimestamp BIT NOT NULL,
    SigningResult INT NOT NULL,
    MultipleSigningID INT NOT NULL REFERENCES MultipleSigning (ID),
    FileName TEXT);

CREATE TABLE IF NOT EXISTS MultipleVerification (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    MultipleVerificationID INT REFERENCES MultipleVerification (ID),
    Time DATETIME NOT NULL,
    Description TEXT NOT NULL,
    TimeType INT NOT NULL,
    UserGuid NVARCHAR(38) NOT NULL);

CREATE TABLE IF NOT EXISTS VerifiedFile (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    MultipleVerificationID INT NOT NULL REFERENCES MultipleVerification (ID),
    SavedFileID INT NOT NULL REFERENCES SavedFile (ID),
    FileName TEXT NOT NULL,
    IsUnpaired BIT NOT NULL,
    FileResult INT NOT NULL);

CREATE TABLE IF NOT EXISTS VerifiedSignature (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    SavedFileID INT REFERENCES SavedFile (ID),
    VerifiedFileID INT NOT NULL REFERENCES VerifiedFile (ID),
    IsSignatureNotTimestamp BIT NOT NULL,
    IsIntegrity BIT NOT NULL,
    VerificationResult INT NOT NULL,
    NextVerificationTime DATETIME,
    FileName TEXT,
    VerifiedSignatureID INT REFERENCES VerifiedSignature (ID),
    VerifiedCreationTime DATETIME NOT NULL,
    IsDetached BIT NOT NULL);

CREATE TABLE IF NOT EXISTS VerifiedCert (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    VerifiedSignatureID INT REFERENCES VerifiedSignature (ID),
    SavedFileID INT REFERENCES SavedFile (ID),
    ReliableCRLUpdateTime DATETIME,
    IsNotRevoked BIT NOT NULL,
    IsIntegrity BIT NOT NULL,
    IsTimeValid BIT NOT NULL,
    IsTrusted BIT NOT NULL,
    IsQualified BIT NOT NULL,
    Thumbprint NVARCHAR(255) NOT NULL,
    CRLValidationResult INT,
    CRLSignerCertThumbprint NVARCHAR(255),
    IsSignerCert BIT NOT NULL,
    CertResult INT NOT NULL);

CREATE TABLE IF NOT EXISTS CertificateRequests (
    ID_PK INTEGER PRIMARY KEY AUTOINCREMENT,
    UserGuid_FK NVARCHAR(38) NOT NULL,
    RequestDate DATETIME,
    RequestNumber NVARCHAR(255) NOT NULL);

CREATE TABLE IF NOT EXISTS CustomCACert (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    UserLogin NVARCHAR(255) NOT NULL,
    Thumbprint NVARCHAR(255) NOT NULL,
    Cert TEXT NOT NULL,
    IsQualified BIT NOT NULL);
