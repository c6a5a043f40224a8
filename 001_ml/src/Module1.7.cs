/*
 * Chooses detail-type enum values for the rotation, translation and UV trimming modules by reading
 * fields of a particle emitter parameter block at fixed byte offsets through unsafe pointers. The
 * three methods do not call each other, write nothing, and each returns one enum value. Rotation
 * and translation share one shape. The first two bytes of the context choose between plain and
 * ANIM variants, an int selector picks a branch, and three-float vectors count as zero when every
 * component's absolute value is below 1e-6. UV trimming branches on int, short and byte fields of
 * the parameter block.
 */
using System;
using ml.bm.module;
using ml.bm.module.uv_trimming;
using MLBMOcean;
using ml.bm.bmb;
using ml.bm.module.rotation;
using ml.bm.module.translation;

internal unsafe partial class Module1
{
    /// <summary>
    /// Both pointers are dereferenced without checks, so callers must pass non-null blocks. The
    /// param block must reach past byte 1620, because the selector int sits at offset 1616. The
    /// result depends on the selector int at 1616 and on which float triples (offsets 708, 720,
    /// 732, 744, 756, 768) are nonzero.
    /// </summary>
    internal static unsafe ml.bm.module.rotation.Traits.DetailType GetRotationDetailType(ml.bm.module.AssignContext* context, ml.bm.bmb.EffectEmitter_Particle* param)
    {
        bool animated;
        // The ANIM variants are chosen when either of the context's first two bytes is nonzero.
        // For example, bytes (0, 3) give animated true, and (0, 0) give false.
        if ((((*(byte*)((byte*)context)) == 0) && ((*(byte*)(((byte*)context) + 1)) == 0)))
        {
            animated = false;
        }
        else
        {
            animated = true;
        }
        switch ((*(int*)(((byte*)param) + 1616)))
        {
            case 0:
            {
                // Each triple is three consecutive floats. A triple such as (0, 5e-7, 0) counts as
                // zero, while (0, 0.001, 0) does not. A NaN component fails the < 1e-6 test, so it
                // makes the triple nonzero.
                bool baseZero = (((System.Math.Abs(((*(float*)(((byte*)param) + (708 + 0)))))) < 1e-6f) && ((System.Math.Abs(((*(float*)(((byte*)param) + (708 + 4)))))) < 1e-6f)) && ((System.Math.Abs(((*(float*)(((byte*)param) + (708 + 8)))))) < 1e-6f);
                bool speedZero = (((System.Math.Abs(((*(float*)(((byte*)param) + (720 + 0)))))) < 1e-6f) && ((System.Math.Abs(((*(float*)(((byte*)param) + (720 + 4)))))) < 1e-6f)) && ((System.Math.Abs(((*(float*)(((byte*)param) + (720 + 8)))))) < 1e-6f);
                // OFF needs both the 708 and 720 triples to be zero. Any nonzero component in
                // either gives TYPE_B, and this branch ignores the animated flag.
                if (baseZero && speedZero)
                {
                    return ml.bm.module.rotation.Traits.DetailType.ROTATION_TYPE_OFF;
                }
                return ml.bm.module.rotation.Traits.DetailType.ROTATION_TYPE_B;
            }
            case 1:
            {
                bool curveStartZero = (((System.Math.Abs(((*(float*)(((byte*)param) + (756 + 0)))))) < 1e-6f) && ((System.Math.Abs(((*(float*)(((byte*)param) + (756 + 4)))))) < 1e-6f)) && ((System.Math.Abs(((*(float*)(((byte*)param) + (756 + 8)))))) < 1e-6f);
                // The flag is true only when both the 756 and 768 triples are zero. Its negation
                // therefore fires when either one holds a nonzero component.
                bool curveEndZero = curveStartZero && ((((System.Math.Abs(((*(float*)(((byte*)param) + (768 + 0)))))) < 1e-6f) && ((System.Math.Abs(((*(float*)(((byte*)param) + (768 + 4)))))) < 1e-6f)) && ((System.Math.Abs(((*(float*)(((byte*)param) + (768 + 8)))))) < 1e-6f));
                // Precedence within selector 1 is curve triples first (756/768), then 732/744,
                // then 708/720. A nonzero curve triple wins even when the later triples are also
                // nonzero.
                if (!curveEndZero)
                {
                    return ((animated)) ? ml.bm.module.rotation.Traits.DetailType.ROTATION_TYPE_ANIM_FLOAT_CURVE : ml.bm.module.rotation.Traits.DetailType.ROTATION_TYPE_FLOAT_CURVE;
                }

                bool randomBaseZero = (((System.Math.Abs(((*(float*)(((byte*)param) + (732 + 0)))))) < 1e-6f) && ((System.Math.Abs(((*(float*)(((byte*)param) + (732 + 4)))))) < 1e-6f)) && ((System.Math.Abs(((*(float*)(((byte*)param) + (732 + 8)))))) < 1e-6f);
                bool randomSpeedZero = randomBaseZero && ((((System.Math.Abs(((*(float*)(((byte*)param) + (744 + 0)))))) < 1e-6f) && ((System.Math.Abs(((*(float*)(((byte*)param) + (744 + 4)))))) < 1e-6f)) && ((System.Math.Abs(((*(float*)(((byte*)param) + (744 + 8)))))) < 1e-6f));
                if (!randomSpeedZero)
                {
                    return ((animated)) ? ml.bm.module.rotation.Traits.DetailType.ROTATION_TYPE_ANIM_CUSTOM_RANDOM : ml.bm.module.rotation.Traits.DetailType.ROTATION_TYPE_CUSTOM_RANDOM;
                }

                // Reached only when all four triples from 732 to 768 are zero. It then falls back
                // to the same 708/720 test as selector 0.
                bool baseZero = (((System.Math.Abs(((*(float*)(((byte*)param) + (708 + 0)))))) < 1e-6f) && ((System.Math.Abs(((*(float*)(((byte*)param) + (708 + 4)))))) < 1e-6f)) && ((System.Math.Abs(((*(float*)(((byte*)param) + (708 + 8)))))) < 1e-6f);
                bool speedZero = baseZero && ((((System.Math.Abs(((*(float*)(((byte*)param) + (720 + 0)))))) < 1e-6f) && ((System.Math.Abs(((*(float*)(((byte*)param) + (720 + 4)))))) < 1e-6f)) && ((System.Math.Abs(((*(float*)(((byte*)param) + (720 + 8)))))) < 1e-6f));
                if (speedZero)
                {
                    return ml.bm.module.rotation.Traits.DetailType.ROTATION_TYPE_OFF;
                }
                return ml.bm.module.rotation.Traits.DetailType.ROTATION_TYPE_B;
            }
            case 2:
            {
                // With the int at 1360 equal to zero, this branch returns OFF regardless of any
                // float triple.
                if ((*(int*)(((byte*)param) + 1360)) == 0)
                {
                    return ml.bm.module.rotation.Traits.DetailType.ROTATION_TYPE_OFF;
                }

                // Only the 720 triple is tested here; the 708 triple plays no part. A zero 720
                // triple selects the A pair and a nonzero one selects the B pair, each split by
                // the animated flag.
                bool speedZero = (((System.Math.Abs(((*(float*)(((byte*)param) + (720 + 0)))))) < 1e-6f) && ((System.Math.Abs(((*(float*)(((byte*)param) + (720 + 4)))))) < 1e-6f)) && ((System.Math.Abs(((*(float*)(((byte*)param) + (720 + 8)))))) < 1e-6f);
                if (speedZero)
                {
                    return ((animated)) ? ml.bm.module.rotation.Traits.DetailType.ROTATION_TYPE_ANIM_SEMI_RANDOM_A : ml.bm.module.rotation.Traits.DetailType.ROTATION_TYPE_SEMI_RANDOM_A;
                }

                return ((animated)) ? ml.bm.module.rotation.Traits.DetailType.ROTATION_TYPE_ANIM_SEMI_RANDOM_B : ml.bm.module.rotation.Traits.DetailType.ROTATION_TYPE_SEMI_RANDOM_B;
            }
            case 3:
            {
                // With the int at 1376 equal to zero, selector 3 behaves exactly like selector 0:
                // OFF if the 708 and 720 triples are both zero, TYPE_B otherwise.
                if ((*(int*)(((byte*)param) + 1376)) == 0)
                {
                    bool baseZero = (((System.Math.Abs(((*(float*)(((byte*)param) + (708 + 0)))))) < 1e-6f) && ((System.Math.Abs(((*(float*)(((byte*)param) + (708 + 4)))))) < 1e-6f)) && ((System.Math.Abs(((*(float*)(((byte*)param) + (708 + 8)))))) < 1e-6f);
                    bool speedZero = baseZero && ((((System.Math.Abs(((*(float*)(((byte*)param) + (720 + 0)))))) < 1e-6f) && ((System.Math.Abs(((*(float*)(((byte*)param) + (720 + 4)))))) < 1e-6f)) && ((System.Math.Abs(((*(float*)(((byte*)param) + (720 + 8)))))) < 1e-6f));
                    if (speedZero)
                    {
                        return ml.bm.module.rotation.Traits.DetailType.ROTATION_TYPE_OFF;
                    }
                    return ml.bm.module.rotation.Traits.DetailType.ROTATION_TYPE_B;
                }

                // Only the 744 triple decides between DEFERRED_RANDOM_A and B. The 732 triple is
                // not read on this path.
                bool randomSpeedZero = (((System.Math.Abs(((*(float*)(((byte*)param) + (744 + 0)))))) < 1e-6f) && ((System.Math.Abs(((*(float*)(((byte*)param) + (744 + 4)))))) < 1e-6f)) && ((System.Math.Abs(((*(float*)(((byte*)param) + (744 + 8)))))) < 1e-6f);
                if (randomSpeedZero)
                {
                    return ((animated)) ? ml.bm.module.rotation.Traits.DetailType.ROTATION_TYPE_ANIM_DEFERRED_RANDOM_A : ml.bm.module.rotation.Traits.DetailType.ROTATION_TYPE_DEFERRED_RANDOM_A;
                }

                return ((animated)) ? ml.bm.module.rotation.Traits.DetailType.ROTATION_TYPE_ANIM_DEFERRED_RANDOM_B : ml.bm.module.rotation.Traits.DetailType.ROTATION_TYPE_DEFERRED_RANDOM_B;
            }
            // Any selector outside 0..3, including negative values, yields OFF.
            default:

                return ml.bm.module.rotation.Traits.DetailType.ROTATION_TYPE_OFF;
        }
    }
    /// <summary>
    /// The selector int sits at offset 1320, and flag ints at 1328 and 1344. The float triples sit
    /// at 636, 648, 660, 672, 684 and 696, so param must extend past byte 1348. The decision tree
    /// mirrors the rotation method. The difference is that all-zero fallbacks here return TYPE_B
    /// and nonzero fallbacks return TYPE_C, so TRANSLATION_TYPE_OFF comes only from an unknown
    /// selector.
    /// </summary>
    internal static unsafe ml.bm.module.translation.Traits.DetailType GetTranslationDetailType(ml.bm.module.AssignContext* context, ml.bm.bmb.EffectEmitter_Particle* param)
    {
        bool animated;
        // Same rule as in the rotation method: animated is true when either of the context's first
        // two bytes is nonzero.
        if ((((*(byte*)((byte*)context)) == 0) && ((*(byte*)(((byte*)context) + 1)) == 0)))
        {
            animated = false;
        }
        else
        {
            animated = true;
        }
        switch ((*(int*)(((byte*)param) + 1320)))
        {
            case 0:
            {
                bool baseZero = (((System.Math.Abs(((*(float*)(((byte*)param) + (636 + 0)))))) < 1e-6f) && ((System.Math.Abs(((*(float*)(((byte*)param) + (636 + 4)))))) < 1e-6f)) && ((System.Math.Abs(((*(float*)(((byte*)param) + (636 + 8)))))) < 1e-6f);
                bool speedZero = baseZero && ((((System.Math.Abs(((*(float*)(((byte*)param) + (648 + 0)))))) < 1e-6f) && ((System.Math.Abs(((*(float*)(((byte*)param) + (648 + 4)))))) < 1e-6f)) && ((System.Math.Abs(((*(float*)(((byte*)param) + (648 + 8)))))) < 1e-6f));
                // TYPE_B needs both the 636 and 648 triples to be zero. For example, 636 = (0, 0,
                // 0) with 648 = (0, 2, 0) gives TYPE_C.
                if (speedZero)
                {
                    return ml.bm.module.translation.Traits.DetailType.TRANSLATION_TYPE_B;
                }
                return ml.bm.module.translation.Traits.DetailType.TRANSLATION_TYPE_C;
            }
            case 1:
            {
                // The checks follow the same precedence as rotation selector 1. A nonzero
                // component in the 684 or 696 triple gives a FLOAT_CURVE type before the 660/672
                // and 636/648 triples are examined.
                bool curveStartZero = (((System.Math.Abs(((*(float*)(((byte*)param) + (684 + 0)))))) < 1e-6f) && ((System.Math.Abs(((*(float*)(((byte*)param) + (684 + 4)))))) < 1e-6f)) && ((System.Math.Abs(((*(float*)(((byte*)param) + (684 + 8)))))) < 1e-6f);
                bool curveEndZero = curveStartZero && ((((System.Math.Abs(((*(float*)(((byte*)param) + (696 + 0)))))) < 1e-6f) && ((System.Math.Abs(((*(float*)(((byte*)param) + (696 + 4)))))) < 1e-6f)) && ((System.Math.Abs(((*(float*)(((byte*)param) + (696 + 8)))))) < 1e-6f));
                if (!curveEndZero)
                {
                    return ((animated)) ? ml.bm.module.translation.Traits.DetailType.TRANSLATION_TYPE_ANIM_FLOAT_CURVE : ml.bm.module.translation.Traits.DetailType.TRANSLATION_TYPE_FLOAT_CURVE;
                }

                bool randomBaseZero = (((System.Math.Abs(((*(float*)(((byte*)param) + (660 + 0)))))) < 1e-6f) && ((System.Math.Abs(((*(float*)(((byte*)param) + (660 + 4)))))) < 1e-6f)) && ((System.Math.Abs(((*(float*)(((byte*)param) + (660 + 8)))))) < 1e-6f);
                bool randomSpeedZero = randomBaseZero && ((((System.Math.Abs(((*(float*)(((byte*)param) + (672 + 0)))))) < 1e-6f) && ((System.Math.Abs(((*(float*)(((byte*)param) + (672 + 4)))))) < 1e-6f)) && ((System.Math.Abs(((*(float*)(((byte*)param) + (672 + 8)))))) < 1e-6f));
                if (!randomSpeedZero)
                {
                    return ((animated)) ? ml.bm.module.translation.Traits.DetailType.TRANSLATION_TYPE_ANIM_CUSTOM_RANDOM : ml.bm.module.translation.Traits.DetailType.TRANSLATION_TYPE_CUSTOM_RANDOM;
                }

                // Reached only when the 660 through 696 triples are all zero. It uses the same
                // 636/648 test as selector 0.
                bool baseZero = (((System.Math.Abs(((*(float*)(((byte*)param) + (636 + 0)))))) < 1e-6f) && ((System.Math.Abs(((*(float*)(((byte*)param) + (636 + 4)))))) < 1e-6f)) && ((System.Math.Abs(((*(float*)(((byte*)param) + (636 + 8)))))) < 1e-6f);
                bool speedZero = baseZero && ((((System.Math.Abs(((*(float*)(((byte*)param) + (648 + 0)))))) < 1e-6f) && ((System.Math.Abs(((*(float*)(((byte*)param) + (648 + 4)))))) < 1e-6f)) && ((System.Math.Abs(((*(float*)(((byte*)param) + (648 + 8)))))) < 1e-6f));
                if (speedZero)
                {
                    return ml.bm.module.translation.Traits.DetailType.TRANSLATION_TYPE_B;
                }
                return ml.bm.module.translation.Traits.DetailType.TRANSLATION_TYPE_C;
            }
            case 2:
            {
                // A zero int at 1328 returns TYPE_B rather than OFF, unlike the matching rotation
                // branch.
                if ((*(int*)(((byte*)param) + 1328)) == 0)
                {
                    return ml.bm.module.translation.Traits.DetailType.TRANSLATION_TYPE_B;
                }

                ml.bm.module.translation.Traits.DetailType semiRandomType;
                // Only the 648 triple is tested. Zero selects the SEMI_RANDOM_A pair and nonzero
                // selects the B pair, with the animated flag picking within each pair.
                bool speedZero = (((System.Math.Abs(((*(float*)(((byte*)param) + (648 + 0)))))) < 1e-6f) && ((System.Math.Abs(((*(float*)(((byte*)param) + (648 + 4)))))) < 1e-6f)) && ((System.Math.Abs(((*(float*)(((byte*)param) + (648 + 8)))))) < 1e-6f);
                if (speedZero)
                {
                    semiRandomType = ((animated)) ? ml.bm.module.translation.Traits.DetailType.TRANSLATION_TYPE_ANIM_SEMI_RANDOM_A : ml.bm.module.translation.Traits.DetailType.TRANSLATION_TYPE_SEMI_RANDOM_A;
                }
                else
                {
                    semiRandomType = ((animated)) ? ml.bm.module.translation.Traits.DetailType.TRANSLATION_TYPE_ANIM_SEMI_RANDOM_B : ml.bm.module.translation.Traits.DetailType.TRANSLATION_TYPE_SEMI_RANDOM_B;
                }
                return semiRandomType;
            }
            case 3:
            {
                // With the int at 1344 equal to zero, selector 3 repeats the selector 0 rule:
                // TYPE_B when the 636 and 648 triples are both zero, TYPE_C otherwise.
                if ((*(int*)(((byte*)param) + 1344)) == 0)
                {
                    bool baseZero = (((System.Math.Abs(((*(float*)(((byte*)param) + (636 + 0)))))) < 1e-6f) && ((System.Math.Abs(((*(float*)(((byte*)param) + (636 + 4)))))) < 1e-6f)) && ((System.Math.Abs(((*(float*)(((byte*)param) + (636 + 8)))))) < 1e-6f);
                    bool speedZero = baseZero && ((((System.Math.Abs(((*(float*)(((byte*)param) + (648 + 0)))))) < 1e-6f) && ((System.Math.Abs(((*(float*)(((byte*)param) + (648 + 4)))))) < 1e-6f)) && ((System.Math.Abs(((*(float*)(((byte*)param) + (648 + 8)))))) < 1e-6f));
                    if (speedZero)
                    {
                        return ml.bm.module.translation.Traits.DetailType.TRANSLATION_TYPE_B;
                    }
                    return ml.bm.module.translation.Traits.DetailType.TRANSLATION_TYPE_C;
                }

                ml.bm.module.translation.Traits.DetailType deferredType;
                // Only the 672 triple decides between the DEFERRED_RANDOM A and B pairs; 660 is
                // not consulted.
                bool randomSpeedZero = (((System.Math.Abs(((*(float*)(((byte*)param) + (672 + 0)))))) < 1e-6f) && ((System.Math.Abs(((*(float*)(((byte*)param) + (672 + 4)))))) < 1e-6f)) && ((System.Math.Abs(((*(float*)(((byte*)param) + (672 + 8)))))) < 1e-6f);
                if (randomSpeedZero)
                {
                    deferredType = ((animated)) ? ml.bm.module.translation.Traits.DetailType.TRANSLATION_TYPE_ANIM_DEFERRED_RANDOM_A : ml.bm.module.translation.Traits.DetailType.TRANSLATION_TYPE_DEFERRED_RANDOM_A;
                }
                else
                {
                    deferredType = ((animated)) ? ml.bm.module.translation.Traits.DetailType.TRANSLATION_TYPE_ANIM_DEFERRED_RANDOM_B : ml.bm.module.translation.Traits.DetailType.TRANSLATION_TYPE_DEFERRED_RANDOM_B;
                }
                return deferredType;
            }
            // Selectors outside 0..3 yield OFF.
            default:

                return ml.bm.module.translation.Traits.DetailType.TRANSLATION_TYPE_OFF;
        }
    }
    /// <summary>
    /// The result comes from the int at 1724, the int at 1748, the short at 1762 and the byte at
    /// 228, so param must extend past byte 1764. No float values are read.
    /// </summary>
    internal static unsafe ml.bm.module.uv_trimming.Traits.DetailType GetUvTrimmingDetailType(ml.bm.module.AssignContext* context, ml.bm.bmb.EffectEmitter_Particle* param)
    {
        // The int at 1724 splits two paths. Zero uses the selector switch on the int at 1748. Any
        // other value uses the short at 1762 and the STOCK pair.
        if ((*(int*)(((byte*)param) + 1724)) == 0)
        {
            // Selector values 1 through 5 each map to a pair of types. The byte at 228 picks the
            // first of the pair when zero and the second otherwise. For example, selector 3 with
            // byte 228 equal to 1 gives UV_TRIMMING_TYPE_CENTER_FLIP_Y.
            switch ((*(int*)(((byte*)param) + 1748)))
            {
                // Selector 0 yields OFF without reading the byte at 228.
                case 0:
                    return ml.bm.module.uv_trimming.Traits.DetailType.UV_TRIMMING_TYPE_OFF;
                case 1:
                    if ((*(byte*)(((byte*)param) + 228)) == 0)
                    {
                        return ml.bm.module.uv_trimming.Traits.DetailType.UV_TRIMMING_TYPE_A;
                    }

                    return ml.bm.module.uv_trimming.Traits.DetailType.UV_TRIMMING_TYPE_B;
                case 2:

                    if ((*(byte*)(((byte*)param) + 228)) == 0)
                    {
                        return ml.bm.module.uv_trimming.Traits.DetailType.UV_TRIMMING_TYPE_C;
                    }

                    return ml.bm.module.uv_trimming.Traits.DetailType.UV_TRIMMING_TYPE_D;
                case 3:

                    if ((*(byte*)(((byte*)param) + 228)) == 0)
                    {
                        return ml.bm.module.uv_trimming.Traits.DetailType.UV_TRIMMING_TYPE_CENTER;
                    }

                    return ml.bm.module.uv_trimming.Traits.DetailType.UV_TRIMMING_TYPE_CENTER_FLIP_Y;
                case 4:

                    if ((*(byte*)(((byte*)param) + 228)) == 0)
                    {
                        return ml.bm.module.uv_trimming.Traits.DetailType.UV_TRIMMING_TYPE_E;
                    }

                    return ml.bm.module.uv_trimming.Traits.DetailType.UV_TRIMMING_TYPE_F;
                case 5:

                    if ((*(byte*)(((byte*)param) + 228)) == 0)
                    {
                        return ml.bm.module.uv_trimming.Traits.DetailType.UV_TRIMMING_TYPE_G;
                    }

                    return ml.bm.module.uv_trimming.Traits.DetailType.UV_TRIMMING_TYPE_H;
                // Any selector outside 0..5, including negative values, yields OFF.
                default:

                    return ml.bm.module.uv_trimming.Traits.DetailType.UV_TRIMMING_TYPE_OFF;
            }
        }
        else
        {
            // A zero short at 1762 returns OFF before the byte at 228 is read. Any nonzero value,
            // positive or negative, continues to the STOCK pair.
            if ((*(short*)(((byte*)param) + 1762)) == 0)
            {
                return ml.bm.module.uv_trimming.Traits.DetailType.UV_TRIMMING_TYPE_OFF;
            }

            // The same byte at 228 that splits the selector pairs picks A_STOCK when zero and
            // B_STOCK otherwise.
            return ((*(byte*)(((byte*)param) + 228)) == 0) ? ml.bm.module.uv_trimming.Traits.DetailType.UV_TRIMMING_TYPE_A_STOCK : ml.bm.module.uv_trimming.Traits.DetailType.UV_TRIMMING_TYPE_B_STOCK;
        }
    }
}
