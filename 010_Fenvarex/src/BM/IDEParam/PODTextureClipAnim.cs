/*
 * Packs two Int16 fields into bytes 0–3 and Int32 totalFrame into bytes 4–7, then puts Int64
 * dataPointer at 8, for 16 bytes with no padding.
 */
using System;
using System.Runtime.InteropServices;

namespace Fenvarex.BM.IDEParam
{
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct PODTextureClipAnim
    {
        [FieldOffset(0)]
        public Int16 isRepeatPattern;

        [FieldOffset(2)]
        public Int16 numClips;

        [FieldOffset(4)]
        public Int32 totalFrame;

        [FieldOffset(8)]
        public Int64 dataPointer;

    }
}
