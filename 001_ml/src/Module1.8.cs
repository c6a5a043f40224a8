/*
 * Maps fields read at fixed byte offsets of an EffectEmitter_Particle record to the DetailType
 * values of the UV trimming, flipping and translation traits. Each method is a lookup that only
 * reads the pointed-to record and returns an enum cast from a small integer. The X and Y variants
 * of flipping and of translation apply the same decision logic to different offsets, so a change
 * to one axis usually has to be mirrored in the other. The methods share no state and can be
 * called in any order.
 */
using System;

internal partial class Module1
{
	/// <summary>
	/// Picks a trimming detail type by one of two paths. When the int at offset 1728 is nonzero,
	/// the result is 0, 1 or 2. Otherwise the mode at 1752 selects 0 or a value from 3 to 12. The
	/// byte at 229 acts as a flag in both paths.
	/// </summary>
	internal static unsafe ml.bm.module.uv_trimming.Traits.DetailType GetUvTrimmingDetailType(ml.bm.module.AssignContext* context, ml.bm.bmb.EffectEmitter_Particle* param)
	{
		ml.bm.module.uv_trimming.Traits.DetailType detailType;
		// A nonzero value takes the three-way path. The short at 1778 is tested first, so when it
		// is zero the result is 0 and the byte at 229 is never consulted.
		if (*(int*)((byte*)param + 1728) != 0)
		{
			int value;
			if ((int)(*(short*)((byte*)param + 1778)) == 0)
			{
				value = 0;
			}
			else if ((int)(*(byte*)((byte*)param + 229)) == 0)
			{
				value = 1;
			}
			else
			{
				value = 2;
			}
			detailType = (ml.bm.module.uv_trimming.Traits.DetailType)value;
		}
		else
		{
			// Each mode from 1 to 5 yields a pair of results, and a nonzero flag byte at 229 adds
			// 5 to the base. Mode 1 gives 3 or 8, mode 2 gives 5 or 10, mode 3 gives 4 or 9, mode
			// 4 gives 6 or 11, and mode 5 gives 7 or 12. Modes 2 and 3 do not map in ascending
			// order.
			switch (*(int*)((byte*)param + 1752))
			{
			case 0:
				detailType = (ml.bm.module.uv_trimming.Traits.DetailType)0;
				break;
			case 1:
				if ((int)(*(byte*)((byte*)param + 229)) != 0)
				{
					detailType = (ml.bm.module.uv_trimming.Traits.DetailType)8;
				}
				else
				{
					detailType = (ml.bm.module.uv_trimming.Traits.DetailType)3;
				}
				break;
			case 2:
				if ((int)(*(byte*)((byte*)param + 229)) != 0)
				{
					detailType = (ml.bm.module.uv_trimming.Traits.DetailType)10;
				}
				else
				{
					detailType = (ml.bm.module.uv_trimming.Traits.DetailType)5;
				}
				break;
			case 3:
				if ((int)(*(byte*)((byte*)param + 229)) != 0)
				{
					detailType = (ml.bm.module.uv_trimming.Traits.DetailType)9;
				}
				else
				{
					detailType = (ml.bm.module.uv_trimming.Traits.DetailType)4;
				}
				break;
			case 4:
				if ((int)(*(byte*)((byte*)param + 229)) != 0)
				{
					detailType = (ml.bm.module.uv_trimming.Traits.DetailType)11;
				}
				else
				{
					detailType = (ml.bm.module.uv_trimming.Traits.DetailType)6;
				}
				break;
			case 5:
				if ((int)(*(byte*)((byte*)param + 229)) != 0)
				{
					detailType = (ml.bm.module.uv_trimming.Traits.DetailType)12;
				}
				else
				{
					detailType = (ml.bm.module.uv_trimming.Traits.DetailType)7;
				}
				break;
			// Mode values outside 0 to 5, including negatives, fall back to 0, the same result as
			// mode 0.
			default:
				detailType = (ml.bm.module.uv_trimming.Traits.DetailType)0;
				break;
			}
		}
		return detailType;
	}

