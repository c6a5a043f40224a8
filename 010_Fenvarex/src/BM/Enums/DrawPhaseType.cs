namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// Draw pass choice, opaque (0) or translucent (1); MAX is 2.
	/// </summary>
	public enum DrawPhaseType
	{
		[EnumAttribute("不透明")]
		Opacity,
		[EnumAttribute("半透明")]
		Translucence,
		MAX
	}
}
