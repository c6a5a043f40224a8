/*
 * Fixes a 16-byte layout with an Int32 count at offset 0, bytes 4–7 unused, and an Int64
 * dataPointer at 8.
 */
using System;
using System.Runtime.InteropServices;

namespace Fenvarex.BM.IDEParam
{
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct PODChildArray
    {
        [FieldOffset(0)]
        public Int32 numElemenets;

        [FieldOffset(8)]
        public Int64 dataPointer;

    }
}
