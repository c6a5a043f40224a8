/*
 * Sorts emitter parameter blocks into detail-type enum values by reading ints, bytes and floats at
 * fixed byte offsets through a raw pointer. Each Get*DetailType method casts its parameter struct
 * to a byte pointer and tests flag fields. Float fields are compared against 0, 1, 180 or 360
 * through the shared tolerance helpers IsNearlyZero and IsVectorNearly. Color4 sorting also uses
 * GetColor4FlagMask, which packs four byte flags into one mask for its switches. The methods keep
 * no state, only read through the pointer, and can be called in any order.
 */
using System;
using AlphaDetailType = ml.bm.module.alpha.Traits.DetailType;
using Color4DetailType = ml.bm.module.color4.Traits.DetailType;
using GenerateShapeDetailType = ml.bm.module.generate_shape.Traits.DetailType;
using ParentCoordDetailType = ml.bm.module.parent_coord.Traits.DetailType;
using TextureAlphaScaleDetailType = ml.bm.module.texture_alpha_scale.Traits.DetailType;

internal partial class Module1
{
    /// <summary>
    /// Absolute tolerance for every float comparison here: a value counts as zero only when its
    /// magnitude is strictly below 1e-06, so 1e-06 itself does not count.
    /// </summary>
    private const float DetailEpsilon = 1e-06f;

    private static bool IsNearlyZero(float value)
    {
        return Math.Abs(value) < DetailEpsilon;
    }

    /// <summary>
    /// Treats the bytes at offset as floats and returns true only if the first three each lie
    /// within DetailEpsilon of value; nothing past the third float is compared.
    /// </summary>
    private static unsafe bool IsVectorNearly(byte* data, int offset, float value)
    {
        float* vector = (float*)(data + offset);
        return IsNearlyZero(vector[0] - value)
            && IsNearlyZero(vector[1] - value)
            && IsNearlyZero(vector[2] - value);
    }

    /// <summary>
    /// Packs the bytes at 321 to 324 into one hex digit each, 0x1000 for the first and 0x1 for the
    /// last; any nonzero byte sets its digit. For example, bytes 1,0,1,1 give 0x1011. Only the
    /// sixteen masks built from 0 and 1 digits can result, so the switches below can share case
    /// 0x1111 with default.
    /// </summary>
    private static unsafe int GetColor4FlagMask(byte* data)
    {
        return (data[321] == 0x0 ? 0x0 : 0x1000)
            | (data[322] == 0x0 ? 0x0 : 0x100)
            | (data[323] == 0x0 ? 0x0 : 0x10)
            | (data[324] == 0x0 ? 0x0 : 0x1);
    }

    internal unsafe static TextureAlphaScaleDetailType GetTextureAlphaScaleDetailType(ml.bm.module.AssignContext* context, ml.bm.bmb.EffectEmitter_Quad* param)
    {
        byte* data = (byte*)param;
        // With the int at 1960 nonzero, the float at 572 is not read: a zero int at 672 gives 0,
        // otherwise the float at 576 picks 2 when near zero and 3 when not.
        if (*(int*)(data + 1960) != 0x0) {
            if (*(int*)(data + 672) == 0x0) {
                return (TextureAlphaScaleDetailType)0x0;
            }
            return IsNearlyZero(*(float*)(data + 576)) ? (TextureAlphaScaleDetailType)0x2 : (TextureAlphaScaleDetailType)0x3;
        }
        // Gives 0 only for the pair 1 and 0 within tolerance; for example 1.0000005 and 0 give 0,
        // while 0.9 and 0 give 1.
        if (IsNearlyZero(*(float*)(data + 572) - 1f) && IsNearlyZero(*(float*)(data + 576))) {
            return (TextureAlphaScaleDetailType)0x0;
        }
        return (TextureAlphaScaleDetailType)0x1;
    }

