using System;

#pragma warning disable 162, 219, 414

internal partial class Module1
{
    /// <summary>
    /// Treats the 12 bytes at offset as three floats and returns true only when each magnitude is
    /// below 1e-6; (0, 5e-7, -1e-7) counts as zero, (0, 0, 2e-6) does not, and a NaN component
    /// counts as nonzero because every comparison with NaN is false.
    /// </summary>
    private unsafe static bool IsZeroVector(byte* data, int offset)
    {
        float* vector = (float*)(data + offset);
        return (Math.Abs(vector[0]) < (1E-06f)) && (Math.Abs(vector[1]) < (1E-06f)) && (Math.Abs(vector[2]) < (1E-06f));
    }

    /// <summary>
    /// Reads four bytes at offset as an int in the machine's byte order, with no bounds check, so
    /// the caller must own offset+4 bytes.
    /// </summary>
    private unsafe static int ReadInt32(byte* data, int offset)
    {
        return *(int*)(data + offset);
    }

    /// <summary>
    /// Looks only at the first two bytes of the context; either one being nonzero makes the result
    /// true.
    /// </summary>
    private unsafe static bool IsExtendedContext(ml.bm.module.AssignContext* context)
    {
        byte* flags = (byte*)context;
        return ((flags[0] == 0) && (flags[1] == 0)) ? false : true;
    }

    /// <summary>
    /// The int at 1680 selects one of four cases, each testing vector and int fields of param; the
    /// bytes flag only lifts results 2 to 7 by exactly six (2→8, 3→9, …, 7→13), while results 0 and
    /// 1 ignore it.
    /// </summary>
    internal unsafe static ml.bm.module.rotation.Traits.DetailType GetRotationDetailType(
        ml.bm.module.AssignContext* context,
        ml.bm.bmb.EffectEmitter_Model* param)
    {
        byte* data = (byte*)param;
        bool bytes = IsExtendedContext(context);
        switch (ReadInt32(data, 1680))
        {
            case 0:
                if (IsZeroVector(data, 772) && IsZeroVector(data, 784))
                {
                    return ((ml.bm.module.rotation.Traits.DetailType)0);
                }
                else
                {
                    return ((ml.bm.module.rotation.Traits.DetailType)1);
                }
            case 1:
                // Tests run in priority order, so when both the 820/832 pair and the 796/808 pair
                // are nonzero, result 3 or 9 wins; only when both pairs are zero does this case
                // fall back to the same test as case 0.
                if (!(IsZeroVector(data, 820) && IsZeroVector(data, 832)))
                {
                    return ((ml.bm.module.rotation.Traits.DetailType)(bytes ? 9 : 3));
                }
                if (!(IsZeroVector(data, 796) && IsZeroVector(data, 808)))
                {
                    return ((ml.bm.module.rotation.Traits.DetailType)(bytes ? 8 : 2));
                }
                if (IsZeroVector(data, 772) && IsZeroVector(data, 784))
                {
                    return ((ml.bm.module.rotation.Traits.DetailType)0);
                }
                else
                {
                    return ((ml.bm.module.rotation.Traits.DetailType)1);
                }
            case 2:
                // A zero int at 1424 gives 0 at once, even when the vectors are nonzero; this case
                // never yields 1.
                if (ReadInt32(data, 1424) == 0)
                {
                    return ((ml.bm.module.rotation.Traits.DetailType)0);
                }
                if (IsZeroVector(data, 784))
                {
                    return ((ml.bm.module.rotation.Traits.DetailType)(bytes ? 10 : 4));
                }
                else
                {
                    return ((ml.bm.module.rotation.Traits.DetailType)(bytes ? 11 : 5));
                }
            case 3:
                // A zero int at 1440 makes this case behave exactly like case 0; otherwise only
                // the vector at 808 is checked.
                if (ReadInt32(data, 1440) == 0)
                {
                    if (IsZeroVector(data, 772) && IsZeroVector(data, 784))
                    {
                        return ((ml.bm.module.rotation.Traits.DetailType)0);
                    }
                    else
                    {
                        return ((ml.bm.module.rotation.Traits.DetailType)1);
                    }
                }
                else
                {
                    if (IsZeroVector(data, 808))
                    {
                        return ((ml.bm.module.rotation.Traits.DetailType)(bytes ? 12 : 6));
                    }
                    else
                    {
                        return ((ml.bm.module.rotation.Traits.DetailType)(bytes ? 13 : 7));
                    }
                }
            default:
                break;
        }
        // Any selector outside 0 to 3 lands here and gives the enum's zero value, the same result
        // as case 0 with both vectors zero.
        return default(ml.bm.module.rotation.Traits.DetailType);
    }

