/*
 * Chooses, for one effect parameter block, the rotation, translation, alpha and color detail
 * variants a module uses, reading every input through fixed byte offsets into EffectNull and
 * AssignContext. Each method reads an int selector, then tests groups of three floats against a
 * 1e-06 tolerance to tell zero vectors from nonzero ones, and returns an enum value. The rotation
 * and translation methods also turn the first two context bytes into one flag that swaps a CK_
 * result for its ACK_ twin. The methods share no state, so their call order does not matter, but
 * the param block must span at least 692 bytes.
 */
using System;
using ml.bm.module;
using ml.bm.bmb;
using RotationDetail = ml.bm.module.rotation.Traits.DetailType;
using TranslationDetail = ml.bm.module.translation.Traits.DetailType;
using AlphaDetail = ml.bm.module.alpha.Traits.DetailType;
using ColorDetail = ml.bm.module.color1.Traits.DetailType;

internal unsafe partial class Module1
{
    /// <summary>
    /// Returns the rotation variant. The mode int at offset 656 picks a branch, and the float
    /// groups tested in that branch decide between a plain variant and a moving one.
    /// </summary>
    unsafe internal static ml.bm.module.rotation.Traits.DetailType GetRotationDetail(ml.bm.module.AssignContext* context, ml.bm.bmb.EffectNull* param)
    {
        // Decode assign context into primitives
        bool anyContextFlag = (*(((byte*)context + 0)) != 0) || (*(((byte*)context + 1)) != 0);
            // The context flag above is true when either of the first two context bytes is
            // nonzero, so bytes (0,1) give true and pick the ACK_ result. Mode values outside 0 to
            // 3 fall to the default and give CK_CenterRot.
            switch(*((int *)((byte *)param + (656))))
            {
                case 0:
                    // All six floats at offsets 412 to 435 must be within 1e-06 of zero to give
                    // CenterRot. If offset 424 holds (0, 0, 0.5), the last test fails and
                    // OffsetRot is returned.
                    if(Math.Abs(*((float *)((byte *)param + (412) + (0 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (412) + (1 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (412) + (2 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (424) + (0 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (424) + (1 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (424) + (2 * 4)))) < 1e-06f)
                        return RotationDetail.CK_CenterRot;
                    return RotationDetail.CK_OffsetRot;
                case 1:
                    // Mode 1 tests the groups in a fixed order: first the pair at 460 and 472,
                    // then the pair at 436 and 448, then the same zero test as mode 0. If both
                    // pairs are nonzero, StarRot_1 wins, so reordering these tests changes the
                    // result.
                    if(!(Math.Abs(*((float *)((byte *)param + (460) + (0 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (460) + (1 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (460) + (2 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (472) + (0 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (472) + (1 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (472) + (2 * 4)))) < 1e-06f))
                        return anyContextFlag ? RotationDetail.ACK_StarRot_1 : RotationDetail.CK_StarRot_1;
                    if(!(Math.Abs(*((float *)((byte *)param + (436) + (0 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (436) + (1 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (436) + (2 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (448) + (0 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (448) + (1 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (448) + (2 * 4)))) < 1e-06f))
                        return anyContextFlag ? RotationDetail.ACK_StarRot_0 : RotationDetail.CK_StarRot_0;
                    // Both star pairs are zero here, so the choice falls back to the
                    // center-or-offset rule of mode 0.
                    if(Math.Abs(*((float *)((byte *)param + (412) + (0 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (412) + (1 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (412) + (2 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (424) + (0 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (424) + (1 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (424) + (2 * 4)))) < 1e-06f)
                        return RotationDetail.CK_CenterRot;
                    return RotationDetail.CK_OffsetRot;
                case 2:
                    // When the int at 592 is zero, CenterRot is returned and no vector is read.
                    if(*((int *)((byte *)param + (592))) == 0)
                        return RotationDetail.CK_CenterRot;
                    // Only the vector at 424 is tested in this mode; the vector at 412 plays no
                    // part.
                    if(Math.Abs(*((float *)((byte *)param + (424) + (0 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (424) + (1 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (424) + (2 * 4)))) < 1e-06f)
                        return anyContextFlag ? RotationDetail.ACK_RotSharpSpin_1 : RotationDetail.CK_RotSharpSpin_1;
                    return anyContextFlag ? RotationDetail.ACK_RotSharp_1 : RotationDetail.CK_RotSharp_1;
                case 3:
                    // The int at 608 chooses between the mode 0 rule and the carry-straight
                    // variants.
                    if(*((int *)((byte *)param + (608))) == 0)
                    {
                        if(Math.Abs(*((float *)((byte *)param + (412) + (0 * 4)))) < 1e-06f
                            && Math.Abs(*((float *)((byte *)param + (412) + (1 * 4)))) < 1e-06f
                            && Math.Abs(*((float *)((byte *)param + (412) + (2 * 4)))) < 1e-06f
                            && Math.Abs(*((float *)((byte *)param + (424) + (0 * 4)))) < 1e-06f
                            && Math.Abs(*((float *)((byte *)param + (424) + (1 * 4)))) < 1e-06f
                            && Math.Abs(*((float *)((byte *)param + (424) + (2 * 4)))) < 1e-06f)
                            return RotationDetail.CK_CenterRot;
                        return RotationDetail.CK_OffsetRot;
                    }
                    else
                    {
                        // Only the vector at 448 decides between the _0 variant and the plain
                        // carry-straight one.
                        if(Math.Abs(*((float *)((byte *)param + (448) + (0 * 4)))) < 1e-06f
                            && Math.Abs(*((float *)((byte *)param + (448) + (1 * 4)))) < 1e-06f
                            && Math.Abs(*((float *)((byte *)param + (448) + (2 * 4)))) < 1e-06f)
                            return anyContextFlag ? RotationDetail.ACK_RotCarryStraight_0 : RotationDetail.CK_RotCarryStraight_0;
                        return anyContextFlag ? RotationDetail.ACK_RotCarryStraight : RotationDetail.CK_RotCarryStraight;
                    }
                default:
                    // Unknown modes give the same result as a zero rotation.
                    return RotationDetail.CK_CenterRot;
            }
        }
    
    /// <summary>
    /// Returns the translation variant with the same branch shape as the rotation method. It reads
    /// the mode at 556, vectors at 340 and 352, cone pairs at 388/400 and 364/376, and ints at 560
    /// and 576.
    /// </summary>
    unsafe internal static ml.bm.module.translation.Traits.DetailType GetTranslationDetail(ml.bm.module.AssignContext* context, ml.bm.bmb.EffectNull* param)
    {
        // Decode assign context into primitives
        bool anyContextFlag = (*(((byte*)context + 0)) != 0) || (*(((byte*)context + 1)) != 0);
            // Mode values outside 0 to 3 return CK_None here, while the rotation method returns
            // CK_CenterRot for them.
            switch(*((int *)((byte *)param + (556))))
            {
                case 0:
                    // The six floats at 340 to 363 must all be near zero to give ShiftNone; any
                    // one of them off zero gives ShiftLocal.
                    if(Math.Abs(*((float *)((byte *)param + (340) + (0 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (340) + (1 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (340) + (2 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (352) + (0 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (352) + (1 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (352) + (2 * 4)))) < 1e-06f)
                        return TranslationDetail.CK_ShiftNone;
                    return TranslationDetail.CK_ShiftLocal;
                case 1:
                    // The pair at 388/400 is tested before the pair at 364/376, so ConeDist_1
                    // takes priority when both are nonzero.
                    if(!(Math.Abs(*((float *)((byte *)param + (388) + (0 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (388) + (1 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (388) + (2 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (400) + (0 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (400) + (1 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (400) + (2 * 4)))) < 1e-06f))
                        return anyContextFlag ? TranslationDetail.ACK_ConeDist_1 : TranslationDetail.CK_ConeDist_1;
                    if(!(Math.Abs(*((float *)((byte *)param + (364) + (0 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (364) + (1 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (364) + (2 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (376) + (0 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (376) + (1 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (376) + (2 * 4)))) < 1e-06f))
                        return anyContextFlag ? TranslationDetail.ACK_ConeDist_0 : TranslationDetail.CK_ConeDist_0;
                    // With both cone pairs zero, mode 1 reduces to the mode 0 rule.
                    if(Math.Abs(*((float *)((byte *)param + (340) + (0 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (340) + (1 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (340) + (2 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (352) + (0 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (352) + (1 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (352) + (2 * 4)))) < 1e-06f)
                        return TranslationDetail.CK_ShiftNone;
                    return TranslationDetail.CK_ShiftLocal;
                case 2:
                    // A zero int at 560 returns ShiftNone before any float is read.
                    if(*((int *)((byte *)param + (560))) == 0)
                        return TranslationDetail.CK_ShiftNone;
                    // Only the vector at 352 separates the SinRotate variant from the plain Rotate
                    // variant.
                    if(Math.Abs(*((float *)((byte *)param + (352) + (0 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (352) + (1 * 4)))) < 1e-06f
                        && Math.Abs(*((float *)((byte *)param + (352) + (2 * 4)))) < 1e-06f)
                        return anyContextFlag ? TranslationDetail.ACK_ShiftSinRotate : TranslationDetail.CK_ShiftSinRotate;
                    return anyContextFlag ? TranslationDetail.ACK_ShiftRotate : TranslationDetail.CK_ShiftRotate;
                case 3:
                    // The int at 576 chooses between the mode 0 rule and the special
                    // carry-straight variants.
                    if(*((int *)((byte *)param + (576))) == 0)
                    {
                        if(Math.Abs(*((float *)((byte *)param + (340) + (0 * 4)))) < 1e-06f
                            && Math.Abs(*((float *)((byte *)param + (340) + (1 * 4)))) < 1e-06f
                            && Math.Abs(*((float *)((byte *)param + (340) + (2 * 4)))) < 1e-06f
                            && Math.Abs(*((float *)((byte *)param + (352) + (0 * 4)))) < 1e-06f
                            && Math.Abs(*((float *)((byte *)param + (352) + (1 * 4)))) < 1e-06f
                            && Math.Abs(*((float *)((byte *)param + (352) + (2 * 4)))) < 1e-06f)
                            return TranslationDetail.CK_ShiftNone;
                        return TranslationDetail.CK_ShiftLocal;
                    }
                    else
                    {
                        // Only the vector at 376 is checked to pick the _0 variant.
                        if(Math.Abs(*((float *)((byte *)param + (376) + (0 * 4)))) < 1e-06f
                            && Math.Abs(*((float *)((byte *)param + (376) + (1 * 4)))) < 1e-06f
                            && Math.Abs(*((float *)((byte *)param + (376) + (2 * 4)))) < 1e-06f)
                            return anyContextFlag ? TranslationDetail.ACK_SpecialCarryStraight_0 : TranslationDetail.CK_SpecialCarryStraight_0;
                        return anyContextFlag ? TranslationDetail.ACK_SpecialCarryStraight : TranslationDetail.CK_SpecialCarryStraight;
                    }
                default:
                    return TranslationDetail.CK_None;
            }
        }
    
    /// <summary>
    /// Returns the alpha variant. It ignores the context and reads only ints at 688, 280 and 192
    /// and floats at 244 and 248.
    /// </summary>
    unsafe internal static ml.bm.module.alpha.Traits.DetailType GetAlphaDetail(ml.bm.module.AssignContext* context, ml.bm.bmb.EffectNull* param)
    {
            // A nonzero int at 688 selects the numbered variants. Otherwise only the two floats
            // decide.
            if((*((int *)((byte *)param + (688))) != 0))
            {
                // A zero int at 280 returns NoAlpha_0 before the floats are read.
                if(*((int *)((byte *)param + (280))) == 0)
                    return AlphaDetail.CK_NoAlpha_0;
                // The int at 192 chooses the pair {_0, _1} or {_2, _3}. Within that pair, a float
                // at 248 near zero picks the lower number. For example, a nonzero int at 192 and a
                // float of 0.3 at 248 give ConstAlpha_3.
                if(*((int *)((byte *)param + (192))) == 0)
                {
                    if(Math.Abs(*((float *)((byte *)param + (248)))) < 1e-06f)
                        return AlphaDetail.CK_ConstAlpha_0;
                    return AlphaDetail.CK_ConstAlpha_1;
                }
                else
                {
                    if(Math.Abs(*((float *)((byte *)param + (248)))) < 1e-06f)
                        return AlphaDetail.CK_ConstAlpha_2;
                    return AlphaDetail.CK_ConstAlpha_3;
                }
            }
            else
                if(Math.Abs(*((float *)((byte *)param + (244))) - 1f) < 1e-06f
                    && Math.Abs(*((float *)((byte *)param + (248)))) < 1e-06f)
                    return AlphaDetail.CK_NoAlpha;
            // Reached when the float at 244 is not within 1e-06 of 1 or the float at 248 is not
            // near zero. A 244 value of 1.0 with 0.2 at 248 lands here.
            return AlphaDetail.CK_ConstAlpha;
        }
    
    /// <summary>
    /// Returns the color variant from the int at 664 and the single byte at 111, without reading
    /// the context.
    /// </summary>
    unsafe internal static ml.bm.module.color1.Traits.DetailType GetColorDetail(ml.bm.module.AssignContext* context, ml.bm.bmb.EffectNull* param)
    {
            // A nonzero int at 664 selects the clamp variants. The byte at 111 then picks _0 when
            // zero and _1 otherwise.
            if((*((int *)((byte *)param + (664))) != 0))
            {
                if((*((byte *)((byte *)param + (111))) == 0))
                    return ColorDetail.CK_ClampColor_0;
                return ColorDetail.CK_ClampColor_1;
            }
            else
                if((*((byte *)((byte *)param + (111))) == 0))
                    return ColorDetail.CK_NoColor;
            // Reached when the int at 664 is zero and the byte at 111 is nonzero.
            return ColorDetail.CK_Color;
        }
    }
