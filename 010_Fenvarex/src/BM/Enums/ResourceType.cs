namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// Resource kinds, from texture (0) through undefined (4), each labeled; MAX is 5.
	/// </summary>
	public enum ResourceType
	{
		[EnumAttribute("テクスチャ")]
		Texture,
		[EnumAttribute("モデル")]
		Model,
		[EnumAttribute("背景モデル")]
		Viewmodel,
		[EnumAttribute("Bmsln")]
		Bmsln,
		[EnumAttribute("未定義")]
		Undefined,
		MAX
	}
}
