namespace Fenvarex.BM.Enums
{
	/// <summary>
	/// Whether a node ends by its life span or by its children; MAX is 2.
	/// </summary>
	public enum ExpirationType
	{
		[EnumAttribute("寿命")]
		Life,
		[EnumAttribute("すべての子が消滅")]
		AllChildExpired,
		MAX
	}
}
