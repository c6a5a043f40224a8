namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// Parent matrix influence, which is off, on, or only at generation; MAX is 3.
	/// </summary>
	public enum MatrixParentNodeInfluenceType
	{
		[EnumAttribute("受けない")]
		Off,
		[EnumAttribute("受ける")]
		On,
		[EnumAttribute("生成時のみ受ける")]
		OnGenerateTime,
		MAX
	}
}
