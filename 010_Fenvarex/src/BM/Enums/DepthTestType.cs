namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// Depth-test comparisons in the same order as AlphaTestType, so equal names share values 0 to
	/// 7 and MAX is 8.
	/// </summary>
	public enum DepthTestType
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
