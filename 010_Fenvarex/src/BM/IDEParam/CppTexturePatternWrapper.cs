/*
 * Publishes a texture clip animation to a native PODTextureClipAnim. The repeat flag, clip count
 * and total frame are written directly into the record. The clips go into a freshly pinned array
 * of 20-byte PODTextureClip records, whose address is stored as dataPointer. Content binds the
 * animation's assignCB to AssignToNative on every read and set, so the animation can push its own
 * changes.
 */
using System;
using System.Runtime.InteropServices;
using Fenvarex.Util;

namespace Fenvarex.BM.IDEParam
{
    /// <summary>
    /// Fixed 20-byte layout: an int frame count at offset 0, followed by the four floats x, y, w
    /// and h at offsets 4, 8, 12 and 16.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size=20)]
    struct PODTextureClip
    {
        [FieldOffsetAttribute(0)]
        public Int32 frame;

        [FieldOffsetAttribute(4)]
        public Single x;

        [FieldOffsetAttribute(8)]
        public Single y;

        [FieldOffsetAttribute(12)]
        public Single w;

        [FieldOffsetAttribute(16)]
        public Single h;

        public PODTextureClip(int f, float left, float top, float width, float height)
        {
            frame = f;
            x = left;
            y = top;
            w = width;
            h = height;
        }
    }

    unsafe class CppTexturePatternWrapper
    {
        private TextureClipAnim contentEntity;
        private IntPtr nativeStorage;
        private GCHandle gcHandle;

        public CppTexturePatternWrapper(void* pointer)
        {
            nativeStorage = new IntPtr(pointer);
            // The native record is left untouched until AssignToNative first runs.
            contentEntity = new TextureClipAnim();
        }

        ~CppTexturePatternWrapper()
        {
            if (gcHandle.IsAllocated)
            {
                gcHandle.Free();
            }
        }

        public TextureClipAnim Content
        {
            get
            {
                contentEntity.assignCB = AssignToNative;
                return contentEntity;
            }
            set
            {
                contentEntity.assignCB = delegate { };
                contentEntity = value;
                contentEntity.assignCB = AssignToNative;
            }
        }

        /// <summary>
        /// Copies the repeat flag and assigns the pattern array onto the held animation rather than
        /// replacing it, so the bound callback stays in place.
        /// </summary>
        public void CopyFrom(TextureClipAnim source)
        {
            contentEntity.IsRepeatPattern = source.IsRepeatPattern;
            contentEntity.TexturePatternArray = source.TexturePatternArray;
        }

        public void AssignToNative()
        {
            var data = (PODTextureClipAnim*)nativeStorage.ToPointer();
            // The flag and the clip count are narrowed to short; true becomes 1 and false becomes
            // 0.
            data->isRepeatPattern = (short)(contentEntity.IsRepeatPattern ? 1 : 0);

            data->numClips = (short)contentEntity.PatternCount; 
            data->totalFrame = contentEntity.TotalFrame;
            if (gcHandle.IsAllocated)
            {
                gcHandle.Free();
            }

            // The array is rebuilt and pinned again on every call, sized to PatternCount.
            var wrapper = new PODTextureClip[contentEntity.PatternCount];
            gcHandle = GCHandle.Alloc(wrapper, GCHandleType.Pinned);
            int count = 0;
            foreach (var pattern in contentEntity.arrayEntity)
            {
                wrapper[count] = new PODTextureClip(pattern.FrameCount, pattern.Left, pattern.Top, pattern.Width, pattern.Height);
                ++count;
            }

            fixed (PODTextureClip* ptr = wrapper)
            {
                data->dataPointer = (long)ptr;
            }
        }
    }
}
