namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// Emission timing mode, which is constant, timing or evenly split over time; MAX is 3.
	/// </summary>
	public enum GenerateType
	{
		[EnumAttribute("固定")]
		Constant,
		[EnumAttribute("タイミング")]
		Timing,
		[EnumAttribute("時間等分")]
		TimeEqually,
		MAX
	}
}
