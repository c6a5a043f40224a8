/*
 * Each of the dg methods reads an emitter record as raw bytes at fixed offsets and sorts it into
 * one detail-type code: translation in dgc, UV trimming in dgd and dge, UV flipping in dgf and
 * dgg, and UV translation in dgh. Most of them switch on a stored mode integer and then test
 * three-float vectors against a near-zero tolerance or check integer and flag fields. The shared
 * helpers take a base pointer and byte offsets, so one piece of logic serves two channels. No
 * state is kept, and the caller must pass a record that is large enough for every offset read.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// The check is a strict less-than on the absolute value, so a component equal to 1E-06 counts
    /// as nonzero.
    /// </summary>
    private const float ZeroTolerance = 1E-06f;

    /// <summary>
    /// Reads three consecutive floats (12 bytes) at the byte offset. Because Math.Abs of NaN is
    /// NaN, a NaN component fails the comparison, and the vector then counts as nonzero.
    /// </summary>
    private static unsafe bool IsNearZeroVector3(byte* basePointer, int offset)
    {
        float* vector = (float*)(basePointer + offset);
        return Math.Abs(vector[0]) < ZeroTolerance
            && Math.Abs(vector[1]) < ZeroTolerance
            && Math.Abs(vector[2]) < ZeroTolerance;
    }

    /// <summary>
    /// The &amp;&amp; short-circuits, so the second vector is read only when the first is near
    /// zero. Offsets 12 apart, such as 732 and 744, cover six contiguous floats.
    /// </summary>
    private static unsafe bool AreNearZeroVectorPair(byte* basePointer, int firstOffset, int secondOffset)
    {
        return IsNearZeroVector3(basePointer, firstOffset) && IsNearZeroVector3(basePointer, secondOffset);
    }

    internal unsafe static ml.bm.module.translation.Traits.DetailType dgc(ml.bm.module.AssignContext* context, ml.bm.bmb.EffectEmitter_Stripe* param)
    {
        // Either of the context's first two bytes being nonzero selects the alternate code in
        // modes 1 to 3, which is always the plain code plus 6.
        bool useAlternate = *(byte*)context != 0 || *((byte*)context + 1) != 0;
        byte* data = (byte*)param;

        // The mode integer sits at byte 1344, and any value outside 0 to 3 yields 0.
        switch (*(int*)(data + 1344))
        {
            case 0:
            {
                return AreNearZeroVectorPair(data, 732, 744)
                    ? (ml.bm.module.translation.Traits.DetailType)1
                    : (ml.bm.module.translation.Traits.DetailType)2;
            }
            case 1:
            {
                // Priority goes from the highest offsets down. A nonzero pair at 780/792 wins,
                // then 756/768, and only then 732/744. For example, if 780 to 800 are all zero and
                // 756 holds 0.5, the result is 3, or 9 when alternate is set.
                if (!AreNearZeroVectorPair(data, 780, 792))
                {
                    return (ml.bm.module.translation.Traits.DetailType)(useAlternate ? 10 : 4);
                }
                if (!AreNearZeroVectorPair(data, 756, 768))
                {
                    return (ml.bm.module.translation.Traits.DetailType)(useAlternate ? 9 : 3);
                }
                return AreNearZeroVectorPair(data, 732, 744)
                    ? (ml.bm.module.translation.Traits.DetailType)1
                    : (ml.bm.module.translation.Traits.DetailType)2;
            }
            case 2:
            {
                // A zero at 1352 returns 1 whatever the vectors or context flags hold.
                if (*(int*)(data + 1352) == 0)
                {
                    return (ml.bm.module.translation.Traits.DetailType)1;
                }
                // Only the vector at 744 is tested here. The one at 732 is ignored.
                if (IsNearZeroVector3(data, 744))
                {
                    return (ml.bm.module.translation.Traits.DetailType)(useAlternate ? 11 : 5);
                }
                return (ml.bm.module.translation.Traits.DetailType)(useAlternate ? 12 : 6);
            }
            case 3:
            {
                // A zero at 1368 falls back to the same vector test as mode 0.
                if (*(int*)(data + 1368) == 0)
                {
                    return AreNearZeroVectorPair(data, 732, 744)
                        ? (ml.bm.module.translation.Traits.DetailType)1
                        : (ml.bm.module.translation.Traits.DetailType)2;
                }
                if (IsNearZeroVector3(data, 768))
                {
                    return (ml.bm.module.translation.Traits.DetailType)(useAlternate ? 13 : 7);
                }
                return (ml.bm.module.translation.Traits.DetailType)(useAlternate ? 14 : 8);
            }
            default:
            {
                return (ml.bm.module.translation.Traits.DetailType)0;
            }
        }
    }

    /// <summary>
    /// A nonzero enabled field overrides the mode. In that case a zero 16-bit count gives 0, and
    /// otherwise the result is 1 or 2 by flag. With the mode, values 1 to 5 map to 3, 5, 4, 6 and
    /// 7, and the flag adds 5. For example, mode 3 with the flag set gives 9.
    /// </summary>
    private static unsafe ml.bm.module.uv_trimming.Traits.DetailType GetUvTrimmingDetailType(byte* data, int enabledOffset, int countOffset, int modeOffset, int flagOffset)
    {
        // The flag is a single byte, tested for nonzero.
        bool flagSet = *(data + flagOffset) != 0;

        if (*(int*)(data + enabledOffset) != 0)
        {
            if (*(short*)(data + countOffset) == 0)
            {
                return (ml.bm.module.uv_trimming.Traits.DetailType)0;
            }
            return (ml.bm.module.uv_trimming.Traits.DetailType)(flagSet ? 2 : 1);
        }

        switch (*(int*)(data + modeOffset))
        {
            case 0:
            {
                return (ml.bm.module.uv_trimming.Traits.DetailType)0;
            }
            case 1:
            {
                return (ml.bm.module.uv_trimming.Traits.DetailType)(flagSet ? 8 : 3);
            }
            case 2:
            {
                return (ml.bm.module.uv_trimming.Traits.DetailType)(flagSet ? 10 : 5);
            }
            case 3:
            {
                return (ml.bm.module.uv_trimming.Traits.DetailType)(flagSet ? 9 : 4);
            }
            case 4:
            {
                return (ml.bm.module.uv_trimming.Traits.DetailType)(flagSet ? 11 : 6);
            }
            case 5:
            {
                return (ml.bm.module.uv_trimming.Traits.DetailType)(flagSet ? 12 : 7);
            }
            default:
            {
                return (ml.bm.module.uv_trimming.Traits.DetailType)0;
            }
        }
    }

    internal unsafe static ml.bm.module.uv_trimming.Traits.DetailType dgd(ml.bm.module.AssignContext* context, ml.bm.bmb.EffectEmitter_Stripe* param)
    {
        // The context is not read. dge runs the same logic over a second set of offsets.
        return GetUvTrimmingDetailType((byte*)param, 1732, 1770, 1756, 261);
    }

    internal unsafe static ml.bm.module.uv_trimming.Traits.DetailType dge(ml.bm.module.AssignContext* context, ml.bm.bmb.EffectEmitter_Stripe* param)
    {
        return GetUvTrimmingDetailType((byte*)param, 1736, 1786, 1760, 262);
    }

    /// <summary>
    /// Both modes collapse to 0, 1 or other, giving a 3-by-3 table. Reading u,v to code, it is
    /// 0,0→0; 0,1→2; 0,other→5; 1,0→1; 1,1→3; 1,other→7; other,0→4; other,1→8; other,other→6.
    /// Negative values count as other.
    /// </summary>
    private static unsafe ml.bm.module.uv_flipping.Traits.DetailType GetUvFlippingDetailType(byte* data, int uModeOffset, int vModeOffset)
    {
        int uMode = *(int*)(data + uModeOffset);
        int vMode = *(int*)(data + vModeOffset);

        switch (uMode)
        {
            case 0:
            {
                if (vMode == 0)
                {
                    return (ml.bm.module.uv_flipping.Traits.DetailType)0;
                }
                return (ml.bm.module.uv_flipping.Traits.DetailType)(vMode == 1 ? 2 : 5);
            }
            case 1:
            {
                if (vMode == 0)
                {
                    return (ml.bm.module.uv_flipping.Traits.DetailType)1;
                }
                return (ml.bm.module.uv_flipping.Traits.DetailType)(vMode == 1 ? 3 : 7);
            }
            default:
            {
                if (vMode == 0)
                {
                    return (ml.bm.module.uv_flipping.Traits.DetailType)4;
                }
                return (ml.bm.module.uv_flipping.Traits.DetailType)(vMode == 1 ? 8 : 6);
            }
        }
    }

    internal unsafe static ml.bm.module.uv_flipping.Traits.DetailType dgf(ml.bm.module.AssignContext* context, ml.bm.bmb.EffectEmitter_Stripe* param)
    {
        // dgg applies the same table to the mode pair at 1748/1752.
        return GetUvFlippingDetailType((byte*)param, 1740, 1744);
    }

    internal unsafe static ml.bm.module.uv_flipping.Traits.DetailType dgg(ml.bm.module.AssignContext* context, ml.bm.bmb.EffectEmitter_Stripe* param)
    {
        return GetUvFlippingDetailType((byte*)param, 1748, 1752);
    }

    /// <summary>
    /// This follows the shape of dgc, with the mode at 1808 and vector pairs starting at 900, but
    /// it has no context flags. Its codes run from 0 to 7, and 0 stands for all-zero, unknown mode,
    /// or a disabled field.
    /// </summary>
    internal unsafe static ml.bm.module.uv_translation.Traits.DetailType dgh(ml.bm.module.AssignContext* context, ml.bm.bmb.EffectEmitter_Stripe* param)
    {
        byte* data = (byte*)param;

        switch (*(int*)(data + 1808))
        {
            case 0:
            {
                return AreNearZeroVectorPair(data, 900, 912)
                    ? (ml.bm.module.uv_translation.Traits.DetailType)0
                    : (ml.bm.module.uv_translation.Traits.DetailType)1;
            }
            case 1:
            {
                // Priority is the same as in dgc's mode 1: 948/960 is checked first, then 924/936,
                // then 900/912.
                if (!AreNearZeroVectorPair(data, 948, 960))
                {
                    return (ml.bm.module.uv_translation.Traits.DetailType)3;
                }
                if (!AreNearZeroVectorPair(data, 924, 936))
                {
                    return (ml.bm.module.uv_translation.Traits.DetailType)2;
                }
                return AreNearZeroVectorPair(data, 900, 912)
                    ? (ml.bm.module.uv_translation.Traits.DetailType)0
                    : (ml.bm.module.uv_translation.Traits.DetailType)1;
            }
            case 2:
            {
                // A zero at 1416 yields 0. Otherwise only the vector at 912 decides between 4 and
                // 5.
                if (*(int*)(data + 1416) == 0)
                {
                    return (ml.bm.module.uv_translation.Traits.DetailType)0;
                }
                return IsNearZeroVector3(data, 912)
                    ? (ml.bm.module.uv_translation.Traits.DetailType)4
                    : (ml.bm.module.uv_translation.Traits.DetailType)5;
            }
            case 3:
            {
                // A zero at 1432 yields 0. Otherwise the vector at 936 decides between 6 and 7.
                if (*(int*)(data + 1432) == 0)
                {
                    return (ml.bm.module.uv_translation.Traits.DetailType)0;
                }
                return IsNearZeroVector3(data, 936)
                    ? (ml.bm.module.uv_translation.Traits.DetailType)6
                    : (ml.bm.module.uv_translation.Traits.DetailType)7;
            }
            default:
            {
                return (ml.bm.module.uv_translation.Traits.DetailType)0;
            }
        }
    }
}
