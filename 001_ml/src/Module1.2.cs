/*
 * Maps an emitter's raw field values to a DetailType code by reading fixed byte offsets inside an
 * EffectEmitter_Quad and the first two bytes of an AssignContext. The byte at offset 319 chooses
 * whether one float per group is tested (codes 15 to 28) or three (codes 1 to 14), and the int at
 * offset 1716 picks the branch. The small helpers read floats by offset and index and compare them
 * to zero or one within Epsilon.
 */
using System;

using ml.bm.bmb;
using ml.bm.module;

using DetailType = ml.bm.module.scaling.Traits.DetailType;

internal unsafe partial class Module1
{
	private const float Epsilon = 1e-06f;

	/// <summary>
	/// The test is absolute, so 5e-7 and -5e-7 both count as zero.
	/// </summary>
	private static bool IsZero(float value)
	{
		return Math.Abs(value) < Epsilon;
	}

	private static bool IsOne(float value)
	{
		return Math.Abs(value - 1f) < Epsilon;
	}

	/// <summary>
	/// The index counts 4-byte floats, so offset 876 with index 2 reads bytes 884 to 887.
	/// </summary>
	private static float ReadFloat(EffectEmitter_Quad* param, int offset, int index)
	{
		return *(float*)((byte*)param + offset + index * 4);
	}

	/// <summary>
	/// A count of zero returns true without reading anything, and the same holds for AllOne.
	/// </summary>
	private static bool AllZero(EffectEmitter_Quad* param, int offset, int count)
	{
		for (int i = 0; i < count; i++)
		{
			if (!IsZero(ReadFloat(param, offset, i)))
				return false;
		}
		return true;
	}

	private static bool AllOne(EffectEmitter_Quad* param, int offset, int count)
	{
		for (int i = 0; i < count; i++)
		{
			if (!IsOne(ReadFloat(param, offset, i)))
				return false;
		}
		return true;
	}

	/// <summary>
	/// Returns the plain code when the context is empty, otherwise the context code; for example,
	/// plain 4 becomes 10.
	/// </summary>
	private static DetailType Variant(bool contextSet, int plain, int withContext)
	{
		return (DetailType)(contextSet ? withContext : plain);
	}

	internal static DetailType dee(AssignContext* context, EffectEmitter_Quad* param)
	{
		byte* contextBytes = (byte*)context;
		// The context counts as set when either of its first two bytes is nonzero.
		bool contextSet = !(contextBytes[0] == 0 && contextBytes[1] == 0);

		byte* emitter = (byte*)param;
		int mode = *(int*)(emitter + 1716);

		// When the flag is set but the mode is not 0 to 3, no case matches and control falls
		// through to the three-float switch, whose default returns 0.
		if (emitter[319] != 0)
		{
			switch (mode)
			{
				case 0:
					return (AllOne(param, 876, 1) && AllZero(param, 888, 1)) ? (DetailType)15 : (DetailType)16;
				case 1:
					// Offsets 924 and 936 are checked before 900 and 912, so nonzero values at 924
					// return 18 or 24 even when 900 is also nonzero.
					if (!(AllZero(param, 924, 1) && AllZero(param, 936, 1)))
						return Variant(contextSet, 18, 24);
					if (!(AllZero(param, 900, 1) && AllZero(param, 912, 1)))
						return Variant(contextSet, 17, 23);
					return (AllOne(param, 876, 1) && AllZero(param, 888, 1)) ? (DetailType)15 : (DetailType)16;
				case 2:
					if (*(int*)(emitter + 1488) == 0)
						return (DetailType)0;
					return AllZero(param, 888, 1) ? Variant(contextSet, 19, 25) : Variant(contextSet, 20, 26);
				case 3:
					if (*(int*)(emitter + 1504) == 0)
						return (AllOne(param, 876, 1) && AllZero(param, 888, 1)) ? (DetailType)15 : (DetailType)16;
					return AllZero(param, 912, 1) ? Variant(contextSet, 21, 27) : Variant(contextSet, 22, 28);
			}
		}

		switch (mode)
		{
			case 0:
				return (AllOne(param, 876, 3) && AllZero(param, 888, 3)) ? (DetailType)1 : (DetailType)2;
			case 1:
				if (!(AllZero(param, 924, 3) && AllZero(param, 936, 3)))
					return Variant(contextSet, 4, 10);
				if (!(AllZero(param, 900, 3) && AllZero(param, 912, 3)))
					return Variant(contextSet, 3, 9);
				return (AllOne(param, 876, 3) && AllZero(param, 888, 3)) ? (DetailType)1 : (DetailType)2;
			case 2:
				if (*(int*)(emitter + 1488) == 0)
					return (DetailType)0;
				return AllZero(param, 888, 3) ? Variant(contextSet, 5, 11) : Variant(contextSet, 6, 12);
			case 3:
				if (*(int*)(emitter + 1504) == 0)
					return (AllOne(param, 876, 3) && AllZero(param, 888, 3)) ? (DetailType)1 : (DetailType)2;
				return AllZero(param, 912, 3) ? Variant(contextSet, 7, 13) : Variant(contextSet, 8, 14);
			// A mode outside 0 to 3 yields code 0, the same code modes 2 and 3 can give.
			default:
				return (DetailType)0;
		}
	}
}
