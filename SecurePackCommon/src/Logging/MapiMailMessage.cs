/*
 * Builds a Simple MAPI message from a subject, a body, recipient addresses and attachment paths,
 * and passes it to MAPISendMail. ShowDialog copies the recipients and files into unmanaged arrays
 * of C-layout structs with ToArray. It calls MAPI with logon and dialog flags, so the mail client
 * shows the message for the user to send. It then releases every array with Free, even when the
 * call fails. The lists may be filled in any order before ShowDialog runs.
 */
namespace SecurePackCommon.Logging
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    /// <summary>
    /// A mail message handed to the default mail client through Simple MAPI (MAPISendMail), which
    /// opens it in the client's compose window for the user to send.
    /// </summary>
    public class MapiMailMessage
    {
        #region MAPI

        /// <summary>
        /// Field order and types must match the Simple MAPI C structs. With CharSet.Ansi, each
        /// string is marshalled as its own ANSI char pointer, which Free releases.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct MapiMessage
        {
            public int Reserved;
            public string Subject;
            public string NoteText;
            public string MessageType;
            public string DateReceived;
            public string ConversationID;
            public int Flags;
            public IntPtr Originator;
            public int RecipCount;
            public IntPtr Recips;
            public int FileCount;
            public IntPtr Files;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct MapiRecipDesc
        {
            public int Reserved;
            public int RecipClass;
            public string Name;
            public string Address;
            public int EIDSize;
            public IntPtr EntryID;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct MapiFileDesc
        {
            public int Reserved;
            public int Flags;
            public int Position;
            public string PathName;
            public string FileName;
            public IntPtr FileType;
        }

        /// <summary>
        /// MAPI_TO marks a To recipient. The two flags let MAPI prompt for logon when needed and
        /// show the compose window instead of sending directly.
        /// </summary>
        private const int MAPI_TO = 1;
        private const int MAPI_LOGON_UI = 0x1;
        private const int MAPI_DIALOG = 0x8;
        private const int SUCCESS_SUCCESS = 0;
        private const int MAPI_USER_ABORT = 1;

        [DllImport("mapi32.dll", CharSet = CharSet.Ansi)]
        private static extern int MAPISendMail(IntPtr session, IntPtr hwnd, ref MapiMessage message, int flags, int reserved);

        #endregion

        private string m_Subject;
        private string m_Body;
        private List<string> m_Recipients = new List<string>();
        private List<string> m_Files = new List<string>();

        public MapiMailMessage(string subject, string body)
        {
            m_Subject = subject;
            m_Body = body;
        }

        /// <summary>
        /// Addresses of the "To" recipients.
        /// </summary>
        public List<string> Recipients { get { return m_Recipients; } }

        /// <summary>
        /// Paths of the files to attach.
        /// </summary>
        public List<string> Files { get { return m_Files; } }

        /// <summary>
        /// Shows the message in the mail client. Throws when the client cannot take it; the user
        /// cancelling the message is no error.
        /// </summary>
        public void ShowDialog()
        {
            MapiMessage message = new MapiMessage();
            message.Subject = m_Subject;
            message.NoteText = m_Body;
            message.RecipCount = m_Recipients.Count;
            // The SMTP: prefix gives the address type. The bare address also serves as the display
            // name.
            message.Recips = ToArray(m_Recipients.ConvertAll(r => new MapiRecipDesc { RecipClass = MAPI_TO, Name = r, Address = "SMTP:" + r }));
            message.FileCount = m_Files.Count;
            // Position -1 keeps the attachment out of the body text. FileName, the last part of
            // the path, is the name the client shows.
            message.Files = ToArray(m_Files.ConvertAll(f => new MapiFileDesc { Position = -1, PathName = f, FileName = System.IO.Path.GetFileName(f) }));
            try
            {
                int result = MAPISendMail(IntPtr.Zero, IntPtr.Zero, ref message, MAPI_LOGON_UI | MAPI_DIALOG, 0);
                // Cancelling the compose window returns MAPI_USER_ABORT, which counts as success.
                if (result != SUCCESS_SUCCESS && result != MAPI_USER_ABORT)
                {
                    throw new InvalidOperationException(String.Format("E-mail se nepodařilo předat poštovnímu klientovi (MAPI chyba {0}).", result));
                }
            }
            finally
            {
                // This also runs when the exception above is thrown, so the unmanaged arrays never
                // outlive the call.
                Free<MapiRecipDesc>(message.Recips, message.RecipCount);
                Free<MapiFileDesc>(message.Files, message.FileCount);
            }
        }

        /// <summary>
        /// Lays the structs out one after another in a single unmanaged block, like a C array. For
        /// example, three 24-byte structs take 72 bytes, written at offsets 0, 24 and 48. The block
        /// must be released with Free using the same type and count.
        /// </summary>
        private static IntPtr ToArray<T>(List<T> items)
        {
            int size = Marshal.SizeOf(typeof(T));
            IntPtr array = Marshal.AllocHGlobal(size * items.Count);
            for (int i = 0; i < items.Count; i++)
            {
                // fDeleteOld is false because the new block holds no earlier strings to free.
                Marshal.StructureToPtr(items[i], new IntPtr(array.ToInt64() + i * size), false);
            }
            return array;
        }

        private static void Free<T>(IntPtr array, int count)
        {
            int size = Marshal.SizeOf(typeof(T));
            for (int i = 0; i < count; i++)
            {
                // Frees the ANSI strings that StructureToPtr allocated for each item before the
                // block itself is released.
                Marshal.DestroyStructure(new IntPtr(array.ToInt64() + i * size), typeof(T));
            }
            Marshal.FreeHGlobal(array);
        }
    }
}
