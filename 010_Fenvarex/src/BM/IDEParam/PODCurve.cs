/*
 * Same 16-byte shape as PODChildArray: Int32 numElemenets at 0, bytes 4–7 unused, and Int64
 * dataPointer at 8.
 */
using System;
using System.Runtime.InteropServices;

namespace Fenvarex.BM.IDEParam
{
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct PODCurve
    {
        [FieldOffset(0)]
        public Int32 numElemenets;

        [FieldOffset(8)]
        public Int64 dataPointer;
    }
}
