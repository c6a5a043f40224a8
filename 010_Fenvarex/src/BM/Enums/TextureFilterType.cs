namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// Texture filtering, nearest (0) or linear (1); MAX is 2.
	/// </summary>
	public enum TextureFilterType
	{
		[EnumAttribute("Nearest")]
		Nearest,
		[EnumAttribute("Linear")]
		Linear,
		MAX
	}
}
