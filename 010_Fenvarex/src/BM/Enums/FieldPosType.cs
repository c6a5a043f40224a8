namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// Field position source, which is constant, curve or user-supplied; MAX is 3.
	/// </summary>
	public enum FieldPosType
	{
		[EnumAttribute("固定")]
		Constant,
		[EnumAttribute("カーブ")]
		Curve,
		[EnumAttribute("ユーザー")]
		User,
		MAX
	}
}
