// Stand-in for SecureBlackbox (not available here): reading and rewriting ZIP archives (ZFO,
// ISDOCX), handed on to System.IO.Compression. Entry names without the UTF-8 flag are read, and
// written, in the code page FilenamesCharset names.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using SBArcBase;
using SBArcZip;
using SBCryptoProv;
using SBCustomFSAdapter;
using SBX509;

namespace SBArcBase
{
    public delegate void TSBArchiveErrorEvent(object Sender, int ErrorCode, string ErrorMessage, ref bool TryContinue);

    public delegate void TSBArcPasswordNeededEvent(object Sender, object Param, ref string Password, ref bool Cancel);

    public delegate void TSBArcPrivateKeyNeededEvent(object Sender, object Param, TElX509Certificate Certificate);

    /// <summary>
    /// What the ZIP reader and writer share: settings, events, opening and extracting. Open reads
    /// every entry into memory; an archive that can't be read goes to OnArchiveError.
    /// </summary>
    public class TElBaseArchive : IDisposable
    {
        const int ErrorInvalidArchive = 1;

        public event TSBArchiveErrorEvent OnArchiveError;
        public event TSBArcPasswordNeededEvent OnPasswordNeeded;
        public event TSBArcPrivateKeyNeededEvent OnPrivateKeyNeeded;

        public string ArchiveComment { get; set; }
        public TElCustomCryptoProviderManager CryptoProviderManager { get; set; }
        public bool DirectoryCompressed { get; set; }
        public bool DirectoryEncrypted { get; set; }
        /// <summary>
        /// The code page number of entry names, e.g. "866".
        /// </summary>
        public string FilenamesCharset { get; set; }
        public TElCustomFileSystemAdapter FileSystemAdapter { get; set; }
        public bool IgnorePasswordCheck { get; set; }
        public string Password { get; set; }
        public object Tag { get; set; }

        public void Open(Stream stream)
        {
            Directory = new TElZipArchiveDirectoryEntry(null);
            try
            {
                if (HasEncryptedEntry(stream))
                {
                    // System.IO.Compression reads no encrypted entries, so a password can't help.
                    string password = Password;
                    bool cancel = false;
                    if (OnPasswordNeeded != null)
                        OnPasswordNeeded(this, null, ref password, ref cancel);
                    throw new InvalidDataException("The archive is encrypted.");
                }
                using (ZipArchive archive = new ZipArchive(stream, ZipArchiveMode.Read, true, NamesEncoding))
                {
                    foreach (ZipArchiveEntry entry in archive.Entries)
                    {
                        MemoryStream data = new MemoryStream();
                        using (Stream entryStream = entry.Open())
                            entryStream.CopyTo(data);
                        Directory.Entries.Add(new TElZipArchiveDirectoryEntry(entry.FullName) { Data = data.ToArray(), Modified = entry.LastWriteTime });
                    }
                }
            }
            catch (InvalidDataException ex)
            {
                bool tryContinue = false;
                if (OnArchiveError != null)
                    OnArchiveError(this, ErrorInvalidArchive, ex.Message, ref tryContinue);
                if (!tryContinue)
                    throw;
            }
        }

        /// <summary>
        /// Whether an entry has the encrypted flag (bit 0) in the central directory, which
        /// System.IO.Compression does not tell.
        /// </summary>
        static bool HasEncryptedEntry(Stream stream)
        {
            BinaryReader reader = new BinaryReader(stream);
            for (long end = stream.Length - 22; end >= Math.Max(0, stream.Length - 22 - ushort.MaxValue); end--)
            {
                stream.Position = end;
                if (reader.ReadUInt32() != 0x06054b50)
                    continue;
                stream.Position = end + 10;
                int count = reader.ReadUInt16();
                stream.Position = end + 16;
                stream.Position = reader.ReadUInt32();
                for (int i = 0; i < count; i++)
                {
                    long header = stream.Position;
                    stream.Position = header + 8;
                    if ((reader.ReadUInt16() & 1) != 0)
                        return true;
                    stream.Position = header + 28;
                    stream.Position = header + 46 + reader.ReadUInt16() + reader.ReadUInt16() + reader.ReadUInt16();
                }
                return false;
            }
            return false;
        }

        internal virtual Encoding NamesEncoding
        {
            get { return Encoding.GetEncoding(int.Parse(FilenamesCharset)); }
        }

        /// <summary>
        /// The archive's entries, all in one list with their full names.
        /// </summary>
        public TElZipArchiveDirectoryEntry Directory { get; private set; }

        /// <summary>
        /// Writes the entry's data to its ExtractionStream (the callers give no path).
        /// </summary>
        public void Extract(TElZipArchiveDirectoryEntry entry, string outputPath)
        {
            entry.ExtractionStream.Write(entry.Data, 0, entry.Data.Length);
        }

        public void Dispose()
        {
        }
    }
}

namespace SBArcZip
{
    public class TElZipReader : TElBaseArchive
    {
    }

    /// <summary>
    /// Opens an archive, takes entries out and adds new ones; Compress writes the whole archive
    /// again (deflated).
    /// </summary>
    public class TElZipWriter : TElBaseArchive
    {
        public int CompressionAlgorithm { get; set; }
        public int CompressionLevel { get; set; }
        public bool Encrypt { get; set; }
        public bool StrongEncryption { get; set; }
        public bool UseUTF8Filenames { get; set; }
        public int WinZipAesKeySize { get; set; }
        public bool WinZipEncryption { get; set; }

        internal override Encoding NamesEncoding
        {
            get { return UseUTF8Filenames ? Encoding.UTF8 : base.NamesEncoding; }
        }

        public void Add(Stream stream, string fileName)
        {
            MemoryStream data = new MemoryStream();
            stream.CopyTo(data);
            Directory.Entries.Add(new TElZipArchiveDirectoryEntry(fileName) { Data = data.ToArray(), Modified = DateTimeOffset.Now });
        }

        public void Compress(Stream stream)
        {
            using (ZipArchive archive = new ZipArchive(stream, ZipArchiveMode.Create, true, NamesEncoding))
            {
                foreach (TElZipArchiveDirectoryEntry entry in Directory.Entries)
                {
                    ZipArchiveEntry written = archive.CreateEntry(entry.FileName, System.IO.Compression.CompressionLevel.Optimal);
                    written.LastWriteTime = entry.Modified;
                    using (Stream entryStream = written.Open())
                        entryStream.Write(entry.Data, 0, entry.Data.Length);
                }
            }
        }

        public void Close()
        {
        }
    }

    public class TElZipArchiveDirectoryEntry
    {
        internal readonly List<TElZipArchiveDirectoryEntry> Entries = new List<TElZipArchiveDirectoryEntry>();
        internal byte[] Data;
        internal DateTimeOffset Modified;

        internal TElZipArchiveDirectoryEntry(string fileName)
        {
            FileName = fileName;
        }

        public int EntriesCount
        {
            get { return Entries.Count; }
        }

        public TElZipArchiveDirectoryEntry get_Entries(int index)
        {
            return Entries[index];
        }

        /// <summary>
        /// Takes the entry out of the archive; it can still be extracted.
        /// </summary>
        public bool RemoveEntry(TElZipArchiveDirectoryEntry entry)
        {
            return Entries.Remove(entry);
        }

        public string FileName { get; private set; }

        public Stream ExtractionStream { get; set; }
    }
}

namespace SBCustomFSAdapter
{
    public class TElCustomFileSystemAdapter
    {
    }
}

namespace SBZipEntities { internal static class NamespaceMarker { } }
