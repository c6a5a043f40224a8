namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// Switch state, which is off, on or random; MAX is 3.
	/// </summary>
	public enum SwitchStateType
	{
		[EnumAttribute("OFF")]
		Off,
		[EnumAttribute("ON")]
		On,
		[EnumAttribute("ランダム")]
		Random,
		MAX
	}
}
