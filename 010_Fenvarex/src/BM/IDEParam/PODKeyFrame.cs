/*
 * Two explicit key frame layouts, one with single-element arrays and one with three-element
 * arrays, each storing type, slopeL, slopeR and value arrays back to back and then one shared rate
 * float; fixed buffers require the unsafe context.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Fenvarex.BM.Enums;

namespace Fenvarex.BM.IDEParam
{
    [StructLayout(LayoutKind.Explicit, Size = 20)]
    unsafe internal struct PODKeyFrame1
    {
        [FieldOffset(0)]
        public fixed int type[1];

        [FieldOffset(4)]
        public fixed float slopeL[1];

        [FieldOffset(8)]
        public fixed float slopeR[1];

        [FieldOffset(12)]
        public fixed float value[1];

        [FieldOffset(16)]
        public float rate;
    }

    /// <summary>
    /// Each array takes 3 × 4 = 12 bytes, so offsets step by 12 and rate lands at 48, making 52
    /// bytes.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 52)]
    unsafe internal struct PODKeyFrame3
    {
        [FieldOffset(0)]
        public fixed int type[3];

        [FieldOffset(12)]
        public fixed float slopeL[3];

        [FieldOffset(24)]
        public fixed float slopeR[3];

        [FieldOffset(36)]
        public fixed float value[3];

        [FieldOffset(48)]
        public float rate;
    }
}
