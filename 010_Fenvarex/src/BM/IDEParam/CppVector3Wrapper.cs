/*
 * Mirrors a managed Vector3 into a native PODVector3 block, copying x, y and z through the stored
 * pointer whenever Content is assigned.
 */
using System;
using Fenvarex.Math;

namespace Fenvarex.BM.IDEParam
{
    unsafe class CppVector3Wrapper
    {
        private Vector3 contentEntity;

        private IntPtr NativeStorage { get; set; }

        public CppVector3Wrapper(PODVector3* storage)
        {
            NativeStorage = new IntPtr(storage);
            contentEntity = new Vector3();
        }


        /// <summary>
        /// Reading returns the held vector itself, and edits made through it reach native memory
        /// only after AssignToNative runs.
        /// </summary>
        public Vector3 Content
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
            PODVector3* pod = (PODVector3*)NativeStorage.ToPointer();
            pod->x = contentEntity.x_;
            pod->y = contentEntity.y_;
            pod->z = contentEntity.z_;
        }
    }
}