    /// <summary>
    /// Mirrors GetRotationDetailType with the selector at 1384 and fields shifted to other offsets,
    /// but the base results start at 1: both vectors zero gives 1, otherwise 2, and the flag lifts
    /// results 3 to 8 by six.
    /// </summary>
    internal unsafe static ml.bm.module.translation.Traits.DetailType GetTranslationDetailType(
        ml.bm.module.AssignContext* context,
        ml.bm.bmb.EffectEmitter_Model* param)
    {
        byte* data = (byte*)param;
        bool bytes = IsExtendedContext(context);
        switch (ReadInt32(data, 1384))
        {
            case 0:
                if (IsZeroVector(data, 700) && IsZeroVector(data, 712))
                {
                    return ((ml.bm.module.translation.Traits.DetailType)1);
                }
                else
                {
                    return ((ml.bm.module.translation.Traits.DetailType)2);
                }
            case 1:
                // As in the rotation method, the 748/760 pair is checked before the 724/736 pair,
                // so it takes priority when both are nonzero.
                if (!(IsZeroVector(data, 748) && IsZeroVector(data, 760)))
                {
                    return ((ml.bm.module.translation.Traits.DetailType)(bytes ? 10 : 4));
                }
                if (!(IsZeroVector(data, 724) && IsZeroVector(data, 736)))
                {
                    return ((ml.bm.module.translation.Traits.DetailType)(bytes ? 9 : 3));
                }
                if (IsZeroVector(data, 700) && IsZeroVector(data, 712))
                {
                    return ((ml.bm.module.translation.Traits.DetailType)1);
                }
                else
                {
                    return ((ml.bm.module.translation.Traits.DetailType)2);
                }
            case 2:
                // A zero int at 1392 returns 1 directly, skipping the vector test.
                if (ReadInt32(data, 1392) == 0)
                {
                    return ((ml.bm.module.translation.Traits.DetailType)1);
                }
                if (IsZeroVector(data, 712))
                {
                    return ((ml.bm.module.translation.Traits.DetailType)(bytes ? 11 : 5));
                }
                else
                {
                    return ((ml.bm.module.translation.Traits.DetailType)(bytes ? 12 : 6));
                }
            case 3:
                if (ReadInt32(data, 1408) == 0)
                {
                    if (IsZeroVector(data, 700) && IsZeroVector(data, 712))
                    {
                        return ((ml.bm.module.translation.Traits.DetailType)1);
                    }
                    else
                    {
                        return ((ml.bm.module.translation.Traits.DetailType)2);
                    }
                }
                else
                {
                    if (IsZeroVector(data, 736))
                    {
                        return ((ml.bm.module.translation.Traits.DetailType)(bytes ? 13 : 7));
                    }
                    else
                    {
                        return ((ml.bm.module.translation.Traits.DetailType)(bytes ? 14 : 8));
                    }
                }
            default:
                break;
        }
        // An unknown selector gives the enum's zero value, which no case above returns, because
        // both-vectors-zero maps to 1 here.
        return default(ml.bm.module.translation.Traits.DetailType);
    }

    /// <summary>
    /// Two fields decide the result: a nonzero int at 1788 takes precedence over the selector at
    /// 1812, and the byte at 277 picks between paired results.
    /// </summary>
    internal unsafe static ml.bm.module.uv_trimming.Traits.DetailType GetUvTrimmingDetailType(
        ml.bm.module.AssignContext* context,
        ml.bm.bmb.EffectEmitter_Model* param)
    {
        byte* data = (byte*)param;
        // Any nonzero byte sets the flag; it is read before either branch because both branches
        // use it.
        bool scrollAnimated = *(data + 277) != 0;
        if (ReadInt32(data, 1788) != 0)
        {
            // With the 1788 field set, a zero short at 1826 forces 0 whatever scrollAnimated
            // holds.
            if (*(short*)(data + 1826) == 0)
            {
                return ((ml.bm.module.uv_trimming.Traits.DetailType)0);
            }
            return ((ml.bm.module.uv_trimming.Traits.DetailType)(!scrollAnimated ? 1 : 2));
        }
        // Selector values 1 to 5 map to 3, 5, 4, 6, 7, in that order and not sequentially, and the
        // flag adds five to each, so for example selector 3 gives 4 or 9.
        switch (ReadInt32(data, 1812))
        {
            case 0:
                return ((ml.bm.module.uv_trimming.Traits.DetailType)0);
            case 1:
                return ((ml.bm.module.uv_trimming.Traits.DetailType)(!scrollAnimated ? 3 : 8));
            case 2:
                return ((ml.bm.module.uv_trimming.Traits.DetailType)(!scrollAnimated ? 5 : 10));
            case 3:
                return ((ml.bm.module.uv_trimming.Traits.DetailType)(!scrollAnimated ? 4 : 9));
            case 4:
                return ((ml.bm.module.uv_trimming.Traits.DetailType)(!scrollAnimated ? 6 : 11));
            case 5:
                return ((ml.bm.module.uv_trimming.Traits.DetailType)(!scrollAnimated ? 7 : 12));
            default:
                break;
        }
        // Selectors outside 0 to 5 give the enum's zero value, the same as case 0.
        return default(ml.bm.module.uv_trimming.Traits.DetailType);
    }
}
