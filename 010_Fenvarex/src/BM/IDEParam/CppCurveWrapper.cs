/*
 * Publishes a keyframe curve to a native PODCurve record by writing its keyframe count and the
 * address of a pinned array of POD keyframes. Whenever Content is read or set, the curve's
 * assignCB callback is bound to AssignToNative, so edits to the curve can push themselves out.
 * AssignToNative keeps the pinned array while it is large enough; otherwise it frees it and pins a
 * larger one. The finalizer releases the last pin. Value types with one element use PODKeyFrame1,
 * and all others use PODKeyFrame3.
 */
using System;
using System.Runtime.InteropServices;
using Fenvarex.Util;

namespace Fenvarex.BM.IDEParam
{
    unsafe class CppCurveWrapper<ValueType> where ValueType : class, IFixedCollection<float>, new()
    {
        private Curve<ValueType> contentEntity;
        private IntPtr nativeStorage;
        private GCHandle gcHandle;
        /// <summary>
        /// Number of floats per keyframe value, read from a fresh ValueType. It picks the POD
        /// layout and how many slots get filled: 1 uses PODKeyFrame1, while 2 and 3 use
        /// PODKeyFrame3.
        /// </summary>
        private int valueElementCount;

        public CppCurveWrapper(void* pointer)
        {
            nativeStorage = new IntPtr(pointer);

            contentEntity = new Curve<ValueType>();
            valueElementCount = (new ValueType()).Count;

            // The native record starts empty, with zero elements and a null data address, until
            // AssignToNative runs.
            var data = (PODCurve*)pointer;
            data->numElemenets = 0;
            data->dataPointer = 0;
        }

        ~CppCurveWrapper()
        {
            if (gcHandle.IsAllocated)
            {
                gcHandle.Free();
            }
        }

        public Curve<ValueType> Content
        {
            get
            {
                // Rebinding on every read makes sure whichever curve is held pushes its changes
                // into this wrapper's native record.
                contentEntity.assignCB = AssignToNative;
                return contentEntity;
            }
            set
            {
                // The callback moves from the curve being replaced to the new value.
                contentEntity.assignCB = delegate { };
                contentEntity = value;
                contentEntity.assignCB = AssignToNative;
            }
        }

        /// <summary>
        /// Copies the keyframes one by one and the two timeline view settings into the held curve.
        /// The instance, and so its bound callback, stays the same.
        /// </summary>
        public void CopyFrom(Curve<ValueType> source)
        {
            contentEntity.Clear();
            foreach (var kf in source.KeyFrameArray)
            {
                contentEntity.Add(kf);
            }
            contentEntity.TimelinePanelHeight = source.TimelinePanelHeight;
            contentEntity.TimelineIsExpanded = source.TimelineIsExpanded;
        }

        public void AssignToNative()
        {
            var data = (PODCurve*)nativeStorage.ToPointer();
            data->numElemenets = contentEntity.KeyframeCount;
            // An existing pinned array is kept if it can hold every keyframe. A smaller count
            // leaves old data in the tail entries, and numElemenets carries how many are live. For
            // example, 5 keyframes after 8 reuse the 8-slot array.
            if (gcHandle.IsAllocated)
            {
                if (valueElementCount == 1)
                {
                    var wrapper = (PODKeyFrame1[])gcHandle.Target;
                    if (contentEntity.KeyframeCount > wrapper.Length)
                    {
                        // The pin is released first because Array.Resize allocates a new array,
                        // and that new array is then pinned in its place.
                        gcHandle.Free();
                        Array.Resize(ref wrapper, contentEntity.KeyframeCount);
                        gcHandle = GCHandle.Alloc(wrapper, GCHandleType.Pinned);
                    }
                }
                else
                {
                    var wrapper = (PODKeyFrame3[])gcHandle.Target;
                    if (contentEntity.KeyframeCount > wrapper.Length)
                    {
                        gcHandle.Free();
                        Array.Resize(ref wrapper, contentEntity.KeyframeCount);
                        gcHandle = GCHandle.Alloc(wrapper, GCHandleType.Pinned);
                    }
                }
            }
            else
            {
                // With no keyframes this pins a zero-length array, and fixed over an empty array
                // yields a null pointer, so dataPointer becomes 0.
                if (valueElementCount == 1)
                {
                    var wrapper = new PODKeyFrame1[contentEntity.KeyframeCount];
                    gcHandle = GCHandle.Alloc(wrapper, GCHandleType.Pinned);
                }
                else
                {
                    var wrapper = new PODKeyFrame3[contentEntity.KeyframeCount];
                    gcHandle = GCHandle.Alloc(wrapper, GCHandleType.Pinned);
                }
            }
            if (valueElementCount == 1)
            {
                var wrapper = (PODKeyFrame1[])gcHandle.Target;
                int i = 0;
                foreach (var keyframe in contentEntity.KeyFrameArray)
                {
                    wrapper[i].type[0] = (int)keyframe.ElementKeyframeType[0];
                    wrapper[i].slopeL[0] = keyframe.ElementSlopeL[0];
                    wrapper[i].slopeR[0] = keyframe.ElementSlopeR[0];
                    wrapper[i].value[0] = keyframe.Value[0];
                    // rate carries the keyframe's frame number.
                    wrapper[i].rate = keyframe.Frame;
                    ++i;
                }
                // The address is taken from an array that is already pinned by gcHandle, so it
                // stays valid after the fixed block ends.
                fixed (PODKeyFrame1* ptr = wrapper)
                {
                    data->dataPointer = (long)ptr;
                }
            }
            else if (valueElementCount == 2)
            {
                var wrapper = (PODKeyFrame3[])gcHandle.Target;
                int i = 0;
                foreach (var keyframe in contentEntity.KeyFrameArray)
                {
                    // Two-element values fill slots 0 and 1 of the three-slot layout. Slot 2 is
                    // zeroed so it never keeps data from an earlier assignment.
                    for (int j = 0; j < 2; j++)
                    {
                        wrapper[i].type[j] = (int)keyframe.ElementKeyframeType[j];
                        wrapper[i].slopeL[j] = keyframe.ElementSlopeL[j];
                        wrapper[i].slopeR[j] = keyframe.ElementSlopeR[j];
                        wrapper[i].value[j] = keyframe.Value[j];
                    }
                    wrapper[i].type[2] = 0;
                    wrapper[i].slopeL[2] = 0;
                    wrapper[i].slopeR[2] = 0;
                    wrapper[i].value[2] = 0;

                    wrapper[i].rate = keyframe.Frame;
                    ++i;
                }
                fixed (PODKeyFrame3* ptr = wrapper)
                {
                    data->dataPointer = (long)ptr;
                }
            }
            else
            {
                var wrapper = (PODKeyFrame3[])gcHandle.Target;
                int i = 0;
                foreach (var keyframe in contentEntity.KeyFrameArray)
                {
                    for (int j = 0; j < 3; j++)
                    {
                        wrapper[i].type[j] = (int)keyframe.ElementKeyframeType[j];
                        wrapper[i].slopeL[j] = keyframe.ElementSlopeL[j];
                        wrapper[i].slopeR[j] = keyframe.ElementSlopeR[j];
                        wrapper[i].value[j] = keyframe.Value[j];
                    }
                    wrapper[i].rate = keyframe.Frame;
                    ++i;
                }
                fixed (PODKeyFrame3* ptr = wrapper)
                {
                    data->dataPointer = (long)ptr;
                }
            }
        }
    }
}
