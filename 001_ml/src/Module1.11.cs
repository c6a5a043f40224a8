/*
 * Picks a detail value for each of several modules by reading int and float fields at fixed byte
 * offsets from the parameter pointer and branching on them. Each method only reads memory and
 * returns an integer cast to the module's detail enum, so the same bytes always give the same
 * result. A float counts as equal to a target when it is within 1e-06 of it, so near-zero or
 * near-one inputs pick the same case as exact ones. dfu and dfv also read the first two context
 * bytes, and a nonzero byte in either raises the chosen value by six within the same branch.
 */
using System;
using ml.bm.module;
using ml.bm.bmb;
using TextureAlphaScaleDetail = ml.bm.module.texture_alpha_scale.Traits.DetailType;
using AlphaDetail = ml.bm.module.alpha.Traits.DetailType;
using Color1Detail = ml.bm.module.color1.Traits.DetailType;
using ParentCoordDetail = ml.bm.module.parent_coord.Traits.DetailType;
using GenerateShapeDetail = ml.bm.module.generate_shape.Traits.DetailType;
using ScalingXDetail = ml.bm.module.scaling_x.Traits.DetailType;
using TranslationDetail = ml.bm.module.translation.Traits.DetailType;

partial class Module1
    {
    /// <summary>
    /// Returns 0, 2 or 3 when the int at 1816 is nonzero, otherwise 0 or 1. Example: with 1816 = 0,
    /// the float at 472 = 1.0000005 and the float at 476 = 0 both pass the tolerance, giving 0,
    /// while 472 = 0.5 gives 1.
    /// </summary>
    internal static unsafe TextureAlphaScaleDetail dfp(AssignContext* context, EffectEmitter_Particle* param)
        {
        byte* p = (byte*)param;
        if (*(int*)(p + 1816) != 0)
            {
            // In this branch a zero int at 576 is tested first, so 0 is returned whatever the
            // float at 476 holds.
            if (*(int*)(p + 576) == 0)
                {
                return (TextureAlphaScaleDetail)0;
                }
            return Math.Abs(*(float*)(p + 476)) < 1e-06f
                ? (TextureAlphaScaleDetail)2
                : (TextureAlphaScaleDetail)3;
            }
        // Both tests must hold, 472 near one and 476 near zero; failing either gives 1.
        if (Math.Abs(*(float*)(p + 472) - 1f) < 1e-06f &&
            Math.Abs(*(float*)(p + 476)) < 1e-06f)
            {
            return (TextureAlphaScaleDetail)0;
            }
        return (TextureAlphaScaleDetail)1;
        }

    /// <summary>
    /// Follows dfp's pattern with other offsets, plus an int at 312 that splits the nonzero-1684
    /// branch into two pairs: 3/4 when it is zero and 5/6 otherwise, with the float at 448 near
    /// zero taking the lower value of each pair.
    /// </summary>
    internal static unsafe AlphaDetail dfq(AssignContext* context, EffectEmitter_Particle* param)
        {
        byte* p = (byte*)param;
        if (*(int*)(p + 1684) != 0)
            {
            // A zero int at 544 returns 1 before either later test, where dfp's matching check
            // returns 0.
            if (*(int*)(p + 544) == 0)
                {
                return (AlphaDetail)1;
                }
            if (*(int*)(p + 312) == 0)
                {
                return Math.Abs(*(float*)(p + 448)) < 1e-06f
                    ? (AlphaDetail)3
                    : (AlphaDetail)4;
                }
            return Math.Abs(*(float*)(p + 448)) < 1e-06f
                ? (AlphaDetail)5
                : (AlphaDetail)6;
            }
        // On fall-through, 444 near one and 448 near zero gives 0, else 2; values 1 and 3 to 6
        // come only from the branch above.
        if (Math.Abs(*(float*)(p + 444) - 1f) < 1e-06f &&
            Math.Abs(*(float*)(p + 448)) < 1e-06f)
            {
            return (AlphaDetail)0;
            }
        return (AlphaDetail)2;
        }

    /// <summary>
    /// Maps two inputs to four values: the int at 1624 picks the pair (3/4 if nonzero, 1/2 if
    /// zero), and a nonzero byte at 224 picks the higher value of the pair, so 0 is never returned.
    /// </summary>
    internal static unsafe Color1Detail dfr(AssignContext* context, EffectEmitter_Particle* param)
        {
        byte* p = (byte*)param;
        // A single byte is read here, unlike the four-byte ints read elsewhere.
        bool flag = *(p + 224) != 0;
        if (*(int*)(p + 1624) != 0)
            {
            return flag ? (Color1Detail)4 : (Color1Detail)3;
            }
        return flag ? (Color1Detail)2 : (Color1Detail)1;
        }

    /// <summary>
    /// Combines three reads into one of eighteen values, 0 to 17: the ints at 308 and 312 each fall
    /// into three cases (0, 1, anything else), and an int at 304 equal to 1 adds nine. Example: 308
    /// = 1, 312 = 1 and 304 = 1 gives 0 + 9 = 9; the same with 304 = 2 gives 0.
    /// </summary>
    internal static unsafe ParentCoordDetail dfs(AssignContext* context, EffectEmitter_SimpleParticle* param)
        {
        byte* p = (byte*)param;
        // Only the exact value 1 counts; 0, 2 or any other value keeps the result in the lower
        // half, 0 to 8.
        bool local = *(int*)(p + 304) == 1;
        switch (*(int*)(p + 308))
            {
            case 0:
                switch (*(int*)(p + 312))
                    {
                    case 0:
                        return (ParentCoordDetail)(local ? 17 : 8);
                    case 1:
                        return (ParentCoordDetail)(local ? 11 : 2);
                    default:
                        return (ParentCoordDetail)(local ? 14 : 5);
                    }
            case 1:
                switch (*(int*)(p + 312))
                    {
                    case 0:
                        return (ParentCoordDetail)(local ? 15 : 6);
                    case 1:
                        return (ParentCoordDetail)(local ? 9 : 0);
                    default:
                        return (ParentCoordDetail)(local ? 12 : 3);
                    }
            // Any value other than 0 and 1, negatives included, lands here.
            default:
                switch (*(int*)(p + 312))
                    {
                    case 0:
                        return (ParentCoordDetail)(local ? 16 : 7);
                    case 1:
                        return (ParentCoordDetail)(local ? 10 : 1);
                    default:
                        return (ParentCoordDetail)(local ? 13 : 4);
                    }
            }
        }

    /// <summary>
    /// Switches on the int at 392: 0 and unknown values give 0, 1 gives 5, 2 and 3 compare floats
    /// against 0, 360 and 180, and 4 defers to a second int.
    /// </summary>
    internal static unsafe GenerateShapeDetail dft(AssignContext* context, EffectEmitter_SimpleParticle* param)
        {
        byte* p = (byte*)param;
        switch (*(int*)(p + 392))
            {
            case 0:
                return (GenerateShapeDetail)0;
            case 1:
                return (GenerateShapeDetail)5;
            case 2:
                // All four must hold: 236 near 0, 240 near 360, 244 near 0 and 248 near 180,
                // giving 1, else 2. Example: 240 = 359.9 fails, since its difference of 0.1
                // exceeds 1e-06.
                if (Math.Abs(*(float*)(p + 236)) < 1e-06f &&
                    Math.Abs(360f - *(float*)(p + 240)) < 1e-06f &&
                    Math.Abs(*(float*)(p + 244)) < 1e-06f &&
                    Math.Abs(180f - *(float*)(p + 248)) < 1e-06f)
                    {
                    return (GenerateShapeDetail)1;
                    }
                return (GenerateShapeDetail)2;
            case 3:
                // Only the first two of case 2's checks apply here, so the floats at 244 and 248
                // don't affect 3 versus 4.
                if (Math.Abs(*(float*)(p + 236)) < 1e-06f &&
                    Math.Abs(360f - *(float*)(p + 240)) < 1e-06f)
                    {
                    return (GenerateShapeDetail)3;
                    }
                return (GenerateShapeDetail)4;
            case 4:
                {
                // The int at 396 gives 7 for 1, 8 for 2 and 6 for anything else, 0 included.
                int kind = *(int*)(p + 396);
                if (kind == 1)
                    {
                    return (GenerateShapeDetail)7;
                    }
                return kind == 2 ? (GenerateShapeDetail)8 : (GenerateShapeDetail)6;
                }
            default:
                return (GenerateShapeDetail)0;
            }
        }

    /// <summary>
    /// Switches on the int at 544: case 0 gives only 1 or 2, cases 1 to 3 can give the flag-raised
    /// values, and unknown values give 0.
    /// </summary>
    internal static unsafe ScalingXDetail dfu(AssignContext* context, EffectEmitter_SimpleParticle* param)
        {
        byte* c = (byte*)context;
        // The flag changes only results 3 to 8, raising each to 9 to 14; results 0, 1 and 2 ignore
        // it.
        bool flag = *c != 0 || *(c + 1) != 0;
        byte* p = (byte*)param;
        switch (*(int*)(p + 544))
            {
            case 0:
                if (Math.Abs(*(float*)(p + 252) - 1f) < 1e-06f &&
                    Math.Abs(*(float*)(p + 256)) < 1e-06f)
                    {
                    return (ScalingXDetail)1;
                    }
                return (ScalingXDetail)2;
            case 1:
                // Tested in order of priority: a nonzero float in the pair at 268/272 returns
                // first, then one in the pair at 260/264, and only when both pairs are near zero
                // does case 0's test on 252/256 decide. Example: 268 = 0, 272 = 0.5 with the flag
                // set returns 10.
                if (!(Math.Abs(*(float*)(p + 268)) < 1e-06f &&
                      Math.Abs(*(float*)(p + 272)) < 1e-06f))
                    {
                    return (ScalingXDetail)(flag ? 10 : 4);
                    }
                if (!(Math.Abs(*(float*)(p + 260)) < 1e-06f &&
                      Math.Abs(*(float*)(p + 264)) < 1e-06f))
                    {
                    return (ScalingXDetail)(flag ? 9 : 3);
                    }
                if (Math.Abs(*(float*)(p + 252) - 1f) < 1e-06f &&
                    Math.Abs(*(float*)(p + 256)) < 1e-06f)
                    {
                    return (ScalingXDetail)1;
                    }
                return (ScalingXDetail)2;
            case 2:
                // A zero int at 344 gives 0, not the 1/2 fallback that case 3's matching check
                // uses.
                if (*(int*)(p + 344) == 0)
                    {
                    return (ScalingXDetail)0;
                    }
                // Only the float at 264 decides between 5 and 6 here.
                if (Math.Abs(*(float*)(p + 264)) < 1e-06f)
                    {
                    return (ScalingXDetail)(flag ? 11 : 5);
                    }
                return (ScalingXDetail)(flag ? 12 : 6);
            case 3:
                // A zero int at 360 reuses case 0's test, so it yields 1 or 2 and ignores the
                // flag.
                if (*(int*)(p + 360) == 0)
                    {
                    if (Math.Abs(*(float*)(p + 252) - 1f) < 1e-06f &&
                        Math.Abs(*(float*)(p + 256)) < 1e-06f)
                        {
                        return (ScalingXDetail)1;
                        }
                    return (ScalingXDetail)2;
                    }
                if (Math.Abs(*(float*)(p + 264)) < 1e-06f)
                    {
                    return (ScalingXDetail)(flag ? 13 : 7);
                    }
                return (ScalingXDetail)(flag ? 14 : 8);
            default:
                return (ScalingXDetail)0;
            }
        }

    /// <summary>
    /// Same shape as dfu, with groups of six floats in place of pairs (436–456, 460–480, 484–504)
    /// and control ints at 508, 512 and 528.
    /// </summary>
    internal static unsafe TranslationDetail dfv(AssignContext* context, EffectEmitter_SimpleParticle* param)
        {
        byte* c = (byte*)context;
        bool flag = *c != 0 || *(c + 1) != 0;
        byte* p = (byte*)param;
        switch (*(int*)(p + 508))
            {
            case 0:
                if (Math.Abs(*(float*)(p + 436)) < 1e-06f &&
                    Math.Abs(*(float*)(p + 440)) < 1e-06f &&
                    Math.Abs(*(float*)(p + 444)) < 1e-06f &&
                    Math.Abs(*(float*)(p + 448)) < 1e-06f &&
                    Math.Abs(*(float*)(p + 452)) < 1e-06f &&
                    Math.Abs(*(float*)(p + 456)) < 1e-06f)
                    {
                    return (TranslationDetail)1;
                    }
                return (TranslationDetail)2;
            case 1:
                // Priority as in dfu: any nonzero float in 484–504 wins, then any in 460–480, and
                // only then does the 436–456 group choose 1 or 2.
                if (!(Math.Abs(*(float*)(p + 484)) < 1e-06f &&
                      Math.Abs(*(float*)(p + 488)) < 1e-06f &&
                      Math.Abs(*(float*)(p + 492)) < 1e-06f &&
                      Math.Abs(*(float*)(p + 496)) < 1e-06f &&
                      Math.Abs(*(float*)(p + 500)) < 1e-06f &&
                      Math.Abs(*(float*)(p + 504)) < 1e-06f))
                    {
                    return (TranslationDetail)(flag ? 10 : 4);
                    }
                if (!(Math.Abs(*(float*)(p + 460)) < 1e-06f &&
                      Math.Abs(*(float*)(p + 464)) < 1e-06f &&
                      Math.Abs(*(float*)(p + 468)) < 1e-06f &&
                      Math.Abs(*(float*)(p + 472)) < 1e-06f &&
                      Math.Abs(*(float*)(p + 476)) < 1e-06f &&
                      Math.Abs(*(float*)(p + 480)) < 1e-06f))
                    {
                    return (TranslationDetail)(flag ? 9 : 3);
                    }
                if (Math.Abs(*(float*)(p + 436)) < 1e-06f &&
                    Math.Abs(*(float*)(p + 440)) < 1e-06f &&
                    Math.Abs(*(float*)(p + 444)) < 1e-06f &&
                    Math.Abs(*(float*)(p + 448)) < 1e-06f &&
                    Math.Abs(*(float*)(p + 452)) < 1e-06f &&
                    Math.Abs(*(float*)(p + 456)) < 1e-06f)
                    {
                    return (TranslationDetail)1;
                    }
                return (TranslationDetail)2;
            case 2:
                // Unlike dfu's case 2, a zero control int here returns 1 rather than 0.
                if (*(int*)(p + 512) == 0)
                    {
                    return (TranslationDetail)1;
                    }
                // Only the last three floats of the first group, 448–456, are checked; 436–444
                // don't matter in this case.
                if (Math.Abs(*(float*)(p + 448)) < 1e-06f &&
                    Math.Abs(*(float*)(p + 452)) < 1e-06f &&
                    Math.Abs(*(float*)(p + 456)) < 1e-06f)
                    {
                    return (TranslationDetail)(flag ? 11 : 5);
                    }
                return (TranslationDetail)(flag ? 12 : 6);
            case 3:
                // A zero int at 528 falls back to the full six-float test on 436–456.
                if (*(int*)(p + 528) == 0)
                    {
                    if (Math.Abs(*(float*)(p + 436)) < 1e-06f &&
                        Math.Abs(*(float*)(p + 440)) < 1e-06f &&
                        Math.Abs(*(float*)(p + 444)) < 1e-06f &&
                        Math.Abs(*(float*)(p + 448)) < 1e-06f &&
                        Math.Abs(*(float*)(p + 452)) < 1e-06f &&
                        Math.Abs(*(float*)(p + 456)) < 1e-06f)
                        {
                        return (TranslationDetail)1;
                        }
                    return (TranslationDetail)2;
                    }
                // Checks the last three floats of the second group, 472–480.
                if (Math.Abs(*(float*)(p + 472)) < 1e-06f &&
                    Math.Abs(*(float*)(p + 476)) < 1e-06f &&
                    Math.Abs(*(float*)(p + 480)) < 1e-06f)
                    {
                    return (TranslationDetail)(flag ? 13 : 7);
                    }
                return (TranslationDetail)(flag ? 14 : 8);
            // Values outside 0 to 3 give 0, and cases 0 to 3 never return 0.
            default:
                return (TranslationDetail)0;
            }
        }
    }
