/*
 * Each method treats the particle emitter record as raw bytes, reads an int mode or flag at a
 * fixed offset, and from that chooses which float triples or scalars to test. It returns a small
 * DetailType code. Code 0 comes back when the tested triple at the first offset is (1,1,1) and the
 * next one is (0,0,0), when a gating int is zero, or when the mode is unknown. The three private
 * helpers hold the shared tolerance test that every branch relies on.
 */
using System;

internal partial class Module1
{
	/// <summary>
	/// The int at 1808 selects the branch, and any value outside 0 to 3 falls to the default, which
	/// returns 0.
	/// </summary>
	internal unsafe static ml.bm.module.uv_scaling.Traits.DetailType dfk(ml.bm.module.AssignContext* __unnamed000, ml.bm.bmb.EffectEmitter_Particle* param)
	{
		byte* data = (byte*)param;
		switch (*(int*)(data + 1808))
		{
		case 0:
			if (AllNearOne((float*)(data + 1020)) && AllNearZero((float*)(data + 1032)))
			{
				return (ml.bm.module.uv_scaling.Traits.DetailType)0;
			}
			return (ml.bm.module.uv_scaling.Traits.DetailType)1;

		case 1:
			// Order matters here: if any triple at 1068 or 1080 is nonzero, the result is 3 even
			// when the triples at 1044 and 1056 are also nonzero. Code 2 is reached only when the
			// 1068 and 1080 triples are both (0,0,0).
			if (!(AllNearZero((float*)(data + 1068)) && AllNearZero((float*)(data + 1080))))
			{
				return (ml.bm.module.uv_scaling.Traits.DetailType)3;
			}
			if (!(AllNearZero((float*)(data + 1044)) && AllNearZero((float*)(data + 1056))))
			{
				return (ml.bm.module.uv_scaling.Traits.DetailType)2;
			}
			if (AllNearOne((float*)(data + 1020)) && AllNearZero((float*)(data + 1032)))
			{
				return (ml.bm.module.uv_scaling.Traits.DetailType)0;
			}
			return (ml.bm.module.uv_scaling.Traits.DetailType)1;

		case 2:
			// When the int at 1488 is zero, 0 is returned before any float is read. Otherwise only
			// the triple at 1032 decides between 4 and 5, and the triple at 1020 is ignored.
			if (*(int*)(data + 1488) == 0)
			{
				return (ml.bm.module.uv_scaling.Traits.DetailType)0;
			}
			return AllNearZero((float*)(data + 1032)) ? (ml.bm.module.uv_scaling.Traits.DetailType)4 : (ml.bm.module.uv_scaling.Traits.DetailType)5;

		case 3:
			if (*(int*)(data + 1504) == 0)
			{
				return (ml.bm.module.uv_scaling.Traits.DetailType)0;
			}
			return AllNearZero((float*)(data + 1056)) ? (ml.bm.module.uv_scaling.Traits.DetailType)6 : (ml.bm.module.uv_scaling.Traits.DetailType)7;

		default:
			return (ml.bm.module.uv_scaling.Traits.DetailType)0;
		}
	}

	/// <summary>
	/// Same decision tree as dfk with every offset moved. The mode is at 1828, each triple sits 228
	/// bytes later (1020 becomes 1248), and the gating ints sit 96 bytes later (1488 becomes 1584).
	/// </summary>
	internal unsafe static ml.bm.module.uv_scaling.Traits.DetailType dfl(ml.bm.module.AssignContext* __unnamed000, ml.bm.bmb.EffectEmitter_Particle* param)
	{
		byte* data = (byte*)param;
		switch (*(int*)(data + 1828))
		{
		case 0:
			if (AllNearOne((float*)(data + 1248)) && AllNearZero((float*)(data + 1260)))
			{
				return (ml.bm.module.uv_scaling.Traits.DetailType)0;
			}
			return (ml.bm.module.uv_scaling.Traits.DetailType)1;

		case 1:
			if (!(AllNearZero((float*)(data + 1296)) && AllNearZero((float*)(data + 1308))))
			{
				return (ml.bm.module.uv_scaling.Traits.DetailType)3;
			}
			if (!(AllNearZero((float*)(data + 1272)) && AllNearZero((float*)(data + 1284))))
			{
				return (ml.bm.module.uv_scaling.Traits.DetailType)2;
			}
			if (AllNearOne((float*)(data + 1248)) && AllNearZero((float*)(data + 1260)))
			{
				return (ml.bm.module.uv_scaling.Traits.DetailType)0;
			}
			return (ml.bm.module.uv_scaling.Traits.DetailType)1;

		case 2:
			if (*(int*)(data + 1584) == 0)
			{
				return (ml.bm.module.uv_scaling.Traits.DetailType)0;
			}
			return AllNearZero((float*)(data + 1260)) ? (ml.bm.module.uv_scaling.Traits.DetailType)4 : (ml.bm.module.uv_scaling.Traits.DetailType)5;

		case 3:
			if (*(int*)(data + 1600) == 0)
			{
				return (ml.bm.module.uv_scaling.Traits.DetailType)0;
			}
			return AllNearZero((float*)(data + 1284)) ? (ml.bm.module.uv_scaling.Traits.DetailType)6 : (ml.bm.module.uv_scaling.Traits.DetailType)7;

		default:
			return (ml.bm.module.uv_scaling.Traits.DetailType)0;
		}
	}

