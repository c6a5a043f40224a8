namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// Texture image source, which is file, generated or frame buffer; MAX is 3.
	/// </summary>
	public enum TexturePictureType
	{
		[EnumAttribute("ファイル")]
		File,
		[EnumAttribute("生成")]
		Generate,
		[EnumAttribute("フレームバッファ")]
		FrameBuffer,
		MAX
	}
}
