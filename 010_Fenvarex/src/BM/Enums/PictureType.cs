namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// Picture choice, none (0) or basic (1); MAX is 2.
	/// </summary>
	public enum PictureType
	{
		[EnumAttribute("なし")]
		None,
		[EnumAttribute("基本")]
		Basic,
		MAX
	}
}
