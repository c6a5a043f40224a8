namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// Quad display modes 0 to 5, laid out like ModelType but with Polygon at 1.
	/// </summary>
	public enum QuadType
	{
		[EnumAttribute("ビルボード")]
		Billboard,
		[EnumAttribute("ポリゴン")]
		Polygon,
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
