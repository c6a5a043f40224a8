/*
 * Classifies a stripe emitter's UV translation and UV rotation settings into a detail type by
 * reading raw fields at fixed byte offsets in the emitter struct. Each classifier switches on a
 * mode integer, then tests whether three-float vectors are near zero or whether an int field is
 * zero to pick a type. Both share the ReadInt and IsZeroVector helpers.
 */
using System;

using TranslationDetailType = ml.bm.module.uv_translation.Traits.DetailType;
using RotationDetailType = ml.bm.module.uv_rotation.Traits.DetailType;

internal partial class Module1
{
	/// <summary>
	/// Absolute tolerance applied to each component; for example, 5E-07 counts as zero and 2E-06
	/// does not.
	/// </summary>
	private const float ZeroTolerance = 1E-06f;

	/// <summary>
	/// The offset is counted in bytes from the start of the emitter, not in ints, and is not
	/// range-checked.
	/// </summary>
	private unsafe static int ReadInt(ml.bm.bmb.EffectEmitter_Stripe* emitter, int offset)
	{
		return *(int*)((byte*)emitter + offset);
	}

	/// <summary>
	/// Returns true only when all three consecutive floats at the byte offset are within tolerance
	/// of zero. A NaN component fails the comparison, so it makes the vector count as nonzero.
	/// </summary>
	private unsafe static bool IsZeroVector(ml.bm.bmb.EffectEmitter_Stripe* emitter, int offset)
	{
		float* v = (float*)((byte*)emitter + offset);
		return Math.Abs(v[0]) < ZeroTolerance && Math.Abs(v[1]) < ZeroTolerance && Math.Abs(v[2]) < ZeroTolerance;
	}

	internal unsafe static TranslationDetailType GetUvTranslationDetailType(ml.bm.module.AssignContext* context, ml.bm.bmb.EffectEmitter_Stripe* emitter)
	{
		// The mode chooses which fields are inspected, and any unlisted mode yields None.
		switch (ReadInt(emitter, 1828))
		{
		case 0:
			if (IsZeroVector(emitter, 1128) && IsZeroVector(emitter, 1140))
			{
				return TranslationDetailType.None;
			}
			return TranslationDetailType.Constant;
		case 1:
			// Checks run from most to least specific, so a nonzero vector in this pair returns
			// RandomAccel even when the later pairs are also set.
			if (!(IsZeroVector(emitter, 1176) && IsZeroVector(emitter, 1188)))
			{
				return TranslationDetailType.RandomAccel;
			}
			if (!(IsZeroVector(emitter, 1152) && IsZeroVector(emitter, 1164)))
			{
				return TranslationDetailType.Random;
			}
			if (IsZeroVector(emitter, 1128) && IsZeroVector(emitter, 1140))
			{
				return TranslationDetailType.None;
			}
			return TranslationDetailType.Constant;
		case 2:
			// A zero int here returns None whatever the vectors hold; otherwise the vector at 1140
			// decides between Curve and CurveOffset.
			if (ReadInt(emitter, 1512) == 0)
			{
				return TranslationDetailType.None;
			}
			return IsZeroVector(emitter, 1140) ? TranslationDetailType.Curve : TranslationDetailType.CurveOffset;
		case 3:
			if (ReadInt(emitter, 1528) == 0)
			{
				return TranslationDetailType.None;
			}
			return IsZeroVector(emitter, 1164) ? TranslationDetailType.Keyframe : TranslationDetailType.KeyframeOffset;
		default:
			return TranslationDetailType.None;
		}
	}

	internal unsafe static RotationDetailType GetUvRotationDetailType(ml.bm.module.AssignContext* context, ml.bm.bmb.EffectEmitter_Stripe* emitter)
	{
		// Uses the same decision structure as the translation classifier, with different offsets.
		switch (ReadInt(emitter, 1812))
		{
		case 0:
			if (IsZeroVector(emitter, 972) && IsZeroVector(emitter, 984))
			{
				return RotationDetailType.None;
			}
			return RotationDetailType.Constant;
		case 1:
			if (!(IsZeroVector(emitter, 1020) && IsZeroVector(emitter, 1032)))
			{
				return RotationDetailType.RandomAccel;
			}
			if (!(IsZeroVector(emitter, 996) && IsZeroVector(emitter, 1008)))
			{
				return RotationDetailType.Random;
			}
			if (IsZeroVector(emitter, 972) && IsZeroVector(emitter, 984))
			{
				return RotationDetailType.None;
			}
			return RotationDetailType.Constant;
		case 2:
			if (ReadInt(emitter, 1448) == 0)
			{
				return RotationDetailType.None;
			}
			return IsZeroVector(emitter, 984) ? RotationDetailType.Curve : RotationDetailType.CurveOffset;
		case 3:
			if (ReadInt(emitter, 1464) == 0)
			{
				return RotationDetailType.None;
			}
			return IsZeroVector(emitter, 1008) ? RotationDetailType.Keyframe : RotationDetailType.KeyframeOffset;
		default:
			return RotationDetailType.None;
		}
	}
}
