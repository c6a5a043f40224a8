/*
 * Each method maps one unmanaged effect record to a detail-type enum value by reading ints, bytes
 * and floats at fixed byte offsets of an EffectEmitter_Model or EffectNull, and returns without
 * writing anything. The methods share no state and can be called in any order; of them, only
 * GetScalingDetailType reads the AssignContext. Float tests count a value as equal to a target
 * when it lies within 1E-06, so 0.0000005 counts as zero and 1.0000005 as one. Callers must pass
 * records large enough for the offsets read: at least 1884 bytes for the emitter model and 664 for
 * EffectNull.
 */
using System;
using System.Windows.Forms;


using ml.bm.bmb;
using ml.bm.module;


internal partial class Module1
{
	/// <summary>
	/// A nonzero int at offset 1880 leads to _none or a progress type, chosen by the int at 640.
	/// Otherwise the floats at 524 and 528 choose between _none and uv_roll.
	/// </summary>
	internal unsafe static texture_alpha_scale.Traits.DetailType GetTextureAlphaScaleDetailType(AssignContext* context, EffectEmitter_Model* @param)
	{
		byte* bytes = (byte*)@param;
		texture_alpha_scale.Traits.DetailType result;
		if (*(int*)(bytes + 1880) != 0)
		{
			if (*(int*)(bytes + 640) == 0)
			{
				result = texture_alpha_scale.Traits.DetailType._none;
			}
			else
			{
				float num = *(float*)(bytes + 528);
				// A float at 528 of 0.0000003 counts as zero and yields progress_global, while 0.5
				// yields progress_global_t.
				result = ((Math.Abs(num) < 1E-06f) ? texture_alpha_scale.Traits.DetailType.progress_global : texture_alpha_scale.Traits.DetailType.progress_global_t);
			}
		}
		else
		{
			float num = *(float*)(bytes + 524);
			// Only 1 at offset 524 together with 0 at offset 528 gives _none. For example, 1 and
			// 0.25 give uv_roll.
			result = (((Math.Abs(num - 1f) < 1E-06f) && (Math.Abs(*(float*)(bytes + 528)) < 1E-06f)) ? texture_alpha_scale.Traits.DetailType._none : texture_alpha_scale.Traits.DetailType.uv_roll);
		}
		return result;
	}

	/// <summary>
	/// Follows the same pattern as the texture alpha scale method at different offsets, but in the
	/// scroll branch the int at 364 also selects the global or the local variants.
	/// </summary>
	internal unsafe static alpha.Traits.DetailType GetAlphaDetailType(AssignContext* context, EffectEmitter_Model* @param)
	{
		byte* bytes = (byte*)@param;
		alpha.Traits.DetailType result;
		if (*(int*)(bytes + 1748) != 0)
		{
			if (*(int*)(bytes + 608) == 0)
			{
				result = alpha.Traits.DetailType.global_always;
			}
			else
			{
				float interval = *(float*)(bytes + 500);
				// An int of zero at 364 gives the global pair, and any nonzero value the local
				// pair. Within each pair, a float at 500 near zero picks the plain type and any
				// other value the _t type, so 364=2 and 500=0.1 give scroll_local_t.
				result = ((*(int*)(bytes + 364) == 0) ? ((Math.Abs(interval) < 1E-06f) ? alpha.Traits.DetailType.scroll_global : alpha.Traits.DetailType.scroll_global_t) : ((Math.Abs(interval) < 1E-06f) ? alpha.Traits.DetailType.scroll_local : alpha.Traits.DetailType.scroll_local_t));
			}
		}
		else
		{
			float num = *(float*)(bytes + 496);
			result = (((Math.Abs(num - 1f) < 1E-06f) && (Math.Abs(*(float*)(bytes + 500)) < 1E-06f)) ? alpha.Traits.DetailType._none : alpha.Traits.DetailType.uv_roll);
		}
		return result;
	}

