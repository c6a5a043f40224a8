/*
 * Mirrors a managed ColorRGBA into a native PODColorRGBA block. The constructor records the
 * block's address, and each Content assignment stores the value and then copies its four channels
 * out through that pointer.
 */
using System;
using Fenvarex.Util;

namespace Fenvarex.BM.IDEParam
{
    unsafe class CppColorRGBAWrapper
    {
        private ColorRGBA contentEntity;

        private IntPtr NativeStorage { get; set; }

        public CppColorRGBAWrapper(PODColorRGBA * storage)
        {
            NativeStorage = new IntPtr(storage);
            contentEntity = new ColorRGBA();
        }


        /// <summary>
        /// The getter returns the held instance itself, so changes made through it reach native
        /// memory only when AssignToNative is called.
        /// </summary>
        public ColorRGBA Content
        {
            get
            {
                return contentEntity;
            }
            set
            {
                contentEntity.Set(value);
                AssignToNative();
            }
        }

        public void AssignToNative()
        {
            PODColorRGBA* pod = (PODColorRGBA*)NativeStorage.ToPointer();
            pod->r = contentEntity.r_;
            pod->g = contentEntity.g_;
            pod->b = contentEntity.b_;
            pod->a = contentEntity.a_;
        }
    }
}
