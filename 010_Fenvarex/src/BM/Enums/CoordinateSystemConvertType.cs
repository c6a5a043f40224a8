namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// Eight coordinate conversions, from scale, rotate and translate to angle inversions, numbered
	/// 0 to 7 so MAX is 8.
	/// </summary>
	public enum CoordinateSystemConvertType
	{
		[EnumAttribute("スケール")]
		Scale,
		[EnumAttribute("回転")]
		Rotate,
		[EnumAttribute("移動")]
		Translate,
		[EnumAttribute("頂点")]
		Vertex,
		[EnumAttribute("傾き")]
		Slope,
		[EnumAttribute("反転")]
		Inverse,
		[EnumAttribute("角度反転")]
		InverseAngle,
		[EnumAttribute("角度半反転")]
		InverseAngleHalf,
		MAX
	}
}
