namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// Texture mapping, basic or projection; MAX evaluates to 2.
	/// </summary>
	public enum TextureMappingType
	{
		[EnumAttribute("基本")]
		Basic,
		[EnumAttribute("投影")]
		Projection,
		MAX
	}
}
