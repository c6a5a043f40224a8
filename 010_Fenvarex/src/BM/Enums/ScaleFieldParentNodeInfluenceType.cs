namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// Two-way parent influence on a scale field; MAX is 2.
	/// </summary>
	public enum ScaleFieldParentNodeInfluenceType
	{
		[EnumAttribute("受けない")]
		Off,
		[EnumAttribute("受ける")]
		On,
		MAX
	}
}
