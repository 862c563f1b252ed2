/*
 * Hands a mail message to the system mail client through MAPISendMail in MAPI32.dll, which opens
 * the client's compose window with the subject, body, recipients and attachments filled in. The
 * recipients are packed by RecipientCollection and the attachments here; both blocks of unmanaged
 * memory are freed once the call returns. MAPIHelperInterop holds the MAPI declarations.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
namespace selnoMex
    {
    public class MapiMailMessage
    {
        /// <summary>
        /// The number of each type is the MAPI recipient class.
        /// </summary>
        public enum RecipientType : int
        {
            To = 1,
            CC = 2,
            BCC = 3
        }

        private string _subject;
        private string _body;
        private RecipientCollection _recipientCollection = new RecipientCollection();
        private List<string> _files = new List<string>();

        public MapiMailMessage(string subject, string body)
        {
            _subject = subject;
            _body = body;
        }

        public RecipientCollection Recipients
        {
            get { return _recipientCollection; }
        }

        public List<string> Files
        {
            get { return _files; }
        }

        /// <summary>
        /// Shows the mail client's compose window, logging on first if needed. The recipients'
        /// unmanaged copy is disposed once, after the call.
        /// </summary>
        public void ShowDialog()
        {
            MAPIHelperInterop.MapiMessage message = new MAPIHelperInterop.MapiMessage();
            message.Subject = _subject;
            message.NoteText = _body;

            using (RecipientCollection.InteropRecipientCollection interopRecipients = _recipientCollection.GetInteropRepresentation())
            {
                message.Recipients = interopRecipients.Handle;
                message.RecipientCount = _recipientCollection.Count;
                message.Files = AllocAttachments(out message.FileCount);

                MAPIHelperInterop.MAPISendMail(IntPtr.Zero, IntPtr.Zero, ref message, MAPIHelperInterop.MAPI_LOGON_UI | MAPIHelperInterop.MAPI_DIALOG, 0);

                FreeAttachments(message.Files, message.FileCount);
            }
        }

        /// <summary>
        /// Lays one MapiFileDesc per attachment back to back, as the recipients are laid out.
        /// </summary>
        private IntPtr AllocAttachments(out int fileCount)
        {
            fileCount = _files.Count;
            if (fileCount == 0)
            {
                return IntPtr.Zero;
            }

            int NativeSize = Marshal.SizeOf(typeof(MAPIHelperInterop.MapiFileDesc));
            IntPtr handle = Marshal.AllocHGlobal(fileCount * NativeSize);
            for (int i = 0; i < fileCount; i++)
            {
                MAPIHelperInterop.MapiFileDesc file = new MAPIHelperInterop.MapiFileDesc();
                // -1 asks the client not to place the attachment in the body text.
                file.Position = -1;
                file.PathName = _files[i];
                Marshal.StructureToPtr(file, (IntPtr)((long)handle + i * NativeSize), false);
            }
            return handle;
        }

        private static void FreeAttachments(IntPtr handle, int fileCount)
        {
            if (handle == IntPtr.Zero)
            {
                return;
            }

            int NativeSize = Marshal.SizeOf(typeof(MAPIHelperInterop.MapiFileDesc));
            for (int i = 0; i < fileCount; i++)
            {
                Marshal.DestroyStructure((IntPtr)((long)handle + i * NativeSize), typeof(MAPIHelperInterop.MapiFileDesc));
            }
            Marshal.FreeHGlobal(handle);
        }

        /// <summary>
        /// The Simple MAPI structures and call, laid out as MAPI declares them (ULONG as int,
        /// pointers as IntPtr, strings as ANSI).
        /// </summary>
        internal class MAPIHelperInterop
        {
            public const int MAPI_LOGON_UI = 0x1;
            public const int MAPI_DIALOG = 0x8;

            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
            public struct MapiMessage
            {
                public int Reserved;
                public string Subject;
                public string NoteText;
                public string MessageType;
                public string DateReceived;
                public string ConversationID;
                public int Flags;
                public IntPtr Originator;
                public int RecipientCount;
                public IntPtr Recipients;
                public int FileCount;
                public IntPtr Files;
            }

            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
            public struct MapiRecipDesc
            {
                public int Reserved;
                public int RecipientClass;
                public string Name;
                public string Address;
                public int EIDSize;
                public IntPtr EntryID;
            }

            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
            public struct MapiFileDesc
            {
                public int Reserved;
                public int Flags;
                public int Position;
                public string PathName;
                public string FileName;
                public IntPtr FileType;
            }

            [DllImport("MAPI32.dll", CharSet = CharSet.Ansi)]
            public static extern int MAPISendMail(IntPtr session, IntPtr hwnd, ref MapiMessage message, int flags, int reserved);
        }
    }
}
