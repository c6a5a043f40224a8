/*
 * Three floats x, y and z sit contiguously at offsets 0, 4 and 8, making 12 bytes in total.
 */
using System.Runtime.InteropServices;

namespace Fenvarex.BM.IDEParam
{
    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct PODVector3
    {
        [FieldOffset(0)]
        public float x;

        [FieldOffset(4)]
        public float y;

        [FieldOffset(8)]
        public float z;
    }
}
