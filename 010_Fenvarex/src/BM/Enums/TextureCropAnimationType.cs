namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// Crop grid sizes, prefixed with an underscore because C# identifiers cannot start with a
	/// digit; MAX is 6.
	/// </summary>
	public enum TextureCropAnimationType
	{
		[EnumAttribute("1 x 1")]
		_1x1,
		[EnumAttribute("2 x 1")]
		_2x1,
		[EnumAttribute("4 x 1")]
		_4x1,
		[EnumAttribute("2 x 2")]
		_2x2,
		[EnumAttribute("4 x 4")]
		_4x4,
		[EnumAttribute("8 x 8")]
		_8x8,
		MAX
	}
}
