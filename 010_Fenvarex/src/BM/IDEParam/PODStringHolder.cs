/*
 * Wraps a single Int64 dataPointer in a layout of exactly 8 bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace Fenvarex.BM.IDEParam
{
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct PODStringHolder
    {
        [FieldOffset(0)]
        public Int64 dataPointer;
    }
}