	/// <summary>
	/// Combines the mode int at 1732 with the int at 1736 into one of nine distinct flipping detail
	/// types, 0 to 8. For example, mode 1 with 1736 equal to 1 returns 3, and mode 1 with 1736
	/// equal to 9 returns 7.
	/// </summary>
	internal static unsafe ml.bm.module.uv_flipping.Traits.DetailType GetUvFlippingXDetailType(ml.bm.module.AssignContext* context, ml.bm.bmb.EffectEmitter_Particle* param)
	{
		switch (*(int*)((byte*)param + 1732))
		{
		case 0:
			if (*(int*)((byte*)param + 1736) != 0)
			{
				int value;
				if (*(int*)((byte*)param + 1736) != 1)
				{
					value = 5;
				}
				else
				{
					value = 2;
				}
				return (ml.bm.module.uv_flipping.Traits.DetailType)value;
			}
			return (ml.bm.module.uv_flipping.Traits.DetailType)0;
		case 1:
			if (*(int*)((byte*)param + 1736) != 0)
			{
				int value;
				if (*(int*)((byte*)param + 1736) != 1)
				{
					value = 7;
				}
				else
				{
					value = 3;
				}
				return (ml.bm.module.uv_flipping.Traits.DetailType)value;
			}
			return (ml.bm.module.uv_flipping.Traits.DetailType)1;
		}
		// Any mode other than 0 or 1 lands here. Unlike those two modes, a value of 1 at 1736 maps
		// to the larger result 8, while any other nonzero value maps to 6.
		if (*(int*)((byte*)param + 1736) == 0)
		{
			return (ml.bm.module.uv_flipping.Traits.DetailType)4;
		}
		int otherValue;
		if (*(int*)((byte*)param + 1736) != 1)
		{
			otherValue = 6;
		}
		else
		{
			otherValue = 8;
		}
		return (ml.bm.module.uv_flipping.Traits.DetailType)otherValue;
	}

	/// <summary>
	/// Uses the same mapping as the X variant, reading the mode from 1740 and the second int from
	/// 1744. Keep the two tables in step when changing either.
	/// </summary>
	internal static unsafe ml.bm.module.uv_flipping.Traits.DetailType GetUvFlippingYDetailType(ml.bm.module.AssignContext* context, ml.bm.bmb.EffectEmitter_Particle* param)
	{
		switch (*(int*)((byte*)param + 1740))
		{
		case 0:
			if (*(int*)((byte*)param + 1744) != 0)
			{
				int value;
				if (*(int*)((byte*)param + 1744) != 1)
				{
					value = 5;
				}
				else
				{
					value = 2;
				}
				return (ml.bm.module.uv_flipping.Traits.DetailType)value;
			}
			return (ml.bm.module.uv_flipping.Traits.DetailType)0;
		case 1:
			if (*(int*)((byte*)param + 1744) != 0)
			{
				int value;
				if (*(int*)((byte*)param + 1744) != 1)
				{
					value = 7;
				}
				else
				{
					value = 3;
				}
				return (ml.bm.module.uv_flipping.Traits.DetailType)value;
			}
			return (ml.bm.module.uv_flipping.Traits.DetailType)1;
		}
		if (*(int*)((byte*)param + 1744) == 0)
		{
			return (ml.bm.module.uv_flipping.Traits.DetailType)4;
		}
		int otherValue;
		if (*(int*)((byte*)param + 1744) != 1)
		{
			otherValue = 6;
		}
		else
		{
			otherValue = 8;
		}
		return (ml.bm.module.uv_flipping.Traits.DetailType)otherValue;
	}

