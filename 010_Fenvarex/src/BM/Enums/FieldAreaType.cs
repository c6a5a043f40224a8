namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// Field area extent, which is infinite, constant or curve; MAX is 3.
	/// </summary>
	public enum FieldAreaType
	{
		[EnumAttribute("無限")]
		Infinit,
		[EnumAttribute("固定")]
		Constant,
		[EnumAttribute("カーブ")]
		Curve,
		MAX
	}
}