    internal unsafe static AlphaDetailType GetAlphaDetailType(ml.bm.module.AssignContext* context, ml.bm.bmb.EffectEmitter_Quad* param)
    {
        byte* data = (byte*)param;
        // Same shape as the texture alpha case: a zero int at 640 gives 1. Otherwise the int at
        // 412 picks the pair 3/4 when zero or 5/6 when not, taking the lower value when endIsZero.
        if (*(int*)(data + 1828) != 0x0) {
            if (*(int*)(data + 640) == 0x0) {
                return (AlphaDetailType)0x1;
            }
            bool endIsZero = IsNearlyZero(*(float*)(data + 548));
            if (*(int*)(data + 412) == 0x0) {
                return endIsZero ? (AlphaDetailType)0x3 : (AlphaDetailType)0x4;
            }
            return endIsZero ? (AlphaDetailType)0x5 : (AlphaDetailType)0x6;
        }
        // Fallback path: 0 only when the float at 544 is about 1 and the float at 548 about 0,
        // else 2.
        if (IsNearlyZero(*(float*)(data + 544) - 1f) && IsNearlyZero(*(float*)(data + 548))) {
            return (AlphaDetailType)0x0;
        }
        return (AlphaDetailType)0x2;
    }

    internal unsafe static Color4DetailType GetColor4DetailType(ml.bm.module.AssignContext* context, ml.bm.bmb.EffectEmitter_Quad* param)
    {
        byte* data = (byte*)param;
        // A set byte at 320 decides first, giving 3 or 4 from byte 321 alone; the flag mask is
        // read only when it is clear.
        if (*(int*)(data + 1720) != 0x0) {
            if (data[320] != 0x0) {
                return data[321] == 0x0 ? (Color4DetailType)0x3 : (Color4DetailType)0x4;
            }
            // Result is 0x24 minus 8 for the first flag, 4 for the second, 1 for the third and 2
            // for the fourth. For example, mask 0x1010 gives 36-8-1 = 27 (0x1b), and mask 0x1111
            // gives 0x15.
            switch (GetColor4FlagMask(data)) {
                case 0x0:
                return (Color4DetailType)0x24;
                case 0x1:
                return (Color4DetailType)0x22;
                case 0x10:
                return (Color4DetailType)0x23;
                case 0x11:
                return (Color4DetailType)0x21;
                case 0x100:
                return (Color4DetailType)0x20;
                case 0x101:
                return (Color4DetailType)0x1e;
                case 0x110:
                return (Color4DetailType)0x1f;
                case 0x111:
                return (Color4DetailType)0x1d;
                case 0x1000:
                return (Color4DetailType)0x1c;
                case 0x1001:
                return (Color4DetailType)0x1a;
                case 0x1010:
                return (Color4DetailType)0x1b;
                case 0x1011:
                return (Color4DetailType)0x19;
                case 0x1100:
                return (Color4DetailType)0x18;
                case 0x1101:
                return (Color4DetailType)0x16;
                case 0x1110:
                return (Color4DetailType)0x17;
                case 0x1111:
                default:
                return (Color4DetailType)0x15;
            }
        }
        // Eight three-float vectors at 16-byte steps from 104 are checked against 1 and 0 in turn.
        // The mask switch runs only when at least one of them differs.
        if (data[320] == 0x0) {
            bool isDefault = IsVectorNearly(data, 104, 1f)
                && IsVectorNearly(data, 120, 0f)
                && IsVectorNearly(data, 136, 1f)
                && IsVectorNearly(data, 152, 0f)
                && IsVectorNearly(data, 168, 1f)
                && IsVectorNearly(data, 184, 0f)
                && IsVectorNearly(data, 200, 1f)
                && IsVectorNearly(data, 216, 0f);
            if (!isDefault) {
                // Same table as above shifted down by 16, so results run from 0x5 to 0x14; for
                // example, mask 0x1010 gives 0xb.
                switch (GetColor4FlagMask(data)) {
                    case 0x0:
                    return (Color4DetailType)0x14;
                    case 0x1:
                    return (Color4DetailType)0x12;
                    case 0x10:
                    return (Color4DetailType)0x13;
                    case 0x11:
                    return (Color4DetailType)0x11;
                    case 0x100:
                    return (Color4DetailType)0x10;
                    case 0x101:
                    return (Color4DetailType)0xe;
                    case 0x110:
                    return (Color4DetailType)0xf;
                    case 0x111:
                    return (Color4DetailType)0xd;
                    case 0x1000:
                    return (Color4DetailType)0xc;
                    case 0x1001:
                    return (Color4DetailType)0xa;
                    case 0x1010:
                    return (Color4DetailType)0xb;
                    case 0x1011:
                    return (Color4DetailType)0x9;
                    case 0x1100:
                    return (Color4DetailType)0x8;
                    case 0x1101:
                    return (Color4DetailType)0x6;
                    case 0x1110:
                    return (Color4DetailType)0x7;
                    case 0x1111:
                    default:
                    return (Color4DetailType)0x5;
                }
            }
        }
        // Reached when byte 320 is set on this path or when all eight vectors match; byte 321
        // alone picks 1 or 2.
        return data[321] == 0x0 ? (Color4DetailType)0x1 : (Color4DetailType)0x2;
    }

