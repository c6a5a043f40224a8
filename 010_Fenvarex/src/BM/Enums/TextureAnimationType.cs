namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// Six texture animation kinds; Nothing is 2, so a default zero value means Crop.
	/// </summary>
	public enum TextureAnimationType
	{
		[EnumAttribute("クロップ")]
		Crop,
		[EnumAttribute("パターン")]
		Pattern,
		[EnumAttribute("なし")]
		Nothing,
		[EnumAttribute("スクロール")]
		Scroll,
		[EnumAttribute("投影")]
		Projection,
		[EnumAttribute("変換")]
		Transform,
		MAX
	}
}