	/// <summary>
	/// Two independent tests form a two-by-two table: the int at 1688 picks fadein_valid or const,
	/// and the single byte at 272 picks the svrgb or srgb prefix.
	/// </summary>
	internal unsafe static color1.Traits.DetailType GetColor1DetailType(AssignContext* context, EffectEmitter_Model* @param)
	{
		byte* bytes = (byte*)@param;
		color1.Traits.DetailType result;
		if (*(int*)(bytes + 1688) != 0)
		{
			result = ((*(bytes + 272) != 0) ? color1.Traits.DetailType.svrgb_fadein_valid : color1.Traits.DetailType.srgb_fadein_valid);
		}
		else
		{
			result = ((*(bytes + 272) != 0) ? color1.Traits.DetailType.svrgb_const : color1.Traits.DetailType.srgb_const);
		}
		return result;
	}

	/// <summary>
	/// The ints at 204 and 208 each fall into one of three cases (0, 1 or anything else), giving
	/// nine axis-pair types. The int at 200 then picks the sep or sev suffix.
	/// </summary>
	internal unsafe static parent_coord.Traits.DetailType GetParentCoordDetailType(AssignContext* context, EffectNull* @param)
	{
		byte* bytes = (byte*)@param;
		// Only exactly 1 sets the flag; 0, 2 or negative values all lead to the sev variants.
		bool flag = (*(int*)(bytes + 200) == 1) ? true : false;
		int num = *(int*)(bytes + 204);
		parent_coord.Traits.DetailType result;
		if (num != 0)
		{
			// Any value at 204 other than 0 or 1 lands here, so 204=5 behaves like 204=2. For
			// example, 204=2, 208=7 and 200=1 give zx_sep.
			if (num != 1)
			{
				int num2 = *(int*)(bytes + 208);
				if (num2 != 0)
				{
					if (num2 != 1)
					{
						result = (flag ? parent_coord.Traits.DetailType.zx_sep : parent_coord.Traits.DetailType.zx_sev);
					}
					else
					{
						result = (flag ? parent_coord.Traits.DetailType.yz_sep : parent_coord.Traits.DetailType.yz_sev);
					}
				}
				else
				{
					result = (flag ? parent_coord.Traits.DetailType.xy_sep : parent_coord.Traits.DetailType.xy_sev);
				}
			}
			else
			{
				int num2 = *(int*)(bytes + 208);
				if (num2 != 0)
				{
					if (num2 != 1)
					{
						result = (flag ? parent_coord.Traits.DetailType.zy_sep : parent_coord.Traits.DetailType.zy_sev);
					}
					else
					{
						result = (flag ? parent_coord.Traits.DetailType.yx_sep : parent_coord.Traits.DetailType.yx_sev);
					}
				}
				else
				{
					result = (flag ? parent_coord.Traits.DetailType.xz_sep : parent_coord.Traits.DetailType.xz_sev);
				}
			}
		}
		else
		{
			int num2 = *(int*)(bytes + 208);
			if (num2 != 0)
			{
				if (num2 != 1)
				{
					result = (flag ? parent_coord.Traits.DetailType.zz_sep : parent_coord.Traits.DetailType.zz_sev);
				}
				else
				{
					result = (flag ? parent_coord.Traits.DetailType.yy_sep : parent_coord.Traits.DetailType.yy_sev);
				}
			}
			else
			{
				result = (flag ? parent_coord.Traits.DetailType.xx_sep : parent_coord.Traits.DetailType.xx_sev);
			}
		}
		return result;
	}

	/// <summary>
	/// The int at 296 selects the shape kind. Sphere and circle kinds are refined by the float
	/// array at 228, and the model kind by the int at 300.
	/// </summary>
	internal unsafe static generate_shape.Traits.DetailType GetGenerateShapeDetailType(AssignContext* context, EffectNull* @param)
	{
		byte* bytes = (byte*)@param;
		float* shapeParams = (float*)(bytes + 228);
		generate_shape.Traits.DetailType result;
		switch (*(int*)(bytes + 296))
		{
		case 0:
			result = generate_shape.Traits.DetailType.point;
			break;
		case 1:
			result = generate_shape.Traits.DetailType.linear_rand;
			break;
		case 2:
		{
			float num = shapeParams[0];
			// The shell variant needs all four floats to match: 0, 360, 0 and 180. For example, 0,
			// 360, 0 and 179 give func_sphere.
			result = (((Math.Abs(num) < 1E-06f) && (Math.Abs(360f - shapeParams[1]) < 1E-06f) && (Math.Abs(shapeParams[2]) < 1E-06f) && (Math.Abs(180f - shapeParams[3]) < 1E-06f)) ? generate_shape.Traits.DetailType.func_sphere_shell : generate_shape.Traits.DetailType.func_sphere);
			break;
		}
		case 3:
		{
			float num = shapeParams[0];
			// Only the first two floats matter for a circle; 0 and 360 give the shell type.
			result = (((Math.Abs(num) < 1E-06f) && (Math.Abs(360f - shapeParams[1]) < 1E-06f)) ? generate_shape.Traits.DetailType.func_circle_shell : generate_shape.Traits.DetailType.func_circle);
			break;
		}
		case 4:
			switch (*(int*)(bytes + 300))
			{
			case 1:
				result = generate_shape.Traits.DetailType.model_edge_v;
				break;
			case 2:
				result = generate_shape.Traits.DetailType.model_face;
				break;
			// Any value at 300 other than 1 or 2, including 0, gives model_edge_e.
			default:
				result = generate_shape.Traits.DetailType.model_edge_e;
				break;
			}
			break;
		default:
			// Unknown shape kinds such as -1 or 5 are treated like kind 0.
			result = generate_shape.Traits.DetailType.point;
			break;
		}
		return result;
	}

