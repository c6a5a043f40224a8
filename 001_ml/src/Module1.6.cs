/*
 * Maps a particle emitter's raw memory to a numbered DetailType by reading fields at fixed byte
 * offsets. dez reads a mode integer at offset 1620 and tests float fields against 0 and 1 within a
 * small tolerance. When the byte at 223 is nonzero it tests single floats and returns codes 15–28;
 * otherwise it tests groups of three floats and returns 0–14. The first two bytes of context
 * choose between the two codes of each pair. The helpers dereference raw offsets with no bounds
 * checks, so param must point to at least 1624 readable bytes.
 */
using System;
using System.Windows.Forms;


using AssignContext = ml.bm.module.AssignContext;
using EffectEmitter_Particle = ml.bm.bmb.EffectEmitter_Particle;
using DetailType = ml.bm.module.scaling.Traits.DetailType;

internal partial class Module1
{
    internal static unsafe DetailType dez(AssignContext* context, EffectEmitter_Particle* param)
    {
        bool flag;
        // flag is true when either of the first two context bytes is nonzero, and it then picks
        // the second code of a pair, e.g. 24 rather than 18.
        if ((*((byte*)context) == 0) && (*(((byte*)context) + 1) == 0))
        {
            flag = false;
        }
        else
        {
            flag = true;
        }

        // Each code in this scalar branch is its vector counterpart plus 14 (15 vs 1, 24 vs 10),
        // except 0, which is the same in both branches.
        if (*(((byte*)param) + 223) != 0)
        {
            // A mode outside 0–3 matches no case here, so control falls through to the vector
            // switch below, whose default returns 0.
            switch (ReadInt(param, 1620))
            {
                case 0:
                    return (IsOne(ReadFloat(param, 780)) && IsZero(ReadFloat(param, 792)))
                        ? (DetailType)15
                        : (DetailType)16;
                case 1:
                    // The group at 828/840 is checked before 804/816, so a nonzero value at 828
                    // wins even if 804 is also nonzero.
                    if (!(IsZero(ReadFloat(param, 828)) && IsZero(ReadFloat(param, 840))))
                    {
                        return flag ? (DetailType)24 : (DetailType)18;
                    }
                    if (!(IsZero(ReadFloat(param, 804)) && IsZero(ReadFloat(param, 816))))
                    {
                        return flag ? (DetailType)23 : (DetailType)17;
                    }
                    return (IsOne(ReadFloat(param, 780)) && IsZero(ReadFloat(param, 792)))
                        ? (DetailType)15
                        : (DetailType)16;
                case 2:
                    // A zero int at 1392 returns 0 whatever flag is.
                    if (ReadInt(param, 1392) == 0)
                    {
                        return (DetailType)0;
                    }
                    if (IsZero(ReadFloat(param, 792)))
                    {
                        return flag ? (DetailType)25 : (DetailType)19;
                    }
                    return flag ? (DetailType)26 : (DetailType)20;
                case 3:
                    // A zero int at 1408 falls back to the same one/zero test that mode 0 uses.
                    if (ReadInt(param, 1408) == 0)
                    {
                        return (IsOne(ReadFloat(param, 780)) && IsZero(ReadFloat(param, 792)))
                            ? (DetailType)15
                            : (DetailType)16;
                    }
                    if (IsZero(ReadFloat(param, 816)))
                    {
                        return flag ? (DetailType)27 : (DetailType)21;
                    }
                    return flag ? (DetailType)28 : (DetailType)22;
            }
        }

        // Reached when the byte at 223 is zero, or when the mode matched no case above.
        switch (ReadInt(param, 1620))
        {
            case 0:
                return (IsOneVector(param, 780) && IsZeroVector(param, 792))
                    ? (DetailType)1
                    : (DetailType)2;
            case 1:
                if (!(IsZeroVector(param, 828) && IsZeroVector(param, 840)))
                {
                    return flag ? (DetailType)10 : (DetailType)4;
                }
                if (!(IsZeroVector(param, 804) && IsZeroVector(param, 816)))
                {
                    return flag ? (DetailType)9 : (DetailType)3;
                }
                return (IsOneVector(param, 780) && IsZeroVector(param, 792))
                    ? (DetailType)1
                    : (DetailType)2;
            case 2:
                if (ReadInt(param, 1392) == 0)
                {
                    return (DetailType)0;
                }
                if (IsZeroVector(param, 792))
                {
                    return flag ? (DetailType)11 : (DetailType)5;
                }
                return flag ? (DetailType)12 : (DetailType)6;
            case 3:
                if (ReadInt(param, 1408) == 0)
                {
                    return (IsOneVector(param, 780) && IsZeroVector(param, 792))
                        ? (DetailType)1
                        : (DetailType)2;
                }
                if (IsZeroVector(param, 816))
                {
                    return flag ? (DetailType)13 : (DetailType)7;
                }
                return flag ? (DetailType)14 : (DetailType)8;
            default:
                return (DetailType)0;
        }
    }

    private static unsafe float ReadFloat(EffectEmitter_Particle* param, int offset)
    {
        // No alignment or range check is made; the caller's pointer must already be valid.
        return *((float*)(((byte*)param) + offset));
    }

    private static unsafe int ReadInt(EffectEmitter_Particle* param, int offset)
    {
        return *((int*)(((byte*)param) + offset));
    }

    private static bool IsZero(float value)
    {
        // The tolerance is absolute, so 5E-07 counts as zero and 2E-06 does not; NaN fails the
        // comparison and is therefore neither zero nor one.
        return ((float)System.Math.Abs((double)value)) < 1E-06f;
    }

    private static bool IsOne(float value)
    {
        return ((float)System.Math.Abs((double)(value - 1f))) < 1E-06f;
    }

    private static unsafe bool IsZeroVector(EffectEmitter_Particle* param, int offset)
    {
        // Covers three consecutive floats 4 bytes apart, so offset 780 tests 780, 784 and 788; the
        // && stops at the first component that is not near zero.
        return IsZero(ReadFloat(param, offset))
            && IsZero(ReadFloat(param, offset + 4))
            && IsZero(ReadFloat(param, offset + 8));
    }

    private static unsafe bool IsOneVector(EffectEmitter_Particle* param, int offset)
    {
        // All three components must lie within 1E-06 of 1 for the vector to count as one.
        return IsOne(ReadFloat(param, offset))
            && IsOne(ReadFloat(param, offset + 4))
            && IsOne(ReadFloat(param, offset + 8));
    }
}
