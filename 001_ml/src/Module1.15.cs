/*
 * Chooses a detail variant for each of several effect modules (UV scaling, texture colour scale,
 * texture alpha scale, alpha, colour2) from a raw stripe emitter record. It reads ints, floats and
 * bytes at fixed byte offsets through pointer arithmetic. Each dg* method first branches on a mode
 * or flag int, then tests whether a scale value or group is all ones and an offset value or group
 * is all zeros, within 1e-6. It returns variant 0, the plain case, when the values leave things
 * unchanged. The context argument is never read and no state is kept, so the methods can be called
 * in any order.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// Nothing checks bounds here, so the caller must pass a record that holds at least offset + 4
    /// readable bytes.
    /// </summary>
    private static unsafe int ReadStripeInt(ml.bm.bmb.EffectEmitter_Stripe* param, int offset)
    {
        return *(int*)((byte*)param + offset);
    }

    private static unsafe float ReadStripeFloat(ml.bm.bmb.EffectEmitter_Stripe* param, int offset)
    {
        return *(float*)((byte*)param + offset);
    }

    private static unsafe byte ReadStripeByte(ml.bm.bmb.EffectEmitter_Stripe* param, int offset)
    {
        return *((byte*)param + offset);
    }

    /// <summary>
    /// The tolerance is absolute (1e-6). NaN fails the comparison, so a NaN value never counts as
    /// zero or one.
    /// </summary>
    private static bool IsNearZero(float value)
    {
        return (float)Math.Abs((double)value) < 1E-06f;
    }

    private static bool IsNearOne(float value)
    {
        return (float)Math.Abs((double)(value - 1f)) < 1E-06f;
    }

    /// <summary>
    /// The three floats sit at offset, offset + 4 and offset + 8. The &amp;&amp; chain stops at the
    /// first float that fails.
    /// </summary>
    private static unsafe bool IsStripeZeroVec3(ml.bm.bmb.EffectEmitter_Stripe* param, int offset)
    {
        return IsNearZero(ReadStripeFloat(param, offset))
            && IsNearZero(ReadStripeFloat(param, offset + 4))
            && IsNearZero(ReadStripeFloat(param, offset + 8));
    }

    private static unsafe bool IsStripeOneVec3(ml.bm.bmb.EffectEmitter_Stripe* param, int offset)
    {
        return IsNearOne(ReadStripeFloat(param, offset))
            && IsNearOne(ReadStripeFloat(param, offset + 4))
            && IsNearOne(ReadStripeFloat(param, offset + 8));
    }

    /// <summary>
    /// Packs two byte flags into one switch key: byte 256 adds 16 and byte 257 adds 1. Only 0, 1,
    /// 16 and 17 can result. For example, both bytes set gives 17, and only byte 257 set gives 1.
    /// </summary>
    private static unsafe int StripeBlendKey(ml.bm.bmb.EffectEmitter_Stripe* param)
    {
        int add = ReadStripeByte(param, 256) != 0 ? 16 : 0;
        int old = ReadStripeByte(param, 257) != 0 ? 1 : 0;
        return old | add;
    }

    internal static unsafe ml.bm.module.uv_scaling.Traits.DetailType dgm(ml.bm.module.AssignContext* __unnamed000, ml.bm.bmb.EffectEmitter_Stripe* param)
    {
        // The int at 1836 selects the mode. Any value outside 0 to 3 falls to variant 0.
        switch (ReadStripeInt(param, 1836))
        {
            case 0:
                // Gives 0 only for the identity case, scale (1,1,1) at 1272 with offset (0,0,0) at
                // 1284. Anything else gives 1.
                if (IsStripeOneVec3(param, 1272) && IsStripeZeroVec3(param, 1284))
                {
                    return (ml.bm.module.uv_scaling.Traits.DetailType)0;
                }
                return (ml.bm.module.uv_scaling.Traits.DetailType)1;
            case 1:
                // The tests run in priority order. If either group at 1320 or 1332 is nonzero, the
                // result is 3 before the groups at 1296 and 1308 are looked at, so a record with
                // all four nonzero still gets 3.
                if (!(IsStripeZeroVec3(param, 1320) && IsStripeZeroVec3(param, 1332)))
                {
                    return (ml.bm.module.uv_scaling.Traits.DetailType)3;
                }
                if (!(IsStripeZeroVec3(param, 1296) && IsStripeZeroVec3(param, 1308)))
                {
                    return (ml.bm.module.uv_scaling.Traits.DetailType)2;
                }
                if (IsStripeOneVec3(param, 1272) && IsStripeZeroVec3(param, 1284))
                {
                    return (ml.bm.module.uv_scaling.Traits.DetailType)0;
                }
                return (ml.bm.module.uv_scaling.Traits.DetailType)1;
            case 2:
                // When the int at 1576 is zero the result is 0, whatever the vectors hold.
                // Otherwise the group at 1284 picks 4 (zero) or 5.
                if (ReadStripeInt(param, 1576) == 0)
                {
                    return (ml.bm.module.uv_scaling.Traits.DetailType)0;
                }
                return (ml.bm.module.uv_scaling.Traits.DetailType)(IsStripeZeroVec3(param, 1284) ? 4 : 5);
            case 3:
                if (ReadStripeInt(param, 1592) == 0)
                {
                    return (ml.bm.module.uv_scaling.Traits.DetailType)0;
                }
                return (ml.bm.module.uv_scaling.Traits.DetailType)(IsStripeZeroVec3(param, 1308) ? 6 : 7);
            default:
                return (ml.bm.module.uv_scaling.Traits.DetailType)0;
        }
    }

    internal static unsafe ml.bm.module.texture_color_scale.Traits.DetailType dgn(ml.bm.module.AssignContext* __unnamed000, ml.bm.bmb.EffectEmitter_Stripe* param)
    {
        // When the flag at 1800 is set, the int at 1656 decides between 0 and the pair 2/3. The
        // scale group at 184 is not consulted on this path.
        if (ReadStripeInt(param, 1800) != 0)
        {
            if (ReadStripeInt(param, 1656) == 0)
            {
                return (ml.bm.module.texture_color_scale.Traits.DetailType)0;
            }
            return (ml.bm.module.texture_color_scale.Traits.DetailType)(IsStripeZeroVec3(param, 200) ? 2 : 3);
        }
        if (IsStripeOneVec3(param, 184) && IsStripeZeroVec3(param, 200))
        {
            return (ml.bm.module.texture_color_scale.Traits.DetailType)0;
        }
        return (ml.bm.module.texture_color_scale.Traits.DetailType)1;
    }

    /// <summary>
    /// Same decision shape as dgn, using flag 1820, int 1672 and the groups at 216 and 232.
    /// </summary>
    internal static unsafe ml.bm.module.texture_color_scale.Traits.DetailType dgo(ml.bm.module.AssignContext* __unnamed000, ml.bm.bmb.EffectEmitter_Stripe* param)
    {
        if (ReadStripeInt(param, 1820) != 0)
        {
            if (ReadStripeInt(param, 1672) == 0)
            {
                return (ml.bm.module.texture_color_scale.Traits.DetailType)0;
            }
            return (ml.bm.module.texture_color_scale.Traits.DetailType)(IsStripeZeroVec3(param, 232) ? 2 : 3);
        }
        if (IsStripeOneVec3(param, 216) && IsStripeZeroVec3(param, 232))
        {
            return (ml.bm.module.texture_color_scale.Traits.DetailType)0;
        }
        return (ml.bm.module.texture_color_scale.Traits.DetailType)1;
    }

    /// <summary>
    /// Works like dgn, but compares single floats: scale at 520 and offset at 524.
    /// </summary>
    internal static unsafe ml.bm.module.texture_alpha_scale.Traits.DetailType dgp(ml.bm.module.AssignContext* __unnamed000, ml.bm.bmb.EffectEmitter_Stripe* param)
    {
        if (ReadStripeInt(param, 1804) != 0)
        {
            if (ReadStripeInt(param, 656) == 0)
            {
                return (ml.bm.module.texture_alpha_scale.Traits.DetailType)0;
            }
            return (ml.bm.module.texture_alpha_scale.Traits.DetailType)(IsNearZero(ReadStripeFloat(param, 524)) ? 2 : 3);
        }
        if (IsNearOne(ReadStripeFloat(param, 520)) && IsNearZero(ReadStripeFloat(param, 524)))
        {
            return (ml.bm.module.texture_alpha_scale.Traits.DetailType)0;
        }
        return (ml.bm.module.texture_alpha_scale.Traits.DetailType)1;
    }

    /// <summary>
    /// Same logic as dgp, using flag 1824, int 672 and the floats at 528 and 532.
    /// </summary>
    internal static unsafe ml.bm.module.texture_alpha_scale.Traits.DetailType dgq(ml.bm.module.AssignContext* __unnamed000, ml.bm.bmb.EffectEmitter_Stripe* param)
    {
        if (ReadStripeInt(param, 1824) != 0)
        {
            if (ReadStripeInt(param, 672) == 0)
            {
                return (ml.bm.module.texture_alpha_scale.Traits.DetailType)0;
            }
            return (ml.bm.module.texture_alpha_scale.Traits.DetailType)(IsNearZero(ReadStripeFloat(param, 532)) ? 2 : 3);
        }
        if (IsNearOne(ReadStripeFloat(param, 528)) && IsNearZero(ReadStripeFloat(param, 532)))
        {
            return (ml.bm.module.texture_alpha_scale.Traits.DetailType)0;
        }
        return (ml.bm.module.texture_alpha_scale.Traits.DetailType)1;
    }

    internal static unsafe ml.bm.module.alpha.Traits.DetailType dgr(ml.bm.module.AssignContext* __unnamed000, ml.bm.bmb.EffectEmitter_Stripe* param)
    {
        if (ReadStripeInt(param, 1692) != 0)
        {
            // Under the flag at 1692, a zero int at 640 gives variant 1, not 0. Variant 0 is
            // reached only on the unflagged path.
            if (ReadStripeInt(param, 640) == 0)
            {
                return (ml.bm.module.alpha.Traits.DetailType)1;
            }
            bool scrollZero = IsNearZero(ReadStripeFloat(param, 504));
            // The int at 344 chooses the pair (3,4) or (5,6), and scrollZero picks the lower
            // member. For example, a nonzero 344 with a zero float at 504 gives 5.
            if (ReadStripeInt(param, 344) == 0)
            {
                return (ml.bm.module.alpha.Traits.DetailType)(scrollZero ? 3 : 4);
            }
            return (ml.bm.module.alpha.Traits.DetailType)(scrollZero ? 5 : 6);
        }
        if (IsNearOne(ReadStripeFloat(param, 500)) && IsNearZero(ReadStripeFloat(param, 504)))
        {
            return (ml.bm.module.alpha.Traits.DetailType)0;
        }
        return (ml.bm.module.alpha.Traits.DetailType)2;
    }

    internal static unsafe ml.bm.module.color2.Traits.DetailType dgs(ml.bm.module.AssignContext* __unnamed000, ml.bm.bmb.EffectEmitter_Stripe* param)
    {
        if (ReadStripeInt(param, 1616) != 0)
        {
            // A set byte 254 bypasses the key switch. Byte 256 then picks 3 (clear) or 4 (set).
            if (ReadStripeByte(param, 254) != 0)
            {
                return (ml.bm.module.color2.Traits.DetailType)(ReadStripeByte(param, 256) == 0 ? 3 : 4);
            }
            // The key can only be 0, 1, 16 or 17 and every one is handled. This flagged path
            // therefore always returns here and never reaches the checks below.
            switch (StripeBlendKey(param))
            {
                case 0:
                    return (ml.bm.module.color2.Traits.DetailType)12;
                case 1:
                    return (ml.bm.module.color2.Traits.DetailType)10;
                case 16:
                    return (ml.bm.module.color2.Traits.DetailType)11;
                case 17:
                    return (ml.bm.module.color2.Traits.DetailType)9;
            }
        }
        // Gives the simple variants 1 or 2 when byte 254 is set, or when both colour pairs are
        // identity: scales at 104 and 136 all ones, offsets at 120 and 152 all zeros.
        if (ReadStripeByte(param, 254) != 0
            || (IsStripeOneVec3(param, 104)
                && IsStripeZeroVec3(param, 120)
                && IsStripeOneVec3(param, 136)
                && IsStripeZeroVec3(param, 152)))
        {
            return (ml.bm.module.color2.Traits.DetailType)(ReadStripeByte(param, 256) == 0 ? 1 : 2);
        }
        // Uses the same key-to-variant ordering as the flagged switch, shifted down by 4. For
        // example, key 16 (only byte 256 set) gives 7 here and 11 above.
        switch (StripeBlendKey(param))
        {
            case 0:
                return (ml.bm.module.color2.Traits.DetailType)8;
            case 1:
                return (ml.bm.module.color2.Traits.DetailType)6;
            case 16:
                return (ml.bm.module.color2.Traits.DetailType)7;
            case 17:
                return (ml.bm.module.color2.Traits.DetailType)5;
            default:
                return (ml.bm.module.color2.Traits.DetailType)0;
        }
    }
}