	/// <summary>
	/// Chooses a translation detail type from the mode at 1800 by testing three-float vectors for
	/// being effectively zero. A component counts as zero when its absolute value is below 1E-06,
	/// so 5E-07 counts as zero but 2E-06 does not. A NaN component fails the comparison and counts
	/// as nonzero.
	/// </summary>
	internal static unsafe ml.bm.module.uv_translation.Traits.DetailType GetUvTranslationXDetailType(ml.bm.module.AssignContext* context, ml.bm.bmb.EffectEmitter_Particle* param)
	{
		switch (*(int*)((byte*)param + 1800))
		{
		case 0:
			// Returns 0 only when all six consecutive floats of the vectors at 876 and 888 are
			// near zero. A single nonzero component gives 1.
			if ((float)Math.Abs((double)(*(float*)((byte*)param + 876))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 876 + 4))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 876 + 8))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 888))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 888 + 4))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 888 + 8))) < 1E-06f)
			{
				return (ml.bm.module.uv_translation.Traits.DetailType)0;
			}
			return (ml.bm.module.uv_translation.Traits.DetailType)1;
		case 1:
			// The checks run from the pair at 924/936 to 900/912 and then to 876/888, and the
			// first pair with any nonzero component decides the result: 3, then 2, then 1. The
			// result is 0 only when all eighteen floats are near zero.
			if (!((float)Math.Abs((double)(*(float*)((byte*)param + 924))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 924 + 4))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 924 + 8))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 936))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 936 + 4))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 936 + 8))) < 1E-06f))
			{
				return (ml.bm.module.uv_translation.Traits.DetailType)3;
			}
			if (!((float)Math.Abs((double)(*(float*)((byte*)param + 900))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 900 + 4))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 900 + 8))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 912))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 912 + 4))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 912 + 8))) < 1E-06f))
			{
				return (ml.bm.module.uv_translation.Traits.DetailType)2;
			}
			// This is reached only when both higher-priority pairs are entirely near zero, and it
			// repeats the mode 0 test.
			if ((float)Math.Abs((double)(*(float*)((byte*)param + 876))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 876 + 4))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 876 + 8))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 888))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 888 + 4))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 888 + 8))) < 1E-06f)
			{
				return (ml.bm.module.uv_translation.Traits.DetailType)0;
			}
			return (ml.bm.module.uv_translation.Traits.DetailType)1;
		case 2:
		{
			ml.bm.module.uv_translation.Traits.DetailType detailType;
			// The int at 1424 gates this mode: zero returns 0 without looking at any vector.
			// Otherwise only the vector at 888 decides, giving 5 when nonzero and 4 when near
			// zero. The vector at 876 is not consulted.
			if (*(int*)((byte*)param + 1424) == 0)
			{
				detailType = (ml.bm.module.uv_translation.Traits.DetailType)0;
			}
			else
			{
				int value;
				if (!((float)Math.Abs((double)(*(float*)((byte*)param + 888))) < 1E-06f
					&& (float)Math.Abs((double)(*(float*)((byte*)param + 888 + 4))) < 1E-06f
					&& (float)Math.Abs((double)(*(float*)((byte*)param + 888 + 8))) < 1E-06f))
				{
					value = 5;
				}
				else
				{
					value = 4;
				}
				detailType = (ml.bm.module.uv_translation.Traits.DetailType)value;
			}
			return detailType;
		}
		case 3:
			// This works like mode 2 but is gated by the int at 1440 and decides on the vector at
			// 912. It gives 7 when any component is nonzero and 6 when all are near zero.
			if (*(int*)((byte*)param + 1440) == 0)
			{
				return (ml.bm.module.uv_translation.Traits.DetailType)0;
			}
			int accelerationValue;
			if (!((float)Math.Abs((double)(*(float*)((byte*)param + 912))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 912 + 4))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 912 + 8))) < 1E-06f))
			{
				accelerationValue = 7;
			}
			else
			{
				accelerationValue = 6;
			}
			return (ml.bm.module.uv_translation.Traits.DetailType)accelerationValue;
		}
		// Any mode other than 0 to 3 returns 0.
		return (ml.bm.module.uv_translation.Traits.DetailType)0;
	}

	/// <summary>
	/// Mirrors the X variant with the mode read at 1820. Each vector offset is 228 bytes higher
	/// (1104 through 1164 versus 876 through 936), and the gating ints at 1520 and 1536 sit 96
	/// bytes above 1424 and 1440.
	/// </summary>
	internal static unsafe ml.bm.module.uv_translation.Traits.DetailType GetUvTranslationYDetailType(ml.bm.module.AssignContext* context, ml.bm.bmb.EffectEmitter_Particle* param)
	{
		switch (*(int*)((byte*)param + 1820))
		{
		case 0:
			if ((float)Math.Abs((double)(*(float*)((byte*)param + 1104))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 1104 + 4))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 1104 + 8))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 1116))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 1116 + 4))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 1116 + 8))) < 1E-06f)
			{
				return (ml.bm.module.uv_translation.Traits.DetailType)0;
			}
			return (ml.bm.module.uv_translation.Traits.DetailType)1;
		case 1:
			// Uses the same priority order as the X axis: the pair at 1152/1164 yields 3, then
			// 1128/1140 yields 2, then 1104/1116 yields 1, and otherwise 0.
			if (!((float)Math.Abs((double)(*(float*)((byte*)param + 1152))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 1152 + 4))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 1152 + 8))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 1164))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 1164 + 4))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 1164 + 8))) < 1E-06f))
			{
				return (ml.bm.module.uv_translation.Traits.DetailType)3;
			}
			if (!((float)Math.Abs((double)(*(float*)((byte*)param + 1128))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 1128 + 4))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 1128 + 8))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 1140))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 1140 + 4))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 1140 + 8))) < 1E-06f))
			{
				return (ml.bm.module.uv_translation.Traits.DetailType)2;
			}
			if ((float)Math.Abs((double)(*(float*)((byte*)param + 1104))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 1104 + 4))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 1104 + 8))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 1116))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 1116 + 4))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 1116 + 8))) < 1E-06f)
			{
				return (ml.bm.module.uv_translation.Traits.DetailType)0;
			}
			return (ml.bm.module.uv_translation.Traits.DetailType)1;
		case 2:
		{
			ml.bm.module.uv_translation.Traits.DetailType detailType;
			if (*(int*)((byte*)param + 1520) == 0)
			{
				detailType = (ml.bm.module.uv_translation.Traits.DetailType)0;
			}
			else
			{
				int value;
				// Once the int at 1520 is nonzero, only the vector at 1116 is tested. The result
				// is 5 when any component's absolute value is not below 1E-06, and 4 otherwise.
				if (!((float)Math.Abs((double)(*(float*)((byte*)param + 1116))) < 1E-06f
					&& (float)Math.Abs((double)(*(float*)((byte*)param + 1116 + 4))) < 1E-06f
					&& (float)Math.Abs((double)(*(float*)((byte*)param + 1116 + 8))) < 1E-06f))
				{
					value = 5;
				}
				else
				{
					value = 4;
				}
				detailType = (ml.bm.module.uv_translation.Traits.DetailType)value;
			}
			return detailType;
		}
		case 3:
			if (*(int*)((byte*)param + 1536) == 0)
			{
				return (ml.bm.module.uv_translation.Traits.DetailType)0;
			}
			int accelerationValue;
			// With the int at 1536 nonzero, the vector at 1140 decides: 7 if any component is
			// nonzero, else 6.
			if (!((float)Math.Abs((double)(*(float*)((byte*)param + 1140))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 1140 + 4))) < 1E-06f
				&& (float)Math.Abs((double)(*(float*)((byte*)param + 1140 + 8))) < 1E-06f))
			{
				accelerationValue = 7;
			}
			else
			{
				accelerationValue = 6;
			}
			return (ml.bm.module.uv_translation.Traits.DetailType)accelerationValue;
		}
		// Any mode outside 0 to 3 returns 0, matching the X axis fallback.
		return (ml.bm.module.uv_translation.Traits.DetailType)0;
	}
}
