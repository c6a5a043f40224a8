namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// A single 2D image kind, background, at value 0; MAX is 1.
	/// </summary>
	public enum Image2dType
	{
		[EnumAttribute("背景")]
		BackGround,
		MAX
	}
}
