namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// Six model display modes numbered 0 to 5, matching QuadType except that Standard stands where
	/// QuadType has Polygon.
	/// </summary>
	public enum ModelType
	{
		[EnumAttribute("ビルボード")]
		Billboard,
		[EnumAttribute("標準")]
		Standard,
		[EnumAttribute("フェイシング")]
		Facing,
		[EnumAttribute("ポリライン")]
		Polyline,
		[EnumAttribute("ディレクショナル")]
		Directional,
		[EnumAttribute("ディレクショナルポリライン")]
		DirectionalPolyline,
		MAX
	}
}
