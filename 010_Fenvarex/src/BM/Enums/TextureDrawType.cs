namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// Texture draw modes 0 to 7; Add is 2 here but 4 in BlendType, so matching names do not share
	/// values.
	/// </summary>
	public enum TextureDrawType
	{
		[EnumAttribute("基本")]
		Basic,
		[EnumAttribute("アルファ")]
		Alpha,
		[EnumAttribute("加算")]
		Add,
		[EnumAttribute("減算")]
		Sub,
		[EnumAttribute("反転")]
		Reverse,
		[EnumAttribute("法線マッピング")]
		Normalmapping,
		[EnumAttribute("歪み")]
		Distortion,
		[EnumAttribute("オフセットUV")]
		Offsetuv,
		MAX
	}
}