	/// <summary>
	/// A nonzero byte at offset 110 restricts the tests to element 0 of each three-float vector; a
	/// zero byte makes them check all three elements. The int at 660 selects the primitive case.
	/// </summary>
	internal unsafe static scaling.Traits.DetailType GetScalingDetailType(AssignContext* context, EffectNull* @param)
	{
		// The flag is false only when both of the first two context bytes are zero. When it is
		// true, the variants without the _v suffix are chosen.
		bool flag = (*(byte*)context == 0 && *((byte*)context + 1) == 0) ? false : true;
		byte* bytes = (byte*)@param;
		// Six three-float vectors lie back to back, 12 bytes apart, from offset 484 up to 555.
		float* scale = (float*)(bytes + 484);
		float* scaleRate = (float*)(bytes + 496);
		float* billUp = (float*)(bytes + 508);
		float* billUpRate = (float*)(bytes + 520);
		float* billDir = (float*)(bytes + 532);
		float* billDirRate = (float*)(bytes + 544);
		int primType = *(int*)(bytes + 660);
		scaling.Traits.DetailType result;
		if (*(bytes + 110) != 0)
		{
			switch (primType)
			{
			case 0:
			{
				float num = scale[0];
				result = (((Math.Abs(num - 1f) < 1E-06f) && (Math.Abs(scaleRate[0]) < 1E-06f)) ? scaling.Traits.DetailType.model_const_scale_uni : scaling.Traits.DetailType.model_blend_scale_uni);
				break;
			}
			case 1:
				// billDir or its rate being nonzero takes priority over billUp. Only when both
				// vectors and their rates are zero does the code fall back to the model scale
				// test, so reordering these tests changes results for records where both are set.
				if (!((Math.Abs(billDir[0]) < 1E-06f) && (Math.Abs(billDirRate[0]) < 1E-06f)))
				{
					result = (flag ? scaling.Traits.DetailType.null_blend_scale_uni : scaling.Traits.DetailType.null_blend_scale_uni_v);
				}
				else if (!((Math.Abs(billUp[0]) < 1E-06f) && (Math.Abs(billUpRate[0]) < 1E-06f)))
				{
					result = (flag ? scaling.Traits.DetailType.bill_blend_scale_uni : scaling.Traits.DetailType.bill_blend_scale_uni_v);
				}
				else
				{
					float num = scale[0];
					result = (((Math.Abs(num - 1f) < 1E-06f) && (Math.Abs(scaleRate[0]) < 1E-06f)) ? scaling.Traits.DetailType.model_const_scale_uni : scaling.Traits.DetailType.model_blend_scale_uni);
				}
				break;
			case 2:
				// An int of zero at 624 yields _none whatever the rates hold.
				result = ((*(int*)(bytes + 624) == 0) ? scaling.Traits.DetailType._none : ((Math.Abs(scaleRate[0]) < 1E-06f) ? (flag ? scaling.Traits.DetailType.pole_scroll_uni : scaling.Traits.DetailType.pole_scroll_uni_v) : (flag ? scaling.Traits.DetailType.pole_const_uni : scaling.Traits.DetailType.pole_const_uni_v)));
				break;
			case 3:
				// With a zero int at 640, the sprite case falls back to the model scale
				// classification.
				if (*(int*)(bytes + 640) == 0)
				{
					float num = scale[0];
					result = (((Math.Abs(num - 1f) < 1E-06f) && (Math.Abs(scaleRate[0]) < 1E-06f)) ? scaling.Traits.DetailType.model_const_scale_uni : scaling.Traits.DetailType.model_blend_scale_uni);
				}
				else
				{
					result = ((Math.Abs(billUpRate[0]) < 1E-06f) ? (flag ? scaling.Traits.DetailType.spr_const_uni : scaling.Traits.DetailType.spr_const_uni_v) : (flag ? scaling.Traits.DetailType.spr_scroll_uni : scaling.Traits.DetailType.spr_scroll_uni_v));
				}
				break;
			default:
				// Primitive types outside 0 to 3 yield _none.
				result = scaling.Traits.DetailType._none;
				break;
			}
		}
		else
		{
			// All three scale components must be 1 and all three rates 0 for a const type. A
			// single component of 1.5 makes it a blend type.
			bool constScale = (Math.Abs(scale[0] - 1f) < 1E-06f) && (Math.Abs(scale[1] - 1f) < 1E-06f) && (Math.Abs(scale[2] - 1f) < 1E-06f)
				&& (Math.Abs(scaleRate[0]) < 1E-06f) && (Math.Abs(scaleRate[1]) < 1E-06f) && (Math.Abs(scaleRate[2]) < 1E-06f);
			switch (primType)
			{
			case 0:
				result = (constScale ? scaling.Traits.DetailType.model_const_scale : scaling.Traits.DetailType.model_blend_scale);
				break;
			case 1:
				// A vector counts as zero only when every component and every rate component is
				// near zero.
				if (!((Math.Abs(billDir[0]) < 1E-06f) && (Math.Abs(billDir[1]) < 1E-06f) && (Math.Abs(billDir[2]) < 1E-06f)
					&& (Math.Abs(billDirRate[0]) < 1E-06f) && (Math.Abs(billDirRate[1]) < 1E-06f) && (Math.Abs(billDirRate[2]) < 1E-06f)))
				{
					result = (flag ? scaling.Traits.DetailType.null_blend_scale : scaling.Traits.DetailType.null_blend_scale_v);
				}
				else if (!((Math.Abs(billUp[0]) < 1E-06f) && (Math.Abs(billUp[1]) < 1E-06f) && (Math.Abs(billUp[2]) < 1E-06f)
					&& (Math.Abs(billUpRate[0]) < 1E-06f) && (Math.Abs(billUpRate[1]) < 1E-06f) && (Math.Abs(billUpRate[2]) < 1E-06f)))
				{
					result = (flag ? scaling.Traits.DetailType.bill_blend_scale : scaling.Traits.DetailType.bill_blend_scale_v);
				}
				else
				{
					result = (constScale ? scaling.Traits.DetailType.model_const_scale : scaling.Traits.DetailType.model_blend_scale);
				}
				break;
			case 2:
				result = ((*(int*)(bytes + 624) == 0) ? scaling.Traits.DetailType._none : (((Math.Abs(scaleRate[0]) < 1E-06f) && (Math.Abs(scaleRate[1]) < 1E-06f) && (Math.Abs(scaleRate[2]) < 1E-06f)) ? (flag ? scaling.Traits.DetailType.pole_scroll : scaling.Traits.DetailType.pole_scroll_v) : (flag ? scaling.Traits.DetailType.pole_const : scaling.Traits.DetailType.pole_const_v)));
				break;
			case 3:
				if (*(int*)(bytes + 640) == 0)
				{
					result = (constScale ? scaling.Traits.DetailType.model_const_scale : scaling.Traits.DetailType.model_blend_scale);
				}
				else
				{
					result = (((Math.Abs(billUpRate[0]) < 1E-06f) && (Math.Abs(billUpRate[1]) < 1E-06f) && (Math.Abs(billUpRate[2]) < 1E-06f)) ? (flag ? scaling.Traits.DetailType.spr_const : scaling.Traits.DetailType.spr_const_v) : (flag ? scaling.Traits.DetailType.spr_scroll : scaling.Traits.DetailType.spr_scroll_v));
				}
				break;
			default:
				result = scaling.Traits.DetailType._none;
				break;
			}
		}
		return result;
	}
}
