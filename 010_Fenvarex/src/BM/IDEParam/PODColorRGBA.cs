/*
 * Four floats r, g, b and a sit back to back at offsets 0, 4, 8 and 12, filling exactly 16 bytes
 * with no padding.
 */
using System.Runtime.InteropServices;

namespace Fenvarex.BM.IDEParam
{
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct PODColorRGBA
    {
        [FieldOffset(0)]
        public float r;

        [FieldOffset(4)]
        public float g;
        
        [FieldOffset(8)]
        public float b;

        [FieldOffset(12)]
        public float a;    
    }
}
