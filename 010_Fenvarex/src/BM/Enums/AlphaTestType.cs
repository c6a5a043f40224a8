/*
 * Comparison functions for an alpha test, labeled with their own names; values run from Less (0)
 * to Always (7), so MAX is 8.
 */
namespace Fenvarex.BM.Enums
{
	public enum AlphaTestType
	{
		[EnumAttribute("Less")]
		Less,
		[EnumAttribute("LessEqual")]
		LessEqual,
		[EnumAttribute("Greater")]
		Greater,
		[EnumAttribute("GreaterEqual")]
		GreaterEqual,
		[EnumAttribute("Equal")]
		Equal,
		[EnumAttribute("NotEqual")]
		NotEqual,
		[EnumAttribute("Never")]
		Never,
		[EnumAttribute("Always")]
		Always,
		MAX
	}
}
