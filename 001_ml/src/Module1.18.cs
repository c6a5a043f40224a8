/*
 * Maps the settings of an EffectEmitter_Model, read through a pointer, to detail-type enum values
 * for UV trimming, depth and color flipping, and plain and shader translation. The AssignContext
 * argument is never read. Each method is a decision tree over integer flags and over whether float
 * vector components are within 1e-06 of zero. The two flipping methods share one table, and the
 * two translation methods share one tree over differently named fields.
 */
using System;
using ml.bm.module;
using ml.bm.bmb;
using TrimTraits = ml.bm.module.uv_trimming.Traits;
using FlipTraits = ml.bm.module.uv_flipping.Traits;
using TranslationTraits = ml.bm.module.uv_translation.Traits;

internal partial class Module1
{
    /// <summary>
    /// When useCycleUvTrim is non-zero, only trimTex and animTrim matter, giving NONE, 1 or 2.
    /// Otherwise trimPattern picks a pair of values and animTrim picks one of them. For example,
    /// trimPattern 3 with animTrim 7 returns 9.
    /// </summary>
    internal unsafe static TrimTraits.DetailType TrimmingDetailType(AssignContext* _, EffectEmitter_Model* param)
    {
        // The cycle-trim branch takes precedence, so trimPattern is ignored whenever
        // useCycleUvTrim is non-zero.
        if (param->useCycleUvTrim != 0)
        {
            if (param->trimTex != 0)
            {
                int r;
                // Any non-zero animTrim counts as animated, not only 1.
                if (param->animTrim == 0) { r = 1; } else { r = 2; }
                return (TrimTraits.DetailType)r;
            }
            return TrimTraits.DetailType.NONE;
        }
        // Static patterns 1 to 5 map to 3, 5, 4, 6 and 7. Each animated value is the static value
        // plus 5, giving 8, 10, 9, 11 and 12.
        switch (param->trimPattern)
        {
            case 0:
                return TrimTraits.DetailType.NONE;
            case 1:
                { int t; if (param->animTrim == 0) { t = 3; } else { t = 8; } return (TrimTraits.DetailType)t; }
            case 2:
                { int t; if (param->animTrim == 0) { t = 5; } else { t = 10; } return (TrimTraits.DetailType)t; }
            case 3:
                { int t; if (param->animTrim == 0) { t = 4; } else { t = 9; } return (TrimTraits.DetailType)t; }
            case 4:
                { int t; if (param->animTrim == 0) { t = 6; } else { t = 11; } return (TrimTraits.DetailType)t; }
            case 5:
                { int t; if (param->animTrim == 0) { t = 7; } else { t = 12; } return (TrimTraits.DetailType)t; }
        }
        // A trimPattern outside 0..5, including a negative one, yields NONE.
        return TrimTraits.DetailType.NONE;
    }

    /// <summary>
    /// depthFlipX selects a row (0, 1 or any other value) and depthFlipLRType selects a column (0,
    /// 1 or any other value). Only the pair (0, 0) returns NONE. For example, depthFlipX 2 with
    /// depthFlipLRType 1 returns 8.
    /// </summary>
    internal unsafe static FlipTraits.DetailType DepthFlippingDetailType(AssignContext* _, EffectEmitter_Model* param)
    {
        switch (param->depthFlipX)
        {
            case 0:
                switch (param->depthFlipLRType)
                {
                    case 0: return FlipTraits.DetailType.NONE;
                    case 1: return (FlipTraits.DetailType)2;
                    default: return (FlipTraits.DetailType)5;
                }
            case 1:
                switch (param->depthFlipLRType)
                {
                    case 0: return (FlipTraits.DetailType)1;
                    case 1: return (FlipTraits.DetailType)3;
                    default: return (FlipTraits.DetailType)7;
                }
        }
        // Reached for any depthFlipX other than 0 or 1, including negative values.
        switch (param->depthFlipLRType)
        {
            case 0: return (FlipTraits.DetailType)4;
            case 1: return (FlipTraits.DetailType)8;
            default: return (FlipTraits.DetailType)6;
        }
    }