	internal unsafe static ml.bm.module.texture_color_scale.Traits.DetailType dfm(ml.bm.module.AssignContext* __unnamed000, ml.bm.bmb.EffectEmitter_Particle* param)
	{
		byte* data = (byte*)param;
		// A nonzero int at 1792 selects the gated path. There the int at 1648 decides between 0
		// and a test of the triple at 168 alone.
		if (*(int*)(data + 1792) != 0)
		{
			if (*(int*)(data + 1648) == 0)
			{
				return (ml.bm.module.texture_color_scale.Traits.DetailType)0;
			}
			return AllNearZero((float*)(data + 168)) ? (ml.bm.module.texture_color_scale.Traits.DetailType)2 : (ml.bm.module.texture_color_scale.Traits.DetailType)3;
		}
		if (AllNearOne((float*)(data + 152)) && AllNearZero((float*)(data + 168)))
		{
			return (ml.bm.module.texture_color_scale.Traits.DetailType)0;
		}
		return (ml.bm.module.texture_color_scale.Traits.DetailType)1;
	}

	/// <summary>
	/// Mirrors dfm with the flag at 1812, the gate at 1664 and the triples at 184 and 200.
	/// </summary>
	internal unsafe static ml.bm.module.texture_color_scale.Traits.DetailType dfn(ml.bm.module.AssignContext* __unnamed000, ml.bm.bmb.EffectEmitter_Particle* param)
	{
		byte* data = (byte*)param;
		if (*(int*)(data + 1812) != 0)
		{
			if (*(int*)(data + 1664) == 0)
			{
				return (ml.bm.module.texture_color_scale.Traits.DetailType)0;
			}
			return AllNearZero((float*)(data + 200)) ? (ml.bm.module.texture_color_scale.Traits.DetailType)2 : (ml.bm.module.texture_color_scale.Traits.DetailType)3;
		}
		if (AllNearOne((float*)(data + 184)) && AllNearZero((float*)(data + 200)))
		{
			return (ml.bm.module.texture_color_scale.Traits.DetailType)0;
		}
		return (ml.bm.module.texture_color_scale.Traits.DetailType)1;
	}

	/// <summary>
	/// A single-float version of dfm: the scalars at 464 and 468 take the place of the triples, and
	/// the ones test is written inline as value minus 1.
	/// </summary>
	internal unsafe static ml.bm.module.texture_alpha_scale.Traits.DetailType dfo(ml.bm.module.AssignContext* __unnamed000, ml.bm.bmb.EffectEmitter_Particle* param)
	{
		byte* data = (byte*)param;
		if (*(int*)(data + 1796) != 0)
		{
			if (*(int*)(data + 560) == 0)
			{
				return (ml.bm.module.texture_alpha_scale.Traits.DetailType)0;
			}
			return IsNearZero(*(float*)(data + 468)) ? (ml.bm.module.texture_alpha_scale.Traits.DetailType)2 : (ml.bm.module.texture_alpha_scale.Traits.DetailType)3;
		}
		if (IsNearZero(*(float*)(data + 464) - 1f) && IsNearZero(*(float*)(data + 468)))
		{
			return (ml.bm.module.texture_alpha_scale.Traits.DetailType)0;
		}
		return (ml.bm.module.texture_alpha_scale.Traits.DetailType)1;
	}

	private static bool IsNearZero(float value)
	{
		// The comparison is strict, so 0.0000009 counts as zero but 0.000001 does not.
		return Math.Abs(value) < 1E-06f;
	}

	private unsafe static bool AllNearZero(float* values)
	{
		// Reads three consecutive floats (12 bytes), which is why the triple offsets used above
		// are spaced 12 apart.
		return IsNearZero(values[0]) && IsNearZero(values[1]) && IsNearZero(values[2]);
	}

	private unsafe static bool AllNearOne(float* values)
	{
		return IsNearZero(values[0] - 1f) && IsNearZero(values[1] - 1f) && IsNearZero(values[2] - 1f);
	}
}
