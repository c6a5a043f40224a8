namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// A single object kind, reference, at 0; MAX is 1.
	/// </summary>
	public enum ObjectType
	{
		[EnumAttribute("参照")]
		Reference,
		MAX
	}
}
