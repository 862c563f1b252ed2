/*
 * Prepares mail recipients for a native mail call. Each Recipient becomes a MapiRecipDesc, and
 * RecipientCollection.GetInteropRepresentation packs all of them into one block of unmanaged
 * memory. That block is owned by InteropRecipientCollection until its Dispose destroys each struct
 * and frees the memory, so callers must keep the value until the native call returns and then
 * dispose it. A console Main builds a message with one recipient and one attachment and shows the
 * mail dialog.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;
namespace selnoMex
    {
    /// <summary>
    /// A recipient's type defaults to To, and constructors without a display name leave DisplayName
    /// null.
    /// </summary>
    public class Recipient
    {
        public Recipient(string address)
        {
            Address = address;
        }
        public Recipient(string address, string displayName)
        {
            Address = address;
            DisplayName = displayName;
        }
        public Recipient(string address, MapiMailMessage.RecipientType recipientType)
        {
            Address = address;
            RecipientType = recipientType;
        }
        public Recipient(string address, string displayName, MapiMailMessage.RecipientType recipientType)
        {
            Address = address;
            DisplayName = displayName;
            RecipientType = recipientType;
        }

        public string Address;
        public string DisplayName;
        public MapiMailMessage.RecipientType RecipientType = MapiMailMessage.RecipientType.To;

        /// <summary>
        /// With no display name, the address is passed as the name and the address field is left
        /// unset; otherwise both fields are filled. The recipient type's integer value becomes the
        /// class field.
        /// </summary>
        internal MapiMailMessage.MAPIHelperInterop.MapiRecipDesc GetInteropRepresentation()
        {
            MapiMailMessage.MAPIHelperInterop.MapiRecipDesc interop = new MapiMailMessage.MAPIHelperInterop.MapiRecipDesc();

            if (DisplayName == null)
            {
                interop.Name = Address;
            }
            else
            {
                interop.Name = DisplayName;
                interop.Address = Address;
            }

            interop.RecipientClass = (int)RecipientType;

            return interop;
        }
    }

    /// <summary>
    /// A typed recipient list built on CollectionBase; each Add overload builds a Recipient from
    /// the same arguments as the matching constructor.
    /// </summary>
    public class RecipientCollection : System.Collections.CollectionBase    // inherits from CollectionBase
    {
        public void Add(Recipient value)
        {
            List.Add(value);
        }
        public void Add(string address)
        {
            this.Add(new Recipient(address));
        }
        public void Add(string address, string displayName)
        {
            this.Add(new Recipient(address, displayName));
        }
        public void Add(string address, MapiMailMessage.RecipientType recipientType)
        {
            this.Add(new Recipient(address, recipientType));
        }
        public void Add(string address, string displayName, MapiMailMessage.RecipientType recipientType)
        {
            this.Add(new Recipient(address, displayName, recipientType));
        }
        public Recipient this[int index]
        {
            get { return (Recipient)List[index]; }
        }

        internal InteropRecipientCollection GetInteropRepresentation()
        {
            return new InteropRecipientCollection(this);
        }

        /// <summary>
        /// Because this is a struct, every copy holds the same pointer and Dispose on one copy does
        /// not clear the others, so exactly one copy must be disposed, once.
        /// </summary>
        internal struct InteropRecipientCollection : IDisposable
        {
            private IntPtr _handle;
            private int _count;

            public InteropRecipientCollection(RecipientCollection outer)
            {
                _count = outer.Count;
                if (_count != 0)
                {
                    // The structs are laid out back to back at one fixed size, so recipient i
                    // starts at handle + i × NativeSize; the third recipient, for example, starts
                    // at handle + 2 × NativeSize.
                    int NativeSize = Marshal.SizeOf(typeof(MapiMailMessage.MAPIHelperInterop.MapiRecipDesc));

                    //allocate enough contiguous memory for the number of native structs we need
                    _handle = Marshal.AllocHGlobal(_count * NativeSize);

                    //we'll move the handle over one struct at a time - copy it, not the original
                    long currentStructAddress = (long)_handle;
                    MapiMailMessage.MAPIHelperInterop.MapiRecipDesc interop;

                    //loop through each structure, copying to unmanaged memory
                    foreach (Recipient r in outer)
                    {
                        interop = r.GetInteropRepresentation();

                        // The last argument is false because the newly allocated memory holds no
                        // earlier structure to release.
                        Marshal.StructureToPtr(interop, (IntPtr)currentStructAddress, false);

                        currentStructAddress += NativeSize;
                    }
                }
                else
                {
                    _handle = IntPtr.Zero;
                }
            }

            /// <summary>
            /// Returns IntPtr.Zero for an empty collection, so the native side receives a null
            /// array.
            /// </summary>
            public IntPtr Handle
            {
                get 
                {
                    // if we have no data to pass, we'll just pass null
                    return _handle;
                }
            }

            /// <summary>
            /// Destroys each struct and then frees the block; resetting the handle makes a second
            /// Dispose on the same value do nothing.
            /// </summary>
            public void Dispose()
            {
                if (_handle != System.IntPtr.Zero)
                {
                    // The Marshal.DestroyStructure method does not actually free the memory; it just releases 
                    // references that are contained within the structure.

                    Type recipientType = typeof(MapiMailMessage.MAPIHelperInterop.MapiRecipDesc);
                    int NativeSize = Marshal.SizeOf(recipientType);
                    long handleValue = (long)_handle;

                    for(int i = 0; i < _count; i++)
                    {
                        // Releases what StructureToPtr allocated for each struct's reference
                        // fields, such as marshaled strings, before the block itself is freed.
                        Marshal.DestroyStructure((IntPtr)handleValue, recipientType);
                        handleValue += NativeSize;
                    }

                    // free the unmanaged memory
                    Marshal.FreeHGlobal(_handle);
                    _handle = IntPtr.Zero;
                    _count = 0;
                }
            }
        }
    }

    public class TestMapiMessageClass
    {
        /// <summary>
        /// Manual test that shows the mail dialog and then waits for Enter before exiting.
        /// </summary>
        static void Main(string[] args)
        {
            MapiMailMessage message = new MapiMailMessage("Test Message", "Test Body");
            message.Recipients.Add("Test@Test.com");
            message.Files.Add(@"C:\del.txt");
            message.ShowDialog();
            Console.ReadLine();
        }
    }
}
