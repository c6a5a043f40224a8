namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// Whether a field adds to position or to speed; MAX is 2.
	/// </summary>
	public enum FieldInfluenceType
	{
		[EnumAttribute("位置に加算")]
		Position,
		[EnumAttribute("速度に加算")]
		Speed,
		MAX
	}
}
