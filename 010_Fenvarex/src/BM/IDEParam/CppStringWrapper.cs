/*
 * Hands a managed string to native code as a pinned, zero-terminated UTF-8 byte buffer whose
 * address is written into a PODStringHolder. Every Content assignment releases the previous
 * buffer's pin and builds a new one, and the finalizer releases the last one.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Fenvarex.BM.IDEParam
{
    unsafe class CppStringWrapper
    {
        private string contentEntity;
        private IntPtr nativeStorage;
        private GCHandle gcHandle;

        public CppStringWrapper(void* pointer)
        {
            nativeStorage = new IntPtr(pointer);

            contentEntity = string.Empty;

            var data = (PODStringHolder*)pointer;
            // The native side sees a null address until the first assignment.
            data->dataPointer = 0;
        }

        ~CppStringWrapper()
        {
            if (gcHandle.IsAllocated)
            {
                gcHandle.Free();
            }
        }

        public string Content
        {
            get
            {
                return contentEntity;
            }
            set
            {
                // Clone on a string returns the same instance. A null value throws here, before
                // anything is written.
                contentEntity = (string)value.Clone();
                AssignToNative();
            }
        }

        public void AssignToNative()
        {
            var data = (PODStringHolder*)nativeStorage.ToPointer();

            if (gcHandle.IsAllocated)
            {
                gcHandle.Free();
            }

            var origin = Encoding.Unicode.GetBytes(contentEntity);
            var convertToUtf8 = Encoding.Convert(Encoding.Unicode, Encoding.UTF8, origin);
            
            // One extra byte holds the terminating zero: "ab" gives 2 UTF-8 bytes and a 3-byte
            // buffer.
            var wrapper = new byte[convertToUtf8.Length + 1];
            Array.Copy(convertToUtf8, wrapper, convertToUtf8.Length);
            wrapper[convertToUtf8.Length] = 0;
            gcHandle = GCHandle.Alloc(wrapper, GCHandleType.Pinned);
            
            fixed (byte* ptr = wrapper)
            {
                data->dataPointer = (long)ptr;
            }
        }
    }
}
