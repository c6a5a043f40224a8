namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// Texture wrap mode, which is clamp, repeat or mirror; MAX is 3.
	/// </summary>
	public enum TextureAddressType
	{
		[EnumAttribute("クランプ")]
		Clamp,
		[EnumAttribute("リピート")]
		Repeat,
		[EnumAttribute("ミラー")]
		Mirror,
		MAX
	}
}