    /// <summary>
    /// Same nine-entry table as DepthFlippingDetailType, read from colorFlipX and colorFlipLRType
    /// instead.
    /// </summary>
    internal unsafe static FlipTraits.DetailType ColorFlippingDetailType(AssignContext* _, EffectEmitter_Model* param)
    {
        switch (param->colorFlipX)
        {
            case 0:
                switch (param->colorFlipLRType)
                {
                    case 0: return FlipTraits.DetailType.NONE;
                    case 1: return (FlipTraits.DetailType)2;
                    default: return (FlipTraits.DetailType)5;
                }
            case 1:
                switch (param->colorFlipLRType)
                {
                    case 0: return (FlipTraits.DetailType)1;
                    case 1: return (FlipTraits.DetailType)3;
                    default: return (FlipTraits.DetailType)7;
                }
        }
        switch (param->colorFlipLRType)
        {
            case 0: return (FlipTraits.DetailType)4;
            case 1: return (FlipTraits.DetailType)8;
            default: return (FlipTraits.DetailType)6;
        }
    }

    /// <summary>
    /// animType selects the branch. A component counts as zero only if its absolute value is below
    /// 1e-06, so a NaN component counts as non-zero because comparisons with NaN are false.
    /// </summary>
    internal unsafe static TranslationTraits.DetailType TranslationDetailType(AssignContext* _, EffectEmitter_Model* param)
    {
        switch (param->animType)
        {
            case 0:
                { if (Math.Abs(param->offsetEnd.x) < 1e-06f && Math.Abs(param->offsetEnd.y) < 1e-06f && Math.Abs(param->offsetEnd.z) < 1e-06f && Math.Abs(param->offsetCurrent.x) < 1e-06f && Math.Abs(param->offsetCurrent.y) < 1e-06f && Math.Abs(param->offsetCurrent.z) < 1e-06f) { return TranslationTraits.DetailType.NONE; } return (TranslationTraits.DetailType)1; }
            case 1:
                // Checks run from outermost to innermost. Any non-zero offsetType or limitVelocity
                // component gives 3 before the other fields are examined. Next, any non-zero
                // wrapType or dispSpeed gives 2. Last, offsetEnd or offsetCurrent gives 1. For
                // example, with offsetType and limitVelocity zero and dispSpeed.y at 0.5, the
                // result is 2.
                if (Math.Abs(param->offsetType.x) < 1e-06f && Math.Abs(param->offsetType.y) < 1e-06f && Math.Abs(param->offsetType.z) < 1e-06f && Math.Abs(param->limitVelocity.x) < 1e-06f && Math.Abs(param->limitVelocity.y) < 1e-06f && Math.Abs(param->limitVelocity.z) < 1e-06f)
                {
                    if (Math.Abs(param->wrapType.x) < 1e-06f && Math.Abs(param->wrapType.y) < 1e-06f && Math.Abs(param->wrapType.z) < 1e-06f && Math.Abs(param->dispSpeed.x) < 1e-06f && Math.Abs(param->dispSpeed.y) < 1e-06f && Math.Abs(param->dispSpeed.z) < 1e-06f)
                    {
                        if (Math.Abs(param->offsetEnd.x) < 1e-06f && Math.Abs(param->offsetEnd.y) < 1e-06f && Math.Abs(param->offsetEnd.z) < 1e-06f && Math.Abs(param->offsetCurrent.x) < 1e-06f && Math.Abs(param->offsetCurrent.y) < 1e-06f && Math.Abs(param->offsetCurrent.z) < 1e-06f)
                        {
                            return TranslationTraits.DetailType.NONE;
                        }
                        return (TranslationTraits.DetailType)1;
                    }
                    return (TranslationTraits.DetailType)2;
                }
                return (TranslationTraits.DetailType)3;
            case 2:
                {
                    // With looping at zero, the result is NONE regardless of the offsets. With
                    // looping on, a zero offsetCurrent gives 4 and any non-zero component gives 5.
                    if (param->looping == 0) { return TranslationTraits.DetailType.NONE; }
                    int r; if (Math.Abs(param->offsetCurrent.x) < 1e-06f && Math.Abs(param->offsetCurrent.y) < 1e-06f && Math.Abs(param->offsetCurrent.z) < 1e-06f) { r = 4; } else { r = 5; } return (TranslationTraits.DetailType)r;
                }
            case 3:
                // The braced block runs only when scroll is non-zero. It returns 6 when dispSpeed
                // is zero and 7 otherwise.
                if (param->scroll == 0) return TranslationTraits.DetailType.NONE; { int r; if (Math.Abs(param->dispSpeed.x) < 1e-06f && Math.Abs(param->dispSpeed.y) < 1e-06f && Math.Abs(param->dispSpeed.z) < 1e-06f) { r = 6; } else { r = 7; } return (TranslationTraits.DetailType)r; }
        }
        // An unrecognised animType, such as 4 or -1, gives NONE.
        return TranslationTraits.DetailType.NONE;
    }

