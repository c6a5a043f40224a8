namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// Keyframe interpolation kinds, from constant (0) through Bezier (4); MAX is 5.
	/// </summary>
	public enum KeyframeType
	{
		[EnumAttribute("固定")]
		Constant,
		[EnumAttribute("リニア")]
		Linear,
		[EnumAttribute("スプライン")]
		Spline,
		[EnumAttribute("折れるスプライン")]
		BreakSpline,
		[EnumAttribute("ベジェ")]
		Bezier,
		MAX
	}
}
