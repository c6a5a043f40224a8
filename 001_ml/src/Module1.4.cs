/*
 * Chooses detail-type enum values for uv_scaling, texture_color_scale and texture_alpha_scale by
 * reading fields of an EffectEmitter_Quad at fixed byte offsets. A selector integer or flag read
 * from the quad picks a branch, and each branch then tests whether float triples or single floats
 * lie within 1E-06 of zero or one. dep and deq share one decision tree over two separate blocks of
 * offsets, der and des share another, and det applies the same shape to single floats. The methods
 * only read memory and do not depend on one another, so they may be called in any order; the
 * pointer must reach a whole quad, since no bounds are checked.
 */
using System;

internal static unsafe partial class Module1
{
	/// <summary>
	/// The comparison is strictly less-than, so exactly 1E-06 is not near zero while 5E-07 is.
	/// </summary>
	private static bool IsNearZero(float value)
	{
		return Math.Abs(value) < 1E-06f;
	}

	/// <summary>
	/// For example, 1.0000005 differs from one by 5E-07 and passes, while 0.999 fails.
	/// </summary>
	private static bool IsNearOne(float value)
	{
		return Math.Abs(value - 1f) < 1E-06f;
	}

	/// <summary>
	/// Reads three consecutive floats at address, +4 and +8 as one 12-byte vector; &amp;&amp; stops
	/// at the first component that fails, so later components are then not read.
	/// </summary>
	private static bool IsZeroVector(nint address)
	{
		return IsNearZero(*(float*)address)
			&& IsNearZero(*(float*)(address + 4))
			&& IsNearZero(*(float*)(address + 8));
	}

	/// <summary>
	/// Uses the same layout as IsZeroVector, and all three components must be within tolerance of
	/// one.
	/// </summary>
	private static bool IsOneVector(nint address)
	{
		return IsNearOne(*(float*)address)
			&& IsNearOne(*(float*)(address + 4))
			&& IsNearOne(*(float*)(address + 8));
	}

	/// <summary>
	/// The int at offset 1952 selects the branch, and any value outside 0 to 3 falls to Style0.
	/// </summary>
	internal static ml.bm.module.uv_scaling.Traits.DetailType dep(ml.bm.module.AssignContext* context, ml.bm.bmb.EffectEmitter_Quad* param)
	{
		switch (*(int*)((nint)param + 1952))
		{
		case 0:
			// Style0 needs the vector at 1116 to be all ones and the one at 1128 all zeros;
			// (1,1,1) with (0,0,0.5) gives Style1.
			if (IsOneVector((nint)param + 1116) && IsZeroVector((nint)param + 1128))
			{
				return ml.bm.module.uv_scaling.Traits.DetailType.Style0;
			}
			return ml.bm.module.uv_scaling.Traits.DetailType.Style1;
		case 1:
			// DataMode is tested before WrapMode, so DataMode wins when both vector pairs are
			// nonzero; only when both pairs are zero does this case reach the same test as case 0.
			if (!(IsZeroVector((nint)param + 1164) && IsZeroVector((nint)param + 1176)))
			{
				return ml.bm.module.uv_scaling.Traits.DetailType.DataMode;
			}
			if (!(IsZeroVector((nint)param + 1140) && IsZeroVector((nint)param + 1152)))
			{
				return ml.bm.module.uv_scaling.Traits.DetailType.WrapMode;
			}
			if (IsOneVector((nint)param + 1116) && IsZeroVector((nint)param + 1128))
			{
				return ml.bm.module.uv_scaling.Traits.DetailType.Style0;
			}
			return ml.bm.module.uv_scaling.Traits.DetailType.Style1;
		case 2:
			// A zero flag at 1584 returns Style0 without reading any vector.
			if (*(int*)((nint)param + 1584) == 0)
			{
				return ml.bm.module.uv_scaling.Traits.DetailType.Style0;
			}
			return IsZeroVector((nint)param + 1128)
				? ml.bm.module.uv_scaling.Traits.DetailType.Style4
				: ml.bm.module.uv_scaling.Traits.DetailType.Style5;
		case 3:
			// Mirrors case 2, using the flag at 1600 and the vector at 1152.
			if (*(int*)((nint)param + 1600) == 0)
			{
				return ml.bm.module.uv_scaling.Traits.DetailType.Style0;
			}
			return IsZeroVector((nint)param + 1152)
				? ml.bm.module.uv_scaling.Traits.DetailType.Style6
				: ml.bm.module.uv_scaling.Traits.DetailType.Style7;
		default:
			return ml.bm.module.uv_scaling.Traits.DetailType.Style0;
		}
	}