    /// <summary>
    /// Same tree as TranslationDetailType, read from sh-prefixed fields, with shUVSpeed in place of
    /// dispSpeed. It uses the same 1e-06 threshold and returns the same values, so a given field
    /// pattern maps to the same number in both methods.
    /// </summary>
    internal unsafe static TranslationTraits.DetailType ShaderTranslationDetailType(AssignContext* _, EffectEmitter_Model* param)
    {
        switch (param->shAnimType)
        {
            case 0:
                { if (Math.Abs(param->shOffsetEnd.x) < 1e-06f && Math.Abs(param->shOffsetEnd.y) < 1e-06f && Math.Abs(param->shOffsetEnd.z) < 1e-06f && Math.Abs(param->shOffsetCurrent.x) < 1e-06f && Math.Abs(param->shOffsetCurrent.y) < 1e-06f && Math.Abs(param->shOffsetCurrent.z) < 1e-06f) { return TranslationTraits.DetailType.NONE; } return (TranslationTraits.DetailType)1; }
            case 1:
                // As in the plain version, a non-zero shOffsetType or shLimitVelocity gives 3
                // before shWrapType, shUVSpeed or the offsets are checked.
                if (Math.Abs(param->shOffsetType.x) < 1e-06f && Math.Abs(param->shOffsetType.y) < 1e-06f && Math.Abs(param->shOffsetType.z) < 1e-06f && Math.Abs(param->shLimitVelocity.x) < 1e-06f && Math.Abs(param->shLimitVelocity.y) < 1e-06f && Math.Abs(param->shLimitVelocity.z) < 1e-06f)
                {
                    if (Math.Abs(param->shWrapType.x) < 1e-06f && Math.Abs(param->shWrapType.y) < 1e-06f && Math.Abs(param->shWrapType.z) < 1e-06f && Math.Abs(param->shUVSpeed.x) < 1e-06f && Math.Abs(param->shUVSpeed.y) < 1e-06f && Math.Abs(param->shUVSpeed.z) < 1e-06f)
                    {
                        if (Math.Abs(param->shOffsetEnd.x) < 1e-06f && Math.Abs(param->shOffsetEnd.y) < 1e-06f && Math.Abs(param->shOffsetEnd.z) < 1e-06f && Math.Abs(param->shOffsetCurrent.x) < 1e-06f && Math.Abs(param->shOffsetCurrent.y) < 1e-06f && Math.Abs(param->shOffsetCurrent.z) < 1e-06f)
                        {
                            return TranslationTraits.DetailType.NONE;
                        }
                        return (TranslationTraits.DetailType)1;
                    }
                    return (TranslationTraits.DetailType)2;
                }
                return (TranslationTraits.DetailType)3;
            case 2:
                {
                    // With shLooping at zero, the result is NONE even when shOffsetCurrent is
                    // non-zero.
                    if (param->shLooping == 0) { return TranslationTraits.DetailType.NONE; }
                    int r; if (Math.Abs(param->shOffsetCurrent.x) < 1e-06f && Math.Abs(param->shOffsetCurrent.y) < 1e-06f && Math.Abs(param->shOffsetCurrent.z) < 1e-06f) { r = 4; } else { r = 5; } return (TranslationTraits.DetailType)r;
                }
            case 3:
                if (param->shScroll == 0) return TranslationTraits.DetailType.NONE; { int r; if (Math.Abs(param->shUVSpeed.x) < 1e-06f && Math.Abs(param->shUVSpeed.y) < 1e-06f && Math.Abs(param->shUVSpeed.z) < 1e-06f) { r = 6; } else { r = 7; } return (TranslationTraits.DetailType)r; }
        }
        // An shAnimType outside 0..3 yields NONE.
        return TranslationTraits.DetailType.NONE;
    }
}