    internal unsafe static ParentCoordDetailType GetParentCoordDetailType(ml.bm.module.AssignContext* context, ml.bm.bmb.EffectEmitter_Particle* param)
    {
        byte* data = (byte*)param;
        // Only an int exactly equal to 1 counts as inherit; 2 or -1 leave it false.
        bool inherit = 1 == *(int*)(data + 504);
        int coordType = *(int*)(data + 508);
        int attractorType = *(int*)(data + 512);
        // coordType 0, 1 or any other value picks a group, and attractorType 0, 1 or any other
        // value picks within it. In every branch inherit adds 9 to the non-inherit result. For
        // example, coordType 1 with attractorType 5 gives 3, or 12 (0xc) when inherit.
        switch (coordType) {
            case 0x0:
            switch (attractorType) {
                case 0x0:
                return (ParentCoordDetailType)(inherit ? 0x11 : 0x8);
                case 0x1:
                return (ParentCoordDetailType)(inherit ? 0xb : 0x2);
            }
            return (ParentCoordDetailType)(inherit ? 0xe : 0x5);
            case 0x1:
            switch (attractorType) {
                case 0x0:
                return (ParentCoordDetailType)(inherit ? 0xf : 0x6);
                case 0x1:
                return (ParentCoordDetailType)(inherit ? 0x9 : 0x0);
            }
            return (ParentCoordDetailType)(inherit ? 0xc : 0x3);
        }
        switch (attractorType) {
            case 0x0:
            return (ParentCoordDetailType)(inherit ? 0x10 : 0x7);
            case 0x1:
            return (ParentCoordDetailType)(inherit ? 0xa : 0x1);
        }
        return (ParentCoordDetailType)(inherit ? 0xd : 0x4);
    }

    internal unsafe static GenerateShapeDetailType GetGenerateShapeDetailType(ml.bm.module.AssignContext* context, ml.bm.bmb.EffectEmitter_Particle* param)
    {
        byte* data = (byte*)param;
        // The int at 592 selects the shape; values outside 0 to 4 return 0, the same as 0.
        switch (*(int*)(data + 592)) {
            case 0x0:
            return (GenerateShapeDetailType)0x0;
            case 0x1:
            return (GenerateShapeDetailType)0x5;
            case 0x2:
            // Returns 1 only when the four floats from 428 are about 0, 360, 0 and 180.
            // Subtracting from the constants lets 359.9999995 pass; any other spread gives 2.
            if (IsNearlyZero(*(float*)(data + 428))
                && IsNearlyZero(360f - *(float*)(data + 432))
                && IsNearlyZero(*(float*)(data + 436))
                && IsNearlyZero(180f - *(float*)(data + 440))) {
                return (GenerateShapeDetailType)0x1;
            }
            return (GenerateShapeDetailType)0x2;
            case 0x3:
            // Only the first pair is checked here: about 0 and 360 give 3, otherwise 4.
            if (IsNearlyZero(*(float*)(data + 428))
                && IsNearlyZero(360f - *(float*)(data + 432))) {
                return (GenerateShapeDetailType)0x3;
            }
            return (GenerateShapeDetailType)0x4;
            case 0x4:
            // The int at 596 maps 1 to 7 and 2 to 8; any other value, including 0, gives 6.
            switch (*(int*)(data + 596)) {
                case 0x1:
                return (GenerateShapeDetailType)0x7;
                case 0x2:
                return (GenerateShapeDetailType)0x8;
            }
            return (GenerateShapeDetailType)0x6;
        }
        return (GenerateShapeDetailType)0x0;
    }
}
