namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// Null node display, which is billboard, standard or polyline; MAX is 3.
	/// </summary>
	public enum NullType
	{
		[EnumAttribute("ビルボード")]
		Billboard,
		[EnumAttribute("標準")]
		Standard,
		[EnumAttribute("ポリライン")]
		Polyline,
		MAX
	}
}
