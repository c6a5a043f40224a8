namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// Stripe display, which is billboard, polygon or facing, matching the first three values of
	/// QuadType.
	/// </summary>
	public enum StripeType
	{
		[EnumAttribute("ビルボード")]
		Billboard,
		[EnumAttribute("ポリゴン")]
		Polygon,
		[EnumAttribute("フェイシング")]
		Facing,
		MAX
	}
}
