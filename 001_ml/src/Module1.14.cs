/*
 * Chooses detail-type codes for the UV rotation and UV scaling modules of a stripe emitter by
 * reading raw fields at fixed byte offsets from the parameter pointer. Each selector switches on a
 * mode integer, then tests three-float vectors against zero or one within a small tolerance.
 * Neither selector reads its context argument.
 */
using ml;
using ml.bm;
using ml.bm.bmb;
using ml.bm.module;
using System;
using System.Windows.Forms;

internal partial class Module1
{
	/// <summary>
	/// Components within 1e-06 of the target value count as equal to it.
	/// </summary>
	private const float Epsilon = 1e-06f;

	/// <summary>
	/// Reads three consecutive floats starting offset bytes past param and returns true only when
	/// every one has magnitude under Epsilon, so the offset must leave 12 readable bytes.
	/// </summary>
	private static unsafe bool IsZeroVector(EffectEmitter_Stripe* param, long offset)
	{
		float* v = (float*)((long)param + offset);
		return Math.Abs(v[0]) < Epsilon && Math.Abs(v[1]) < Epsilon && Math.Abs(v[2]) < Epsilon;
	}

	/// <summary>
	/// Same three-float read, but each component must lie within Epsilon of 1.
	/// </summary>
	private static unsafe bool IsOneVector(EffectEmitter_Stripe* param, long offset)
	{
		float* v = (float*)((long)param + offset);
		return Math.Abs(v[0] - 1f) < Epsilon && Math.Abs(v[1] - 1f) < Epsilon && Math.Abs(v[2] - 1f) < Epsilon;
	}

	internal unsafe static ml.bm.module.uv_rotation.Traits.DetailType GetUvRotationDetailType(AssignContext* context, EffectEmitter_Stripe* param)
	{
		switch (*(int*)((long)param + 1832L))
		{
			// Mode 0 returns 1 as soon as either vector at 1200 or 1212 is nonzero, otherwise 0.
			case 0:
				if (IsZeroVector(param, 1200L) && IsZeroVector(param, 1212L))
				{
					return (ml.bm.module.uv_rotation.Traits.DetailType)0;
				}
				return (ml.bm.module.uv_rotation.Traits.DetailType)1;
			case 1:
				// Pairs are tested from the highest offsets down, so a nonzero pair at 1248/1260
				// returns 3 even when the lower pairs are also nonzero.
				if (!IsZeroVector(param, 1248L) || !IsZeroVector(param, 1260L))
				{
					return (ml.bm.module.uv_rotation.Traits.DetailType)3;
				}
				if (!IsZeroVector(param, 1224L) || !IsZeroVector(param, 1236L))
				{
					return (ml.bm.module.uv_rotation.Traits.DetailType)2;
				}
				if (!IsZeroVector(param, 1200L) || !IsZeroVector(param, 1212L))
				{
					return (ml.bm.module.uv_rotation.Traits.DetailType)1;
				}
				return (ml.bm.module.uv_rotation.Traits.DetailType)0;
			case 2:
				// Modes 2 and 3 check an int flag first and return 0 whenever it is zero, whatever
				// the vectors hold.
				if (*(int*)((long)param + 1544L) == 0)
				{
					return (ml.bm.module.uv_rotation.Traits.DetailType)0;
				}
				return IsZeroVector(param, 1212L) ? (ml.bm.module.uv_rotation.Traits.DetailType)4 : (ml.bm.module.uv_rotation.Traits.DetailType)5;
			case 3:
				if (*(int*)((long)param + 1560L) == 0)
				{
					return (ml.bm.module.uv_rotation.Traits.DetailType)0;
				}
				return IsZeroVector(param, 1236L) ? (ml.bm.module.uv_rotation.Traits.DetailType)6 : (ml.bm.module.uv_rotation.Traits.DetailType)7;
			// Any other mode value, including a negative one, falls back to 0.
			default:
				return (ml.bm.module.uv_rotation.Traits.DetailType)0;
		}
	}

	internal unsafe static ml.bm.module.uv_scaling.Traits.DetailType GetUvScalingDetailType(AssignContext* context, EffectEmitter_Stripe* param)
	{
		switch (*(int*)((long)param + 1816L))
		{
			case 0:
				// The base pair here mixes tests: the vector at 1044 must be (1,1,1) and the one
				// at 1056 must be (0,0,0) for code 0, so an all-zero vector at 1044 gives code 1.
				if (IsOneVector(param, 1044L) && IsZeroVector(param, 1056L))
				{
					return (ml.bm.module.uv_scaling.Traits.DetailType)0;
				}
				return (ml.bm.module.uv_scaling.Traits.DetailType)1;
			case 1:
				if (!IsZeroVector(param, 1092L) || !IsZeroVector(param, 1104L))
				{
					return (ml.bm.module.uv_scaling.Traits.DetailType)3;
				}
				if (!IsZeroVector(param, 1068L) || !IsZeroVector(param, 1080L))
				{
					return (ml.bm.module.uv_scaling.Traits.DetailType)2;
				}
				if (!IsOneVector(param, 1044L) || !IsZeroVector(param, 1056L))
				{
					return (ml.bm.module.uv_scaling.Traits.DetailType)1;
				}
				return (ml.bm.module.uv_scaling.Traits.DetailType)0;
			case 2:
				if (*(int*)((long)param + 1480L) == 0)
				{
					return (ml.bm.module.uv_scaling.Traits.DetailType)0;
				}
				return IsZeroVector(param, 1056L) ? (ml.bm.module.uv_scaling.Traits.DetailType)4 : (ml.bm.module.uv_scaling.Traits.DetailType)5;
			case 3:
				if (*(int*)((long)param + 1496L) == 0)
				{
					return (ml.bm.module.uv_scaling.Traits.DetailType)0;
				}
				return IsZeroVector(param, 1080L) ? (ml.bm.module.uv_scaling.Traits.DetailType)6 : (ml.bm.module.uv_scaling.Traits.DetailType)7;
			default:
				// Any mode outside 0 to 3 also falls back to 0.
				return (ml.bm.module.uv_scaling.Traits.DetailType)0;
		}
	}
}