	/// <summary>
	/// Follows the same decision tree as dep over a second block: selector at 1972, vectors from
	/// 1344 to 1404, flags at 1680 and 1696.
	/// </summary>
	internal static ml.bm.module.uv_scaling.Traits.DetailType deq(ml.bm.module.AssignContext* context, ml.bm.bmb.EffectEmitter_Quad* param)
	{
		switch (*(int*)((nint)param + 1972))
		{
		case 0:
			if (IsOneVector((nint)param + 1344) && IsZeroVector((nint)param + 1356))
			{
				return ml.bm.module.uv_scaling.Traits.DetailType.Style0;
			}
			return ml.bm.module.uv_scaling.Traits.DetailType.Style1;
		case 1:
			if (!(IsZeroVector((nint)param + 1392) && IsZeroVector((nint)param + 1404)))
			{
				return ml.bm.module.uv_scaling.Traits.DetailType.DataMode;
			}
			if (!(IsZeroVector((nint)param + 1368) && IsZeroVector((nint)param + 1380)))
			{
				return ml.bm.module.uv_scaling.Traits.DetailType.WrapMode;
			}
			if (IsOneVector((nint)param + 1344) && IsZeroVector((nint)param + 1356))
			{
				return ml.bm.module.uv_scaling.Traits.DetailType.Style0;
			}
			return ml.bm.module.uv_scaling.Traits.DetailType.Style1;
		case 2:
			if (*(int*)((nint)param + 1680) == 0)
			{
				return ml.bm.module.uv_scaling.Traits.DetailType.Style0;
			}
			return IsZeroVector((nint)param + 1356)
				? ml.bm.module.uv_scaling.Traits.DetailType.Style4
				: ml.bm.module.uv_scaling.Traits.DetailType.Style5;
		case 3:
			if (*(int*)((nint)param + 1696) == 0)
			{
				return ml.bm.module.uv_scaling.Traits.DetailType.Style0;
			}
			return IsZeroVector((nint)param + 1380)
				? ml.bm.module.uv_scaling.Traits.DetailType.Style6
				: ml.bm.module.uv_scaling.Traits.DetailType.Style7;
		default:
			return ml.bm.module.uv_scaling.Traits.DetailType.Style0;
		}
	}

	internal static ml.bm.module.texture_color_scale.Traits.DetailType der(ml.bm.module.AssignContext* context, ml.bm.bmb.EffectEmitter_Quad* param)
	{
		// A nonzero int at 1936 switches to the flag-and-vector path; otherwise Style0 needs ones
		// at 248 and zeros at 264.
		if (*(int*)((nint)param + 1936) != 0)
		{
			if (*(int*)((nint)param + 1792) == 0)
			{
				return ml.bm.module.texture_color_scale.Traits.DetailType.Style0;
			}
			return IsZeroVector((nint)param + 264)
				? ml.bm.module.texture_color_scale.Traits.DetailType.Style2
				: ml.bm.module.texture_color_scale.Traits.DetailType.Style3;
		}
		if (IsOneVector((nint)param + 248) && IsZeroVector((nint)param + 264))
		{
			return ml.bm.module.texture_color_scale.Traits.DetailType.Style0;
		}
		return ml.bm.module.texture_color_scale.Traits.DetailType.Style1;
	}

	/// <summary>
	/// Applies the logic of der with the selector at 1956, the flag at 1808 and the vectors at 280
	/// and 296.
	/// </summary>
	internal static ml.bm.module.texture_color_scale.Traits.DetailType des(ml.bm.module.AssignContext* context, ml.bm.bmb.EffectEmitter_Quad* param)
	{
		if (*(int*)((nint)param + 1956) != 0)
		{
			if (*(int*)((nint)param + 1808) == 0)
			{
				return ml.bm.module.texture_color_scale.Traits.DetailType.Style0;
			}
			return IsZeroVector((nint)param + 296)
				? ml.bm.module.texture_color_scale.Traits.DetailType.Style2
				: ml.bm.module.texture_color_scale.Traits.DetailType.Style3;
		}
		if (IsOneVector((nint)param + 280) && IsZeroVector((nint)param + 296))
		{
			return ml.bm.module.texture_color_scale.Traits.DetailType.Style0;
		}
		return ml.bm.module.texture_color_scale.Traits.DetailType.Style1;
	}

	/// <summary>
	/// Scalar form of der, reading single floats at 564 and 568 instead of vectors, with the
	/// selector at 1940 and the flag at 656.
	/// </summary>
	internal static ml.bm.module.texture_alpha_scale.Traits.DetailType det(ml.bm.module.AssignContext* context, ml.bm.bmb.EffectEmitter_Quad* param)
	{
		if (*(int*)((nint)param + 1940) != 0)
		{
			if (*(int*)((nint)param + 656) == 0)
			{
				return ml.bm.module.texture_alpha_scale.Traits.DetailType.Style0;
			}
			// Only the float at 568 decides here; a value of 0.25 gives Style3.
			return IsNearZero(*(float*)((nint)param + 568))
				? ml.bm.module.texture_alpha_scale.Traits.DetailType.Style2
				: ml.bm.module.texture_alpha_scale.Traits.DetailType.Style3;
		}
		if (IsNearOne(*(float*)((nint)param + 564)) && IsNearZero(*(float*)((nint)param + 568)))
		{
			return ml.bm.module.texture_alpha_scale.Traits.DetailType.Style0;
		}
		return ml.bm.module.texture_alpha_scale.Traits.DetailType.Style1;
	}
}
